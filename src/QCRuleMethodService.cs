/*
 * Provides create, read, update and delete operations for QC rule method records by copying fields
 * between service objects and business entities and passing those entities to a new
 * BL.QCRuleMethodDataController on every call. Reads convert each returned entity to a service
 * object and attach its detail list from QCRuleMethodDetailService; the single and batch reads
 * fetch those details differently. Writes translate the incoming service objects and pass them to
 * the controller, and only the single insert copies stored values back onto its input. Every
 * public method logs any exception through BVLogger and rethrows it, and the class keeps no state
 * between calls.
 */
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using SO = BraveNor.LIMS.ServiceObjects;
using BO = BraveNor.LIMS.DAL.BusinessEntities;
using BL = BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class QCRuleMethodService
    {
        //GetQCRuleMethodByID
        public SO.QCRuleMethodSO GetQCRuleMethodByID(int id)
        {
            var qCRuleMethodSO = new SO.QCRuleMethodSO();
            try
            {
                var qCRuleMethod = new BL.QCRuleMethodDataController().GetOne(id);
                // TranslateBOToSO copies the nine scalar fields. If GetOne returns null, reading
                // its fields throws, and the catch below logs and rethrows that exception.
                TranslateBOToSO(ref qCRuleMethod, ref qCRuleMethodSO);
                // Starts the detail list empty so callers get a non-null list even when the loaded
                // record has no positive ID and no detail lookup is made.
                qCRuleMethodSO.QCRuleMethodDetails = new List<SO.QCRuleMethodDetailSO>();
                if (qCRuleMethod.QCRuleMethodID > 0)
                {
                    // This single-record path queries the details for this one ID, unlike the
                    // batch reads below, which filter a list loaded in advance.
                    qCRuleMethodSO.QCRuleMethodDetails = new QCRuleMethodDetailService().GetAllQCRuleMethodDetailByQCRuleMethodID(qCRuleMethodSO.QCRuleMethodID);
                }


                return qCRuleMethodSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in TarnwellServiceLibrary QCRuleMethodsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        
        //GetManyQCRuleMethod
        public List<SO.QCRuleMethodSO> GetManyQCRuleMethod(List<int> id)
        {
            var results = new List<SO.QCRuleMethodSO>();
            try
            {
                var qCRuleMethods = new BL.QCRuleMethodDataController().GetMany(id);
                // Loads every detail record once before the loop so each method's details are
                // filtered from memory. For example, 10 methods cost one detail load instead of 10
                // separate queries.
                var allQCRuleMethodDetail = new QCRuleMethodDetailService().GetAllQCRuleMethodDetail();
                
                foreach (var qCRuleMethodItem in qCRuleMethods)
                {
                    // Copies the item into a local because a foreach iteration variable is
                    // read-only and cannot be passed by ref to TranslateBOToSO.
                    var qCRuleMethod = qCRuleMethodItem;
                    var qCRuleMethodSO = new SO.QCRuleMethodSO();
                    TranslateBOToSO(ref qCRuleMethod, ref qCRuleMethodSO);
                    qCRuleMethodSO.QCRuleMethodDetails = new List<SO.QCRuleMethodDetailSO>();
                    if (qCRuleMethod.QCRuleMethodID > 0)
                    {
                        // Uses the overload that filters the preloaded list, so no new detail
                        // query runs inside the loop.
                        qCRuleMethodSO.QCRuleMethodDetails = new QCRuleMethodDetailService().GetAllQCRuleMethodDetailByQCRuleMethodID(allQCRuleMethodDetail,qCRuleMethodSO.QCRuleMethodID);
                    }

                    results.Add(qCRuleMethodSO);
                }
                return results;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in TarnwellServiceLibrary QCRuleMethodsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        
      
        //GetAllQCRuleMethod
        public List<SO.QCRuleMethodSO> GetAllQCRuleMethod()
        {
            var results = new List<SO.QCRuleMethodSO>();
            try
            {
                var qCRuleMethods = new BL.QCRuleMethodDataController().GetAll();
                // Same pattern as GetManyQCRuleMethod: all details are loaded once and then
                // filtered per method in the loop.
                var allQCRuleMethodDetail = new QCRuleMethodDetailService().GetAllQCRuleMethodDetail();

                foreach (var qCRuleMethodItem in qCRuleMethods)
                {
                    // Local copy needed for the ref call, as in GetManyQCRuleMethod.
                    var qCRuleMethod = qCRuleMethodItem;
                    var qCRuleMethodSO = new SO.QCRuleMethodSO();
                    TranslateBOToSO(ref qCRuleMethod, ref qCRuleMethodSO);
                    qCRuleMethodSO.QCRuleMethodDetails = new List<SO.QCRuleMethodDetailSO>();
                    if (qCRuleMethod.QCRuleMethodID > 0)
                    {
                        qCRuleMethodSO.QCRuleMethodDetails = new QCRuleMethodDetailService().GetAllQCRuleMethodDetailByQCRuleMethodID(allQCRuleMethodDetail, qCRuleMethodSO.QCRuleMethodID);
                    }
                    results.Add(qCRuleMethodSO);
                }
                return results;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in TarnwellServiceLibrary QCRuleMethodsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        
        //InsertQCRuleMethod
        public SO.QCRuleMethodSO InsertQCRuleMethod(SO.QCRuleMethodSO qCRuleMethodSO)
        {
            try
            {
                var qCRuleMethod = new BO.QCRuleMethod();
                // A null argument skips the insert, and the same null is returned to the caller.
                if (qCRuleMethodSO != null)
                {
                    TranslateSOToBO(ref qCRuleMethodSO, ref qCRuleMethod);
                    // The controller returns the stored entity. Its values, not the caller's, are
                    // the source for the fields copied back below.
                    qCRuleMethod = new BL.QCRuleMethodDataController().InsertOne(qCRuleMethod);
                    // Only the creator, creation time and generated ID are written back, onto the
                    // same object the caller passed in. Every other field keeps the caller's
                    // value, and QCRuleMethodDetails is left as it was.
                    qCRuleMethodSO.CreatedBy = qCRuleMethod.CreatedBy;
                    qCRuleMethodSO.CreatedOn = qCRuleMethod.CreatedOn;
                    qCRuleMethodSO.QCRuleMethodID = qCRuleMethod.QCRuleMethodID;
                }
                return qCRuleMethodSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in TarnwellServiceLibrary QCRuleMethodsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

      

        //InsertManyQCRuleMethod
        public List<SO.QCRuleMethodSO> InsertManyQCRuleMethod(List<SO.QCRuleMethodSO> qCRuleMethods)
        {
            var results = new List<SO.QCRuleMethodSO>();
            try
            {
                var qCRuleMethodBOs = new List<BO.QCRuleMethod>();
                // A null list makes the foreach throw, and the catch logs and rethrows. A null
                // element fails inside TranslateSOToBO the same way.
                foreach (var qCRuleMethodSOItem in qCRuleMethods)
                {
                    var qCRuleMethodSO = qCRuleMethodSOItem;
                    var qCRuleMethod = new BO.QCRuleMethod();
                    TranslateSOToBO(ref qCRuleMethodSO, ref qCRuleMethod);
                    qCRuleMethodBOs.Add(qCRuleMethod);
                }
                // All entities go to the controller in one InsertMany call rather than one insert
                // per item.
                var dbQCRuleMethodBOs = new BL.QCRuleMethodDataController().InsertMany(qCRuleMethodBOs);
                // Results are new service objects built from what the controller returns, in its
                // order. Their QCRuleMethodDetails are never set here, unlike the read methods.
                foreach (var qCRuleMethodItem in dbQCRuleMethodBOs)
                {
                    var qCRuleMethod = qCRuleMethodItem;
                    var qCRuleMethodSO = new SO.QCRuleMethodSO();
                    TranslateBOToSO(ref qCRuleMethod, ref qCRuleMethodSO);
                    results.Add(qCRuleMethodSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in TarnwellServiceLibrary QCRuleMethodsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return results;
        }
        
        //UpdateQCRuleMethod
        public void UpdateQCRuleMethod(SO.QCRuleMethodSO qCRuleMethodSO)
        {
            try
            {
                var qCRuleMethod = new BO.QCRuleMethod();
                // A null argument is ignored without any update or error.
                if (qCRuleMethodSO != null)
                {
                    // The whole entity, ID and audit fields included, is taken from the caller's
                    // object and sent as is. Nothing is reloaded from storage first.
                    TranslateSOToBO(ref qCRuleMethodSO, ref qCRuleMethod);
                    new BL.QCRuleMethodDataController().UpdateOne(qCRuleMethod);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in TarnwellServiceLibrary QCRuleMethodsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        //UpdateManyQCRuleMethod
        public void UpdateManyQCRuleMethod(List<SO.QCRuleMethodSO> qCRuleMethods)
        {
            try
            {
                var qCRuleMethodBOs = new List<BO.QCRuleMethod>();
                // Entities are collected first and sent in a single UpdateMany call. A null list
                // or null element throws before that call is made.
                foreach (var qCRuleMethodSOItem in qCRuleMethods)
                {
                    var qCRuleMethodSO = qCRuleMethodSOItem;
                    var qCRuleMethod = new BO.QCRuleMethod();
                    TranslateSOToBO(ref qCRuleMethodSO, ref qCRuleMethod);
                    qCRuleMethodBOs.Add(qCRuleMethod);
                }
                new BL.QCRuleMethodDataController().UpdateMany(qCRuleMethodBOs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in TarnwellServiceLibrary QCRuleMethodsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //DeleteQCRuleMethod
        public void DeleteQCRuleMethod(SO.QCRuleMethodSO qCRuleMethodSO)
        {
            try
            {
                var qCRuleMethod = new BO.QCRuleMethod();
                // A null argument is ignored. Otherwise every field is copied, although only the
                // resulting entity is handed to DeleteOne.
                if (qCRuleMethodSO != null)
                {
                    TranslateSOToBO(ref qCRuleMethodSO, ref qCRuleMethod);
                    new BL.QCRuleMethodDataController().DeleteOne(qCRuleMethod);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in TarnwellServiceLibrary QCRuleMethodsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        
        //DeleteManyQCRuleMethod
        public void DeleteManyQCRuleMethod(List<SO.QCRuleMethodSO> qCRuleMethodSOList)
        {
            try
            {
                var qCRuleMethodBOs = new List<BO.QCRuleMethod>();
                // As with the batch update, all entities are built before one DeleteMany call, so
                // a failure while translating any element stops the deletion of all of them.
                foreach (var qCRuleMethodSOItem in qCRuleMethodSOList)
                {
                    var qCRuleMethodSO = qCRuleMethodSOItem;
                    var qCRuleMethod = new BO.QCRuleMethod();
                    TranslateSOToBO(ref qCRuleMethodSO, ref qCRuleMethod);
                    qCRuleMethodBOs.Add(qCRuleMethod);
                }
                new BL.QCRuleMethodDataController().DeleteMany(qCRuleMethodBOs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in TarnwellServiceLibrary QCRuleMethodsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies the same nine fields that TranslateSOToBO copies in the other direction, so a
        /// round trip through both keeps them unchanged. QCRuleMethodDetails is not touched, and
        /// Sequance is the property name as declared.
        /// </summary>
        private static void TranslateBOToSO(ref BO.QCRuleMethod qCRuleMethod, ref SO.QCRuleMethodSO qCRuleMethodSO)
        {
            qCRuleMethodSO.Active = qCRuleMethod.Active;
            qCRuleMethodSO.CreatedBy = qCRuleMethod.CreatedBy;
            qCRuleMethodSO.CreatedOn = qCRuleMethod.CreatedOn;
            qCRuleMethodSO.LastUpdatedBy = qCRuleMethod.LastUpdatedBy;
            qCRuleMethodSO.LastUpdatedOn = qCRuleMethod.LastUpdatedOn;
            qCRuleMethodSO.Flags = qCRuleMethod.Flags;
            qCRuleMethodSO.QCRuleMethodName = qCRuleMethod.QCRuleMethodName;
            qCRuleMethodSO.Sequance = qCRuleMethod.Sequance;
            qCRuleMethodSO.QCRuleMethodID = qCRuleMethod.QCRuleMethodID;
        }

        /// <summary>
        /// Overwrites every copied field on the target, including QCRuleMethodID. Update and delete
        /// therefore act on whatever ID the caller's object carries.
        /// </summary>
        private static void TranslateSOToBO(ref BraveNor.LIMS.ServiceObjects.QCRuleMethodSO qCRuleMethodSO, ref BO.QCRuleMethod qCRuleMethod)
        {
            qCRuleMethod.Active = qCRuleMethodSO.Active;
            qCRuleMethod.CreatedBy = qCRuleMethodSO.CreatedBy;
            qCRuleMethod.CreatedOn = qCRuleMethodSO.CreatedOn;
            qCRuleMethod.LastUpdatedBy = qCRuleMethodSO.LastUpdatedBy;
            qCRuleMethod.LastUpdatedOn = qCRuleMethodSO.LastUpdatedOn;
            qCRuleMethod.Flags = qCRuleMethodSO.Flags;
            qCRuleMethod.QCRuleMethodID = qCRuleMethodSO.QCRuleMethodID;
            qCRuleMethod.QCRuleMethodName = qCRuleMethodSO.QCRuleMethodName;
            qCRuleMethod.Sequance = qCRuleMethodSO.Sequance;
        }

        /// <summary>
        /// Searches a list the caller already holds instead of querying storage. It returns the
        /// first method whose ID matches, or null when none does.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.QCRuleMethodSO GetQCRuleMethodByQCRuleMethodID(List<BraveNor.LIMS.ServiceObjects.QCRuleMethodSO> allQCRuleMethod, int qCRuleMethodID)
        {
            try
            {
                // With duplicate IDs in the list, only the first match in list order is returned.
                // A null list throws ArgumentNullException, which is logged and rethrown.
                return allQCRuleMethod.Where(q => q.QCRuleMethodID == qCRuleMethodID).FirstOrDefault();
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in TarnwellServiceLibrary QCRuleMethodDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}
