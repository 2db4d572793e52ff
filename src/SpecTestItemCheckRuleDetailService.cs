/*
 * Provides read, insert, update, delete, search and batch operations for check rule detail records
 * by converting between service objects and data-layer business entities. Each public method
 * creates its own SpecTestItemCheckRuleDetailDataController, copies inputs field by field into new
 * entities, makes one controller call, and copies any returned entities back into new service
 * objects. The class has no fields, so nothing is shared or carried between calls and no call
 * order is required. Every public method catches any exception, logs it through BVLogger and
 * rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no state, so a new instance per request or one shared instance behaves the same; each
    /// method builds its own controller.
    /// </summary>
    public class SpecTestItemCheckRuleDetailService
    {
        #region Public Methods

        /// <summary>
        /// Fetches one record by detail ID through the controller's GetOne and translates it into a
        /// service object created before the lookup. If GetOne returns null, the translator's null
        /// guard skips copying and the caller gets a non-null object with default property values,
        /// not null. A caller that must tell a miss from a hit has to inspect a field such as
        /// SpecTestItemCheckRuleDetailID.
        /// </summary>
        public SpecTestItemCheckRuleDetailSO GetSpecTestItemCheckRuleDetailBySpecTestItemCheckRuleDetailID(int id)
        {
            SpecTestItemCheckRuleDetailSO _objSO = new SpecTestItemCheckRuleDetailSO();
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController objSpecTestItemCheckRuleDetailDataController = new BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController();
                SpecTestItemCheckRuleDetail _objBE = objSpecTestItemCheckRuleDetailDataController.GetOne(id);
                TranslateSpecTestItemCheckRuleDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so callers see the data-layer failure itself; this layer only adds the log
                // entry.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Passes the ID list straight to the controller's GetMany, so handling of duplicate,
        /// missing or empty IDs is decided there. The result keeps the controller's order and may
        /// hold fewer items than the input, for example two IDs of which one is absent gives one
        /// result.
        /// </summary>
        public List<SpecTestItemCheckRuleDetailSO> GetManySpecTestItemCheckRuleDetail(List<int> id)
        {
            List<SpecTestItemCheckRuleDetailSO> objListSpecTestItemCheckRuleDetailSO = new List<SpecTestItemCheckRuleDetailSO>();
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController objSpecTestItemCheckRuleDetailDataController = new BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController();
                List<SpecTestItemCheckRuleDetail> objListSpecTestItemCheckRuleDetail = objSpecTestItemCheckRuleDetailDataController.GetMany(id);

                // A null list from the controller would make this foreach throw
                // NullReferenceException, which is logged and rethrown like any other failure; a
                // null entry inside the list becomes a default-valued service object because of
                // the translator's guard.
                foreach (SpecTestItemCheckRuleDetail _objBE in objListSpecTestItemCheckRuleDetail)
                {
                    SpecTestItemCheckRuleDetailSO _objSO = new SpecTestItemCheckRuleDetailSO();
                    TranslateSpecTestItemCheckRuleDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
                    objListSpecTestItemCheckRuleDetailSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objListSpecTestItemCheckRuleDetailSO;
        }

        /// <summary>
        /// Loads every record through GetAll and translates each one; there is no paging or
        /// filtering here, so the result size follows the table size.
        /// </summary>
        public List<SpecTestItemCheckRuleDetailSO> GetAllSpecTestItemCheckRuleDetail()
        {
            List<SpecTestItemCheckRuleDetailSO> objListSpecTestItemCheckRuleDetailSO = new List<SpecTestItemCheckRuleDetailSO>();
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController objSpecTestItemCheckRuleDetailDataController = new BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController();
                List<SpecTestItemCheckRuleDetail> objListSpecTestItemCheckRuleDetail = objSpecTestItemCheckRuleDetailDataController.GetAll();

                foreach (SpecTestItemCheckRuleDetail _objBE in objListSpecTestItemCheckRuleDetail)
                {
                    SpecTestItemCheckRuleDetailSO _objSO = new SpecTestItemCheckRuleDetailSO();
                    TranslateSpecTestItemCheckRuleDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
                    objListSpecTestItemCheckRuleDetailSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objListSpecTestItemCheckRuleDetailSO;
        }

        /// <summary>
        /// Translates the caller's object into a new entity, inserts it, then writes back only
        /// CreatedBy, CreatedOn and SpecTestItemCheckRuleDetailID from the entity the controller
        /// returns. The method returns the caller's own instance, now changed in place, not a new
        /// object. Fields the controller might fill besides these three, such as LastUpdatedOn, are
        /// not copied back.
        /// </summary>
        public SpecTestItemCheckRuleDetailSO InsertSpecTestItemCheckRuleDetail(SpecTestItemCheckRuleDetailSO SpecTestItemCheckRuleDetail)
        {
            try
            {
                SpecTestItemCheckRuleDetail _objBE = new SpecTestItemCheckRuleDetail();
                TranslateSpecTestItemCheckRuleDetailServiceObjectToBusinessEntity(SpecTestItemCheckRuleDetail, ref _objBE);

                BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController objSpecTestItemCheckRuleDetailDataController = new BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController();
                SpecTestItemCheckRuleDetail NewBusinessEntityObject = objSpecTestItemCheckRuleDetailDataController.InsertOne(_objBE);

                // Example: if InsertOne returns an entity whose ID is 42, the object the caller
                // passed in now carries ID 42 and is the same reference that is returned.
                SpecTestItemCheckRuleDetail.CreatedBy = NewBusinessEntityObject.CreatedBy;
                SpecTestItemCheckRuleDetail.CreatedOn = NewBusinessEntityObject.CreatedOn;
                SpecTestItemCheckRuleDetail.SpecTestItemCheckRuleDetailID = NewBusinessEntityObject.SpecTestItemCheckRuleDetailID;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SpecTestItemCheckRuleDetail;
        }

        /// <summary>
        /// Unlike the single insert, the caller's objects are left unchanged; the returned list
        /// holds fresh service objects built from the entities that InsertMany hands back. Matching
        /// an output to its input depends on the order the controller returns them in.
        /// </summary>
        public List<SpecTestItemCheckRuleDetailSO> InsertManySpecTestItemCheckRuleDetail(List<SpecTestItemCheckRuleDetailSO> SpecTestItemCheckRuleDetail)
        {
            List<SpecTestItemCheckRuleDetailSO> objListSpecTestItemCheckRuleDetailSO = new List<SpecTestItemCheckRuleDetailSO>();
            try
            {
                List<SpecTestItemCheckRuleDetail> objListTestSpecTestItemCheckRuleDetail = new List<SpecTestItemCheckRuleDetail>();
                // A null entry in the input list does not throw here: the translator skips it and
                // a default-valued entity is still added to the batch.
                foreach (SpecTestItemCheckRuleDetailSO SpecTestItemCheckRuleDetailSO in SpecTestItemCheckRuleDetail)
                {
                    SpecTestItemCheckRuleDetail _objBE = new SpecTestItemCheckRuleDetail();
                    TranslateSpecTestItemCheckRuleDetailServiceObjectToBusinessEntity(SpecTestItemCheckRuleDetailSO, ref _objBE);
                    objListTestSpecTestItemCheckRuleDetail.Add(_objBE);
                }

                // The whole batch goes to the controller in one call, so whether a partial failure
                // leaves some rows inserted is decided by InsertMany.
                BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController objSpecTestItemCheckRuleDetailDataController = new BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController();

                List<SpecTestItemCheckRuleDetail> objList_AuditQueueDetails = objSpecTestItemCheckRuleDetailDataController.InsertMany(objListTestSpecTestItemCheckRuleDetail);

                foreach (SpecTestItemCheckRuleDetail _objBE in objList_AuditQueueDetails)
                {
                    SpecTestItemCheckRuleDetailSO _objSO = new SpecTestItemCheckRuleDetailSO();
                    TranslateSpecTestItemCheckRuleDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
                    objListSpecTestItemCheckRuleDetailSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objListSpecTestItemCheckRuleDetailSO;
        }

        /// <summary>
        /// All twenty translated properties, including CreatedBy, CreatedOn and RCount, are copied
        /// into the entity, so unset properties on the caller's object travel to UpdateOne with
        /// their default values. Which of them the controller actually writes is decided by
        /// UpdateOne.
        /// </summary>
        public void UpdateSpecTestItemCheckRuleDetail(SpecTestItemCheckRuleDetailSO SpecTestItemCheckRuleDetail)
        {
            try
            {
                SpecTestItemCheckRuleDetail _objBE = new SpecTestItemCheckRuleDetail();
                TranslateSpecTestItemCheckRuleDetailServiceObjectToBusinessEntity(SpecTestItemCheckRuleDetail, ref _objBE);

                BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController objSpecTestItemCheckRuleDetailDataController = new BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController();
                objSpecTestItemCheckRuleDetailDataController.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first and then makes a single UpdateMany call. If the input list
        /// is null, the foreach throws before the controller is created; an empty list still
        /// reaches the controller as an empty batch.
        /// </summary>
        public void UpdateManySpecTestItemCheckRuleDetail(List<SpecTestItemCheckRuleDetailSO> SpecTestItemCheckRuleDetail)
        {
            try
            {
                List<SpecTestItemCheckRuleDetail> objListTestSpecTestItemCheckRuleDetail = new List<SpecTestItemCheckRuleDetail>();

                foreach (SpecTestItemCheckRuleDetailSO _objSO in SpecTestItemCheckRuleDetail)
                {
                    SpecTestItemCheckRuleDetail _objBE = new SpecTestItemCheckRuleDetail();
                    TranslateSpecTestItemCheckRuleDetailServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    objListTestSpecTestItemCheckRuleDetail.Add(_objBE);
                }
                BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController objSpecTestItemCheckRuleDetailDataController = new BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController();
                objSpecTestItemCheckRuleDetailDataController.UpdateMany(objListTestSpecTestItemCheckRuleDetail);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The full object is translated and handed to DeleteOne, not just its ID; which fields
        /// select the row to delete is decided by the controller.
        /// </summary>
        public void DeleteSpecTestItemCheckRuleDetail(SpecTestItemCheckRuleDetailSO SpecTestItemCheckRuleDetail)
        {

            try
            {
                SpecTestItemCheckRuleDetail _objBE = new SpecTestItemCheckRuleDetail();
                TranslateSpecTestItemCheckRuleDetailServiceObjectToBusinessEntity(SpecTestItemCheckRuleDetail, ref _objBE);

                BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController objSpecTestItemCheckRuleDetailDataController = new BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController();
                objSpecTestItemCheckRuleDetailDataController.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same shape as the batch update: all items are translated first, then one DeleteMany call
        /// receives the whole list.
        /// </summary>
        public void DeleteManySpecTestItemCheckRuleDetail(List<SpecTestItemCheckRuleDetailSO> SpecTestItemCheckRuleDetail)
        {

            try
            {
                List<SpecTestItemCheckRuleDetail> objListTestSpecTestItemCheckRuleDetail = new List<SpecTestItemCheckRuleDetail>();

                foreach (SpecTestItemCheckRuleDetailSO _objSO in SpecTestItemCheckRuleDetail)
                {
                    SpecTestItemCheckRuleDetail _objBE = new SpecTestItemCheckRuleDetail();
                    TranslateSpecTestItemCheckRuleDetailServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    objListTestSpecTestItemCheckRuleDetail.Add(_objBE);
                }

                BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController objSpecTestItemCheckRuleDetailDataController = new BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController();
                objSpecTestItemCheckRuleDetailDataController.DeleteMany(objListTestSpecTestItemCheckRuleDetail);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Hands the search parameter to the controller unchanged, so all filtering rules live
        /// there. Unlike most methods here, the result list is created and returned inside the try
        /// block; the outcome is the same, an empty list when nothing matches or an exception after
        /// logging.
        /// </summary>
        public List<SpecTestItemCheckRuleDetailSO> SpecTestItemCheckRuleDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController objSpecTestItemCheckRuleDetailDataController = new BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController();
                List<SpecTestItemCheckRuleDetailSO> objListSpecTestItemCheckRuleDetailSO = new List<SpecTestItemCheckRuleDetailSO>();
                List<SpecTestItemCheckRuleDetail> objListSpecTestItemCheckRuleDetail = objSpecTestItemCheckRuleDetailDataController.Search(parameter);

                foreach (SpecTestItemCheckRuleDetail _objBE in objListSpecTestItemCheckRuleDetail)
                {
                    SpecTestItemCheckRuleDetailSO _objSO = new SpecTestItemCheckRuleDetailSO();
                    TranslateSpecTestItemCheckRuleDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
                    objListSpecTestItemCheckRuleDetailSO.Add(_objSO);
                }
                return objListSpecTestItemCheckRuleDetailSO;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecTestItemCheckRuleDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the incoming items into entities, hands the whole batch to the controller's
        /// method of the same name, and translates whatever entities it returns into new service
        /// objects. The output list reflects the controller's result, so its length and order need
        /// not match the input.
        /// </summary>
        public List<SpecTestItemCheckRuleDetailSO> ProcessManySpecTestItemCheckRuleDetailXML(List<SpecTestItemCheckRuleDetailSO> items)
        {
            List<SpecTestItemCheckRuleDetailSO> objListSpecTestItemCheckRuleDetailSO = new List<SpecTestItemCheckRuleDetailSO>();
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController objSpecTestItemCheckRuleDetailDataController = new BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController();
                List<SpecTestItemCheckRuleDetail> listSpecTestItemCheckRuleDetailBEObjs = new List<SpecTestItemCheckRuleDetail>();

                foreach (SpecTestItemCheckRuleDetailSO _objSO in items)
                {
                    SpecTestItemCheckRuleDetail _objBE = new SpecTestItemCheckRuleDetail();
                    TranslateSpecTestItemCheckRuleDetailServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    listSpecTestItemCheckRuleDetailBEObjs.Add(_objBE);
                }

                // The input entities are discarded after this call; only the returned list is
                // turned into the result.
                List<SpecTestItemCheckRuleDetail> objListSpecTestItemCheckRuleDetail = objSpecTestItemCheckRuleDetailDataController.ProcessManySpecTestItemCheckRuleDetailXML(listSpecTestItemCheckRuleDetailBEObjs);

                foreach (SpecTestItemCheckRuleDetail _objBE in objListSpecTestItemCheckRuleDetail)
                {
                    SpecTestItemCheckRuleDetailSO _objSO = new SpecTestItemCheckRuleDetailSO();
                    TranslateSpecTestItemCheckRuleDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
                    objListSpecTestItemCheckRuleDetailSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objListSpecTestItemCheckRuleDetailSO;
        }

        /// <summary>
        /// Looks details up by their parent rule IDs rather than by their own IDs. The string IDs
        /// are packed into one XML argument by HelperMethods.XMLStringBuilder, using the element
        /// name and "ID", and the BySpecTestItemCheckRuleID selector tells GetManyByIDs which
        /// column to match. One parent ID can therefore return many details.
        /// </summary>
        public List<SpecTestItemCheckRuleDetailSO> GetManySpecTestItemCheckRuleDetailBySpecTestItemCheckRuleID(List<string> specItemCheckRuleIDs)
        {
            List<SpecTestItemCheckRuleDetailSO> objListSpecTestItemCheckRuleDetailSO = new List<SpecTestItemCheckRuleDetailSO>();
            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController objSpecTestItemCheckRuleDetailDataController = new BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailDataController();
                // The selector and the XML element name must agree with what the controller's
                // GetManyByIDs expects for this lookup; changing either string changes which rows
                // match.
                List<SpecTestItemCheckRuleDetail> objListSpecTestItemCheckRuleDetail = objSpecTestItemCheckRuleDetailDataController.GetManyByIDs(HelperMethods.XMLStringBuilder("SpecTestItemCheckRuleDetail", "ID", specItemCheckRuleIDs), BraveNor.LIMS.DAL.BusinessLogic.SpecTestItemCheckRuleDetailGetMany.BySpecTestItemCheckRuleID);

                foreach (SpecTestItemCheckRuleDetail _objBE in objListSpecTestItemCheckRuleDetail)
                {
                    SpecTestItemCheckRuleDetailSO _objSO = new SpecTestItemCheckRuleDetailSO();
                    TranslateSpecTestItemCheckRuleDetailBusinessEntityToServiceObject(_objBE, ref _objSO);
                    objListSpecTestItemCheckRuleDetailSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary SpecRuleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objListSpecTestItemCheckRuleDetailSO;
        }

        #endregion Public Methods

        #region Private Methods
        /// <summary>
        /// Copies the same twenty properties from the entity onto the service object, one by one.
        /// If either argument is null nothing is copied and no exception is raised, so a null
        /// entity yields a service object left at its defaults. The public methods always pass a
        /// freshly created target, so in practice only a null source triggers the guard.
        /// </summary>
        private void TranslateSpecTestItemCheckRuleDetailBusinessEntityToServiceObject(SpecTestItemCheckRuleDetail _objBE, ref SpecTestItemCheckRuleDetailSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // Every property an entity carries must be listed here and in the reverse
                // translator; a property added to both types but not to both lists is silently
                // dropped when crossing the layer.
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecTestItemCheckRuleDetailID = _objBE.SpecTestItemCheckRuleDetailID;
                _objSO.SpecTestItemCheckRuleID = _objBE.SpecTestItemCheckRuleID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.DisplayOrder = _objBE.DisplayOrder;
                _objSO.OperatorBitwise = _objBE.OperatorBitwise;
                _objSO.Source = _objBE.Source;
                _objSO.FieldName = _objBE.FieldName;
                _objSO.Operator = _objBE.Operator;
                _objSO.Operand = _objBE.Operand;
                _objSO.Condition = _objBE.Condition;
                _objSO.Equation = _objBE.Equation;
                _objSO.Comment = _objBE.Comment;
                _objSO.Flags = _objBE.Flags;
                _objSO.SpecElementID = _objBE.SpecElementID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Mirror of the entity-to-service translation, copying the same twenty properties in the
        /// other direction with the same null guard. Because the target is always a new entity, any
        /// property not listed here reaches the controller with its default value.
        /// </summary>
        private void TranslateSpecTestItemCheckRuleDetailServiceObjectToBusinessEntity(SpecTestItemCheckRuleDetailSO _objSO, ref SpecTestItemCheckRuleDetail _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount and the audit fields CreatedBy, CreatedOn, LastUpdatedOn and
                // LastUpdatedBy are copied as the caller supplied them; nothing here sets or
                // checks them.
                _objBE.RCount = _objSO.RCount;
                _objBE.SpecTestItemCheckRuleDetailID = _objSO.SpecTestItemCheckRuleDetailID;
                _objBE.SpecTestItemCheckRuleID = _objSO.SpecTestItemCheckRuleID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.DisplayOrder = _objSO.DisplayOrder;
                _objBE.OperatorBitwise = _objSO.OperatorBitwise;
                _objBE.Source = _objSO.Source;
                _objBE.FieldName = _objSO.FieldName;
                _objBE.Operator = _objSO.Operator;
                _objBE.Operand = _objSO.Operand;
                _objBE.Condition = _objSO.Condition;
                _objBE.Equation = _objSO.Equation;
                _objBE.Comment = _objSO.Comment;
                _objBE.Flags = _objSO.Flags;
                _objBE.SpecElementID = _objSO.SpecElementID;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion Private  Methods
    }
}
