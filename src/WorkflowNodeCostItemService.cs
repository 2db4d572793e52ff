/*
 * Maps workflow node cost item records between the service-object shape (WorkflowNodeCostItemSO)
 * that callers use and the business-entity shape (WorkflowNodeCostItem) that
 * WorkflowNodeCostItemDataController reads and writes. Each public method translates its input
 * with one of the two private copy methods, makes a single data-controller call, and translates
 * any returned entities back. No state is shared between calls, since every method creates its own
 * data controller. Every method wraps its work in the same catch block, which logs the exception
 * through BVLogger and rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls and each method stands alone
    /// with no required call order.
    /// </summary>
    public class WorkflowNodeCostItemService
    {

        public WorkflowNodeCostItemSO GetWorkflowNodeCostItemByWorkflowNodeCostItemID(int id)
        {
            // The service object is created before the lookup, so a null entity from GetOne still
            // yields this empty object with default values instead of null, because the translate
            // method skips copying when its source is null.
            var objSO = new WorkflowNodeCostItemSO();
            try
            {
                // A new data controller is created for this call alone and is not kept.
                WorkflowNodeCostItem objBE = new WorkflowNodeCostItemDataController().GetOne(id);
                TranslateWorkflowNodeCostItemBusinessEntityToServiceObject(objBE, ref objSO);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the data-layer error after it has been logged.
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Order and count of the result follow whatever GetMany returns for the given ids, with
        /// one service object per returned entity.
        /// </summary>
        public List<WorkflowNodeCostItemSO> GetManyWorkflowNodeCostItem(List<int> id)
        {
            var objSOList = new List<WorkflowNodeCostItemSO>();
            try
            {
                // If the id list is null or an id has no match, the outcome depends on GetMany;
                // this method only converts what comes back.
                List<WorkflowNodeCostItem> objList = new WorkflowNodeCostItemDataController().GetMany(id);
                foreach (WorkflowNodeCostItem objBE in objList)
                {
                    var objSO = new WorkflowNodeCostItemSO();
                    TranslateWorkflowNodeCostItemBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                // Any service objects already added to the list are discarded when the exception
                // is rethrown.
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSOList;
        }
        /// <summary>
        /// Loads every record through the data controller and converts each one, so the result size
        /// equals the table size the controller returns.
        /// </summary>
        public List<WorkflowNodeCostItemSO> GetAllWorkflowNodeCostItem()
        {
            var objSOList = new List<WorkflowNodeCostItemSO>();
            try
            {
                List<WorkflowNodeCostItem> objList = new WorkflowNodeCostItemDataController().GetAll();
                foreach (WorkflowNodeCostItem objBE in objList)
                {
                    var objSO = new WorkflowNodeCostItemSO();
                    TranslateWorkflowNodeCostItemBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSOList;
        }

        /// <summary>
        /// Mutates and returns the caller's own object rather than a copy: after a successful
        /// insert its ID, CreatedBy and CreatedOn hold the values produced by the data layer.
        /// </summary>
        public WorkflowNodeCostItemSO InsertWorkflowNodeCostItem(WorkflowNodeCostItemSO WorkflowNodeCostItem)
        {
            try
            {
                WorkflowNodeCostItem objBE = new WorkflowNodeCostItem();
                TranslateWorkflowNodeCostItemServiceObjectToBusinessEntity(WorkflowNodeCostItem, ref objBE);
                // The entity returned by InsertOne, not objBE, is read for the generated values,
                // so the key and creation stamp come from what the data layer reports.
                var tempBE = new WorkflowNodeCostItemDataController().InsertOne(objBE);
                // Only these three properties flow back; any other value the data layer might
                // change on insert is not copied to the caller's object.
                WorkflowNodeCostItem.CreatedBy = tempBE.CreatedBy;
                WorkflowNodeCostItem.CreatedOn = tempBE.CreatedOn;
                // These assignments run only after InsertOne succeeds, so on failure the caller's
                // object keeps its original ID and creation fields.
                WorkflowNodeCostItem.WorkflowNodeCostItemID = tempBE.WorkflowNodeCostItemID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return WorkflowNodeCostItem;
        }
        /// <summary>
        /// Unlike the single insert, this returns new service objects built from the entities
        /// InsertMany returns, and the objects passed in are left unchanged.
        /// </summary>
        public List<WorkflowNodeCostItemSO> InsertManyWorkflowNodeCostItem(List<WorkflowNodeCostItemSO> WorkflowNodeCostItem)
        {
            var objSOList = new List<WorkflowNodeCostItemSO>();
            try
            {
                var objList = new List<WorkflowNodeCostItem>();
                // A null input list throws on enumeration inside the try, so it is logged and
                // rethrown like any data error.
                foreach (WorkflowNodeCostItemSO objSO in WorkflowNodeCostItem)
                {
                    WorkflowNodeCostItem objBE = new WorkflowNodeCostItem();
                    TranslateWorkflowNodeCostItemServiceObjectToBusinessEntity(objSO, ref objBE);
                    objList.Add(objBE);
                }
                // All entities are sent in one InsertMany call after the whole list is translated,
                // so a translation failure stops the batch before any data call is made.
                List<WorkflowNodeCostItem> objBEList = new WorkflowNodeCostItemDataController().InsertMany(objList);
                foreach (WorkflowNodeCostItem objBE in objBEList)
                {
                    var objSO = new WorkflowNodeCostItemSO();
                    TranslateWorkflowNodeCostItemBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSOList;
        }
        /// <summary>
        /// Every property, including the audit fields, is copied from the service object, so the
        /// caller must supply the full current record, not just the changed fields.
        /// </summary>
        public void UpdateWorkflowNodeCostItem(WorkflowNodeCostItemSO WorkflowNodeCostItem)
        {
            try
            {
                WorkflowNodeCostItem objBE = new WorkflowNodeCostItem();
                TranslateWorkflowNodeCostItemServiceObjectToBusinessEntity(WorkflowNodeCostItem, ref objBE);
                // Nothing is returned, and the caller's object is not refreshed with any values
                // the update may set.
                new WorkflowNodeCostItemDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds the full entity list first and then makes one UpdateMany call, so the data
        /// controller receives the batch together.
        /// </summary>
        public void UpdateManyWorkflowNodeCostItem(List<WorkflowNodeCostItemSO> WorkflowNodeCostItem)
        {
            try
            {
                var objList = new List<WorkflowNodeCostItem>();
                foreach (WorkflowNodeCostItemSO objSO in WorkflowNodeCostItem)
                {
                    WorkflowNodeCostItem objBE = new WorkflowNodeCostItem();
                    TranslateWorkflowNodeCostItemServiceObjectToBusinessEntity(objSO, ref objBE);
                    objList.Add(objBE);
                }
                new WorkflowNodeCostItemDataController().UpdateMany(objList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The whole service object is translated even though deletion is handed the complete
        /// entity; which fields DeleteOne uses to find the row is decided by the data controller.
        /// </summary>
        public void DeleteWorkflowNodeCostItem(WorkflowNodeCostItemSO WorkflowNodeCostItem)
        {
            try
            {
                WorkflowNodeCostItem objBE = new WorkflowNodeCostItem();
                TranslateWorkflowNodeCostItemServiceObjectToBusinessEntity(WorkflowNodeCostItem, ref objBE);
                new WorkflowNodeCostItemDataController().DeleteOne(objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Follows the same translate-then-batch pattern as UpdateManyWorkflowNodeCostItem, ending
        /// in a single DeleteMany call.
        /// </summary>
        public void DeleteManyWorkflowNodeCostItem(List<WorkflowNodeCostItemSO> WorkflowNodeCostItem)
        {
            try
            {
                var objList = new List<WorkflowNodeCostItem>();
                foreach (WorkflowNodeCostItemSO objSO in WorkflowNodeCostItem)
                {
                    WorkflowNodeCostItem objBE = new WorkflowNodeCostItem();
                    TranslateWorkflowNodeCostItemServiceObjectToBusinessEntity(objSO, ref objBE);
                    objList.Add(objBE);
                }
                new WorkflowNodeCostItemDataController().DeleteMany(objList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed straight to the data controller, which does all
        /// filtering; this method only converts the matching entities.
        /// </summary>
        public List<WorkflowNodeCostItemSO> WorkflowNodeCostItemSearch(WCFSearchParameter parameter)
        {
            try
            {
                var objSOList = new List<WorkflowNodeCostItemSO>();
                List<WorkflowNodeCostItem> objList = new WorkflowNodeCostItemDataController().Search(parameter);
                foreach (WorkflowNodeCostItem objBE in objList)
                {
                    var objSO = new WorkflowNodeCostItemSO();
                    TranslateWorkflowNodeCostItemBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
                // Returning from inside the try means a failure during conversion is still logged
                // before being rethrown.
                return objSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The ids string is forwarded as is to GetManyWorkFlowNodeCostItemByWorkFlowNodeIds, which
        /// parses or applies it; this method does no splitting or validation.
        /// </summary>
        public List<WorkflowNodeCostItemSO> GetManyWorkFlowNodeCostItemByWorkFlowNodeID(string ids)
        {
            var objSOList = new List<WorkflowNodeCostItemSO>();
            try
            {
                List<WorkflowNodeCostItem> objList = new WorkflowNodeCostItemDataController().GetManyWorkFlowNodeCostItemByWorkFlowNodeIds(ids);
                foreach (WorkflowNodeCostItem objBE in objList)
                {
                    var objSO = new WorkflowNodeCostItemSO();
                    TranslateWorkflowNodeCostItemBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSOList;
        }

        #region "Transfer Methods"

        /// <summary>
        /// Copies the same 19 properties that the reverse method copies, so a round trip through
        /// both methods keeps every mapped value. A property added to one type must be added to
        /// both methods, or it is silently dropped.
        /// </summary>
        private void TranslateWorkflowNodeCostItemBusinessEntityToServiceObject(WorkflowNodeCostItem _objBE, ref WorkflowNodeCostItemSO _objSO)
        {
            // If either object is null the method does nothing, leaving the target with whatever
            // values it already had, which for a freshly created object are defaults.
            if (_objBE != null && _objSO != null)
            {
                // Copy all the properties from BE to SO
                 _objSO.RCount = _objBE.RCount;
                 // The method only sets properties on the object it was given and never assigns a
                 // new object to the ref parameter, so callers see the changes through their
                 // existing reference.
                 _objSO.WorkflowNodeCostItemID = _objBE.WorkflowNodeCostItemID;
                 _objSO.WorkflowNodeID = _objBE.WorkflowNodeID;
                 _objSO.CostItemID = _objBE.CostItemID;
                 _objSO.CostItemCategoryID = _objBE.CostItemCategoryID;
                 _objSO.CostItemUnitID = _objBE.CostItemUnitID;
                 _objSO.CostCode = _objBE.CostCode;
                 _objSO.CostDesc = _objBE.CostDesc;
                 _objSO.CostAmount = _objBE.CostAmount;
                 _objSO.ObjectVal = _objBE.ObjectVal;
                 _objSO.ObjectType = _objBE.ObjectType;
                 _objSO.ObjectKey = _objBE.ObjectKey;
                 _objSO.Active = _objBE.Active;
                 _objSO.Flags = _objBE.Flags;
                 _objSO.LocationID = _objBE.LocationID;
                 _objSO.CreatedOn = _objBE.CreatedOn;
                 _objSO.CreatedBy = _objBE.CreatedBy;
                 _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                 _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            }
        }
        /// <summary>
        /// Used by every write path: insert, update and delete all build a new entity and fill it
        /// here before calling the data controller.
        /// </summary>
        private void TranslateWorkflowNodeCostItemServiceObjectToBusinessEntity(WorkflowNodeCostItemSO _objSO, ref WorkflowNodeCostItem _objBE)
        {
            // A null service object leaves the new entity with default values, which are then sent
            // to the data controller as they are.
            if (_objBE != null && _objSO != null)
            {
                // Copy all the properties from SO to BE
                 _objBE.RCount = _objSO.RCount;
                 _objBE.WorkflowNodeCostItemID = _objSO.WorkflowNodeCostItemID;
                 _objBE.WorkflowNodeID = _objSO.WorkflowNodeID;
                 _objBE.CostItemID = _objSO.CostItemID;
                 _objBE.CostItemCategoryID = _objSO.CostItemCategoryID;
                 _objBE.CostItemUnitID = _objSO.CostItemUnitID;
                 _objBE.CostCode = _objSO.CostCode;
                 _objBE.CostDesc = _objSO.CostDesc;
                 _objBE.CostAmount = _objSO.CostAmount;
                 _objBE.ObjectVal = _objSO.ObjectVal;
                 _objBE.ObjectType = _objSO.ObjectType;
                 _objBE.ObjectKey = _objSO.ObjectKey;
                 _objBE.Active = _objSO.Active;
                 _objBE.Flags = _objSO.Flags;
                 _objBE.LocationID = _objSO.LocationID;
                 // The creation and update audit fields are copied from the caller's object too,
                 // so whatever values the caller holds reach the data layer unless it overrides
                 // them.
                 _objBE.CreatedOn = _objSO.CreatedOn;
                 _objBE.CreatedBy = _objSO.CreatedBy;
                 _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                 _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            }
        }
        #endregion
    }
    }
