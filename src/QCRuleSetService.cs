/*
 * Exposes create, read, update, delete and search operations for QC rule sets by converting
 * between the service-side QCRuleSetSO objects and the data-layer QCRuleSet entities. Each public
 * method creates its own QCRuleSetDataController, and no state is kept between calls. Data from
 * the data layer is copied into new service objects by TranslateBOToSO, and incoming service
 * objects are copied into new entities by TranslateSOToBO before they are written. Every public
 * method logs any exception through BVLogger with a fixed message and then rethrows it, so callers
 * still receive the failure.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of calls, and each operation reaches
    /// the data layer through a controller created just for that call.
    /// </summary>
    public class QCRuleSetService   
    {
        public QCRuleSetSO GetQCRuleSetByID(int id)
        {
            try
            {
                QCRuleSetSO objectSO = new QCRuleSetSO();
                // The entity returned by GetOne goes straight into translation with no null check
                // on the result.
                BusinessEntities.QCRuleSet objectBO = new QCRuleSetDataController().GetOne(id);
                TranslateBOToSO(ref objectBO, ref objectSO);
                return objectSO;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                // A bare throw rethrows the same exception with its stack trace intact after it
                // has been logged.
                throw;
            }
        }

        public List<QCRuleSetSO> GetManyQCRuleSet(List<int> id)
        {
            List<QCRuleSetSO> objectDTOList = new List<QCRuleSetSO>();
            try
            {
                // The result list follows the order of the list GetMany returns, one service
                // object per entity.
                List<BusinessEntities.QCRuleSet> objectBOList = new QCRuleSetDataController().GetMany(id);
                foreach (BusinessEntities.QCRuleSet currentobjectBOList in objectBOList)
                {
                    // The loop variable is copied into a local because a foreach iteration
                    // variable is read-only and cannot be passed as a ref argument.
                    BusinessEntities.QCRuleSet objectBO = currentobjectBOList;
                    QCRuleSetSO objectDTO = new QCRuleSetSO();
                    TranslateBOToSO(ref objectBO, ref objectDTO);
                    objectDTOList.Add(objectDTO);
                }
                return objectDTOList;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        public List<QCRuleSetSO> GetAllQCRuleSet()
        {
            List<QCRuleSetSO> objectDTOList = new List<QCRuleSetSO>();
            try
            {
                // An empty result from GetAll gives back an empty list rather than null.
                List<BusinessEntities.QCRuleSet> objectList = new QCRuleSetDataController().GetAll();
                foreach (var currentObject in objectList)
                {
                    var objectBO = currentObject;
                    QCRuleSetSO objectDTO = new QCRuleSetSO();
                    TranslateBOToSO(ref objectBO, ref objectDTO);
                    objectDTOList.Add(objectDTO);
                }
                return objectDTOList;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        public QCRuleSetSO InsertQCRuleSet(QCRuleSetSO qCRuleSetSO)
        {
            try
            {
                BusinessEntities.QCRuleSet objectBO = new BusinessEntities.QCRuleSet();
                // A null argument skips the data layer entirely, and the method returns null.
                if (qCRuleSetSO != null)
                {
                    TranslateSOToBO(ref qCRuleSetSO, ref objectBO);
                    // The entity returned by InsertOne replaces the one that was sent, so the next
                    // lines read the values the data layer set.
                    objectBO = new QCRuleSetDataController().InsertOne(objectBO);
                    // Only CreatedBy, CreatedOn and QCRuleSetID are copied back, onto the caller's
                    // own object, which is also the return value. Any other field the data layer
                    // might change stays as the caller sent it.
                    qCRuleSetSO.CreatedBy = objectBO.CreatedBy;
                    qCRuleSetSO.CreatedOn = objectBO.CreatedOn;
                    qCRuleSetSO.QCRuleSetID = objectBO.QCRuleSetID;
                }
                return qCRuleSetSO;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        public List<QCRuleSetSO> InsertManyQCRuleSet(List<QCRuleSetSO> qCRuleSets)
        {
            List<QCRuleSetSO> objectDTOList = new List<QCRuleSetSO>();
            try
            {
                List<BusinessEntities.QCRuleSet> objectBOList = new List<BusinessEntities.QCRuleSet>();
                // A null list throws from this foreach, and the exception is logged and rethrown.
                // An empty list still reaches InsertMany, with no entities in it.
                foreach (var qCRuleSetOSO1 in qCRuleSets)
                {
                    var qCRuleSetSO = qCRuleSetOSO1;
                    BusinessEntities.QCRuleSet objectBO = new BusinessEntities.QCRuleSet();
                    TranslateSOToBO(ref qCRuleSetSO, ref objectBO);
                    objectBOList.Add(objectBO);
                }
                // All entities go to the data layer in one InsertMany call after every item has
                // been translated.
                List<BusinessEntities.QCRuleSet> resultList = new QCRuleSetDataController().InsertMany(objectBOList);
                // Unlike InsertQCRuleSet, fresh service objects are built from the returned
                // entities, so the caller's input instances are left as they were.
                foreach (BusinessEntities.QCRuleSet currentobjectBOList in resultList)
                {
                    BusinessEntities.QCRuleSet objectBO = currentobjectBOList;
                    QCRuleSetSO objectDTO = new QCRuleSetSO();
                    TranslateBOToSO(ref objectBO, ref objectDTO);
                    objectDTOList.Add(objectDTO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
            // The return sits after the try block, so it runs only when no exception was thrown.
            return objectDTOList;
        }
        public void UpdateQCRuleSet(QCRuleSetSO qCRuleSetSO)
        {
            try
            {
                BusinessEntities.QCRuleSet objectBO = new BusinessEntities.QCRuleSet();
                if (qCRuleSetSO != null)
                {
                    // Every field, including CreatedBy, CreatedOn and QCRuleSetID, is copied from
                    // the caller's object, so the entity passed to UpdateOne carries exactly what
                    // the caller supplied.
                    TranslateSOToBO(ref qCRuleSetSO, ref objectBO);
                    // A null argument falls through without calling UpdateOne and without any
                    // error.
                    new QCRuleSetDataController().UpdateOne(objectBO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        public void UpdateManyQCRuleSet(List<QCRuleSetSO> qCRuleSets)
        {
            try
            {
                List<BusinessEntities.QCRuleSet> objectBOList = new List<BusinessEntities.QCRuleSet>();
                foreach (var qcRuleSetOSO1 in qCRuleSets)
                {
                    var qCRuleSetSO = qcRuleSetOSO1;
                    BusinessEntities.QCRuleSet objectBO = new BusinessEntities.QCRuleSet();
                    TranslateSOToBO(ref qCRuleSetSO, ref objectBO);
                    objectBOList.Add(objectBO);
                }
                // The whole list is sent in one UpdateMany call once every item has been
                // translated. An empty input list sends an empty list.
                new QCRuleSetDataController().UpdateMany(objectBOList);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        public void DeleteQCRuleSet(QCRuleSetSO qCRuleSetSO)
        {
            try
            {
                BusinessEntities.QCRuleSet objectBO = new BusinessEntities.QCRuleSet();
                if (qCRuleSetSO != null)
                {
                    // The full object is translated before deletion, so DeleteOne receives every
                    // field, not just the identifier.
                    TranslateSOToBO(ref qCRuleSetSO, ref objectBO);
                    new QCRuleSetDataController().DeleteOne(objectBO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }

        public void DeleteManyQCRuleSet(List<QCRuleSetSO> qCRuleSetSOList)
        {
            try
            {
                List<BusinessEntities.QCRuleSet> objectBOList = new List<BusinessEntities.QCRuleSet>();
                foreach (var qCRuleSetSOList1 in qCRuleSetSOList)
                {
                    var qCRuleSetSO = qCRuleSetSOList1;
                    BusinessEntities.QCRuleSet objectBO = new BusinessEntities.QCRuleSet();
                    TranslateSOToBO(ref qCRuleSetSO, ref objectBO);
                    objectBOList.Add(objectBO);
                }
                // One DeleteMany call handles the whole list after translation. A null list throws
                // from the foreach above before this call is reached.
                new QCRuleSetDataController().DeleteMany(objectBOList);
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary QCRuleSetsService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        public List<QCRuleSetSO> QCRuleSetSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<QCRuleSetSO> qCRuleSetSOList = new List<QCRuleSetSO>();
                // The search parameter is handed to the data layer unchanged. Any filtering comes
                // from the data controller, not from this method.
                List<BusinessEntities.QCRuleSet> fractionRuleTypeList = new QCRuleSetDataController().Search(parameter);
                foreach (var qCRuleSetOS1 in fractionRuleTypeList)
                {
                    var fractionRTGroup = qCRuleSetOS1;
                    QCRuleSetSO fractionRuletypeSO = new QCRuleSetSO();
                    // Each matching entity becomes a new service object, in the order returned by
                    // Search.
                    TranslateBOToSO(ref fractionRTGroup, ref fractionRuletypeSO);
                    qCRuleSetSOList.Add(fractionRuletypeSO);
                }
                return qCRuleSetSOList;
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CommonService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }
        }
        /// <summary>
        /// Copies eleven fields from the entity onto the service object by assignment. The ref
        /// modifiers are never used to replace either object, so the caller's instances are the
        /// ones being changed.
        /// </summary>
        private static void TranslateBOToSO(ref BusinessEntities.QCRuleSet qCRuleSet, ref QCRuleSetSO qCRuleSetSO)
        {
            qCRuleSetSO.Flags = qCRuleSet.Flags;
            qCRuleSetSO.Active = qCRuleSet.Active;
            qCRuleSetSO.CreatedBy = qCRuleSet.CreatedBy;
            qCRuleSetSO.CreatedOn = qCRuleSet.CreatedOn;
            qCRuleSetSO.LastUpdatedBy = qCRuleSet.LastUpdatedBy;
            qCRuleSetSO.LastUpdatedOn = qCRuleSet.LastUpdatedOn;
            qCRuleSetSO.LocationID = qCRuleSet.LocationID;
            qCRuleSetSO.DepartmentID = qCRuleSet.DepartmentID;
            qCRuleSetSO.QCRuleSetID = qCRuleSet.QCRuleSetID;
            qCRuleSetSO.QCRuleSetName = qCRuleSet.QCRuleSetName;
            qCRuleSetSO.QCRuleSetDescription = qCRuleSet.QCRuleSetDescription;
        }
        /// <summary>
        /// The mirror of TranslateBOToSO, covering the same eleven fields. If a field is added to
        /// one method but not the other, that field is lost on the round trip between service
        /// object and entity.
        /// </summary>
        private static void TranslateSOToBO(ref QCRuleSetSO qCRuleSetSO, ref BusinessEntities.QCRuleSet qCRuleSet)
        {
            qCRuleSet.Flags = qCRuleSetSO.Flags;
            qCRuleSet.Active = qCRuleSetSO.Active;
            qCRuleSet.CreatedBy = qCRuleSetSO.CreatedBy;
            qCRuleSet.CreatedOn = qCRuleSetSO.CreatedOn;
            qCRuleSet.LastUpdatedBy = qCRuleSetSO.LastUpdatedBy;
            qCRuleSet.LastUpdatedOn = qCRuleSetSO.LastUpdatedOn;
            qCRuleSet.LocationID = qCRuleSetSO.LocationID;
            qCRuleSet.DepartmentID = qCRuleSetSO.DepartmentID;
            // Copying QCRuleSetID here gives update and delete their key. On insert, the
            // identifier passed in is replaced on the service object by the one returned from
            // InsertOne.
            qCRuleSet.QCRuleSetID = qCRuleSetSO.QCRuleSetID;
            qCRuleSet.QCRuleSetName = qCRuleSetSO.QCRuleSetName;
            qCRuleSet.QCRuleSetDescription = qCRuleSetSO.QCRuleSetDescription;
        }
    }
}
