/*
 * Exposes get-by-ID, get-many, get-all, insert, update, delete, search and a batch process
 * operation for work order detail records. Each call converts between the service-layer
 * WorkOrderDetailSO shape and the BusinessEntities.WorkOrderDetail shape and hands the work to a
 * newly constructed WorkOrderDetailDataController. Inbound objects pass through
 * TranslateWorkOrderDetailServiceObjectToBusinessEntity before reaching the controller. Entities
 * coming back pass through TranslateWorkOrderDetailBusinessEntityToServiceObject before being
 * returned. The class has no fields, so calls share no state and need no particular order, and
 * every public method logs any exception through BVLogger and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;
    using BusinessLogic = BraveNor.LIMS.DAL.BusinessLogic;

    /// <summary>
    /// Provides the method for WorkOrderDetail Service,receive the request from the client through client proxy and communcate with datalayer.
    /// </summary>
    public class WorkOrderDetailService
    {
        /// <summary>
        /// Get the specific WorkOrderDetail object details from database based on the ID.
        /// </summary>
        /// <param name="id">int</param>
        /// <returns>WorkOrderDetailSO</returns>
        public ServiceObjects.WorkOrderDetailSO GetWorkOrderDetailByWorkOrderDetailID(int id)
        {
            // The empty object is created before the lookup so that, when GetOne returns null, the
            // translation's null guard skips the copy and the caller receives this default-valued
            // object instead of null; a missing record therefore cannot be detected by comparing
            // the result with null.
            ServiceObjects.WorkOrderDetailSO workOrderDetailSO = new ServiceObjects.WorkOrderDetailSO();
            try
            {
                // A new controller is built for this single call, and nothing from earlier calls
                // is reused; every other public method follows the same pattern.
                BusinessEntities.WorkOrderDetail objWorkOrderDetail = new BusinessLogic.WorkOrderDetailDataController().GetOne(id);
                // The ref argument is the object created above, and the translation fills its
                // members in place without replacing it.
                TranslateWorkOrderDetailBusinessEntityToServiceObject(objWorkOrderDetail, ref workOrderDetailSO);
            }
            catch (Exception ex)
            {
                // The same message text is logged from every method of this class, so only the
                // exception's stack trace shows which method failed.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers still see the data-layer error after it has been logged.
                throw;
            }
            return workOrderDetailSO;
        }

        /// <summary>
        /// Get the required set of WorkOrderDetail object,receive IDs in List.
        /// </summary>
        /// <param name="id">List<int></param>
        /// <returns>List<WorkOrderDetailSO></returns>
        public List<ServiceObjects.WorkOrderDetailSO> GetManyWorkOrderDetail(List<int> id)
        {
            // When the controller returns an empty list, the loop never runs and this empty list,
            // not null, is returned.
            List<ServiceObjects.WorkOrderDetailSO> workOrderDetailSOList = new List<ServiceObjects.WorkOrderDetailSO>();
            try
            {
                // The ID list is passed through unchanged, and this method does no filtering,
                // deduplication or reordering of its own. Results appear in the order GetMany
                // returns them.
                List<BusinessEntities.WorkOrderDetail> workOrderDetailBEList = new BusinessLogic.WorkOrderDetailDataController().GetMany(id);
                foreach (BusinessEntities.WorkOrderDetail _objWorkOrderDetailBE in workOrderDetailBEList)
                {
                    ServiceObjects.WorkOrderDetailSO workOrderDetailSO = new ServiceObjects.WorkOrderDetailSO();
                    // A null entry in the controller's list still adds a default-valued object,
                    // because the translation skips the copy but the Add below runs regardless.
                    TranslateWorkOrderDetailBusinessEntityToServiceObject(_objWorkOrderDetailBE, ref workOrderDetailSO);
                    workOrderDetailSOList.Add(workOrderDetailSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return workOrderDetailSOList;
        }

        /// <summary>
        /// Get a list of WorkOrderDetail object.
        /// </summary>
        /// <returns>List<WorkOrderDetailSO></returns>
        public List<ServiceObjects.WorkOrderDetailSO> GetAllWorkOrderDetail()
        {
            List<ServiceObjects.WorkOrderDetailSO> workOrderDetailSOList = new List<ServiceObjects.WorkOrderDetailSO>();
            try
            {
                // Every entity GetAll returns is translated one-to-one, so the result has as many
                // elements as the controller's list.
                List<BusinessEntities.WorkOrderDetail> workOrderDetailBEList = new BusinessLogic.WorkOrderDetailDataController().GetAll();
                foreach (BusinessEntities.WorkOrderDetail _objWorkOrderDetailBE in workOrderDetailBEList)
                {
                    ServiceObjects.WorkOrderDetailSO objWorkOrderDetailSO = new ServiceObjects.WorkOrderDetailSO();
                    TranslateWorkOrderDetailBusinessEntityToServiceObject(_objWorkOrderDetailBE, ref objWorkOrderDetailSO);
                    workOrderDetailSOList.Add(objWorkOrderDetailSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return workOrderDetailSOList;
        }

        /// <summary>
        /// Create a new WorkOrderDetail record against user request.
        /// </summary>
        /// <param name="WorkOrderDetail">WorkOrderDetailSO</param>
        /// <returns>WorkOrderDetailSO</returns>
        public ServiceObjects.WorkOrderDetailSO InsertWorkOrderDetail(ServiceObjects.WorkOrderDetailSO WorkOrderDetail)
        {
            try
            {
                BusinessEntities.WorkOrderDetail objWorkOrderDetail = new BusinessEntities.WorkOrderDetail();
                // The incoming object is copied into a new entity field by field. This includes
                // WorkOrderDetailID, CreatedBy and CreatedOn exactly as the caller set them.
                TranslateWorkOrderDetailServiceObjectToBusinessEntity(WorkOrderDetail, ref objWorkOrderDetail);
                BusinessEntities.WorkOrderDetail updatedWorkOrderDetail = new BusinessLogic.WorkOrderDetailDataController().InsertOne(objWorkOrderDetail);
                // Only these three values are copied back from the entity InsertOne returns, onto
                // the caller's own object. Any other field the returned entity carries is not
                // reflected in the result. With a null argument the translation is skipped, an
                // empty entity reaches InsertOne, and this assignment then throws
                // NullReferenceException, which is logged and rethrown.
                WorkOrderDetail.CreatedBy = updatedWorkOrderDetail.CreatedBy;
                WorkOrderDetail.CreatedOn = updatedWorkOrderDetail.CreatedOn;
                WorkOrderDetail.WorkOrderDetailID = updatedWorkOrderDetail.WorkOrderDetailID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same instance the caller passed in, now carrying the three copied-back
            // values, rather than a new object.
            return WorkOrderDetail;
        }

        /// <summary>
        /// Create many WorkOrderDetail record against user request.
        /// </summary>
        /// <param name="WorkOrderDetail">WorkOrderDetailSO</param>
        /// <returns>WorkOrderDetailSO</returns>
        public List<ServiceObjects.WorkOrderDetailSO> InsertManyWorkOrderDetail(List<ServiceObjects.WorkOrderDetailSO> WorkOrderDetail)
        {
            List<ServiceObjects.WorkOrderDetailSO> objWorkOrderDetailSOList = new List<ServiceObjects.WorkOrderDetailSO>();
            try
            {
                // Every input is translated into this list before the single InsertMany call. A
                // null input list throws at the foreach before the controller is reached.
                List<BusinessEntities.WorkOrderDetail> workOrderDetailBEList = new List<BusinessEntities.WorkOrderDetail>();
                foreach (ServiceObjects.WorkOrderDetailSO _objWorkOrderDetailSO in WorkOrderDetail)
                {
                    BusinessEntities.WorkOrderDetail objWorkOrderDetailBE = new BusinessEntities.WorkOrderDetail();
                    TranslateWorkOrderDetailServiceObjectToBusinessEntity(_objWorkOrderDetailSO, ref objWorkOrderDetailBE);
                    workOrderDetailBEList.Add(objWorkOrderDetailBE);
                }
                // Unlike InsertWorkOrderDetail, this method translates the returned entities into
                // brand new objects. The caller's input objects are left unchanged, and the result
                // carries every mapped field of what the controller returned.
                List<BusinessEntities.WorkOrderDetail> updatedWorkOrderDetailBEList = new BusinessLogic.WorkOrderDetailDataController().InsertMany(workOrderDetailBEList);
                foreach (BusinessEntities.WorkOrderDetail objWorkOrderDetail in updatedWorkOrderDetailBEList)
                {
                    ServiceObjects.WorkOrderDetailSO objWorkOrderDetailSO = new ServiceObjects.WorkOrderDetailSO();
                    TranslateWorkOrderDetailBusinessEntityToServiceObject(objWorkOrderDetail, ref objWorkOrderDetailSO);
                    objWorkOrderDetailSOList.Add(objWorkOrderDetailSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objWorkOrderDetailSOList;
        }

        /// <summary>
        /// Update an existing WorkOrderDetail record against user request.
        /// </summary>
        /// <param name="WorkOrderDetail">WorkOrderDetailSO</param>
        public void UpdateWorkOrderDetail(ServiceObjects.WorkOrderDetailSO WorkOrderDetail)
        {
            try
            {
                // The whole object is translated, not only changed fields. Every mapped field is
                // handed to UpdateOne as it stands on the caller's object, including audit fields
                // such as LastUpdatedOn.
                BusinessEntities.WorkOrderDetail objWorkOrderDetail = new BusinessEntities.WorkOrderDetail();
                TranslateWorkOrderDetailServiceObjectToBusinessEntity(WorkOrderDetail, ref objWorkOrderDetail);
                new BusinessLogic.WorkOrderDetailDataController().UpdateOne(objWorkOrderDetail);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update many existing WorkOrderDetail record against user request.
        /// </summary>
        /// <param name="WorkOrderDetail">WorkOrderDetailSO</param>
        public void UpdateManyWorkOrderDetail(List<ServiceObjects.WorkOrderDetailSO> WorkOrderDetail)
        {
            try
            {
                // Each object is translated into a new entity so that the batch reaches the
                // controller in one UpdateMany call rather than one call per record.
                List<BusinessEntities.WorkOrderDetail> workOrderDetailBEList = new List<BusinessEntities.WorkOrderDetail>();
                foreach (ServiceObjects.WorkOrderDetailSO _objWorkOrderDetailSO in WorkOrderDetail)
                {
                    BusinessEntities.WorkOrderDetail objWorkOrderDetailBE = new BusinessEntities.WorkOrderDetail();
                    TranslateWorkOrderDetailServiceObjectToBusinessEntity(_objWorkOrderDetailSO, ref objWorkOrderDetailBE);
                    workOrderDetailBEList.Add(objWorkOrderDetailBE);
                }
                // The method returns nothing, so the caller receives no refreshed values after the
                // update.
                new BusinessLogic.WorkOrderDetailDataController().UpdateMany(workOrderDetailBEList);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the full object and passes it to DeleteOne; which of its fields identify the
        /// record to remove is left to the controller, and nothing is returned.
        /// </summary>
        public void DeleteWorkOrderDetail(ServiceObjects.WorkOrderDetailSO WorkOrderDetail)
        {
            try
            {
                BusinessEntities.WorkOrderDetail objWorkOrderDetailBE = new BusinessEntities.WorkOrderDetail();
                TranslateWorkOrderDetailServiceObjectToBusinessEntity(WorkOrderDetail, ref objWorkOrderDetailBE);
                new BusinessLogic.WorkOrderDetailDataController().DeleteOne(objWorkOrderDetailBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void DeleteManyWorkOrderDetail(List<ServiceObjects.WorkOrderDetailSO> WorkOrderDetail)
        {
            try
            {
                // Each object is translated into a new entity, and the whole batch goes to a
                // single DeleteMany call. A null list fails at the foreach before the controller
                // is reached.
                List<BusinessEntities.WorkOrderDetail> objWorkOrderDetailBEList = new List<BusinessEntities.WorkOrderDetail>();
                foreach (ServiceObjects.WorkOrderDetailSO _objWorkOrderDetailSO in WorkOrderDetail)
                {
                    BusinessEntities.WorkOrderDetail objWorkOrderDetailBE = new BusinessEntities.WorkOrderDetail();
                    TranslateWorkOrderDetailServiceObjectToBusinessEntity(_objWorkOrderDetailSO, ref objWorkOrderDetailBE);
                    objWorkOrderDetailBEList.Add(objWorkOrderDetailBE);
                }
                new BusinessLogic.WorkOrderDetailDataController().DeleteMany(objWorkOrderDetailBEList);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Get the records specified by the search parameter.required a search parameter.
        /// </summary>
        /// <param name="parameter">WCFSearchParameter</param>
        /// <returns>List<WorkOrderDetailSO></returns>
        public List<ServiceObjects.WorkOrderDetailSO> WorkOrderDetailSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.WorkOrderDetailSO> workOrderDetailSOList = new List<ServiceObjects.WorkOrderDetailSO>();
                // The search parameter is passed to the controller untranslated, unlike work order
                // detail objects, which are always converted before crossing the boundary.
                List<BusinessEntities.WorkOrderDetail> WCFList = new BusinessLogic.WorkOrderDetailDataController().Search(parameter);
                foreach (BusinessEntities.WorkOrderDetail _objWorkOrderDetailBE in WCFList)
                {
                    ServiceObjects.WorkOrderDetailSO workOrderDetailSO = new ServiceObjects.WorkOrderDetailSO();
                    TranslateWorkOrderDetailBusinessEntityToServiceObject(_objWorkOrderDetailBE, ref workOrderDetailSO);
                    workOrderDetailSOList.Add(workOrderDetailSO);
                }
                // Returning from inside the try means a list is returned only on success; on
                // failure the exception is logged and rethrown.
                return workOrderDetailSOList;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same sequence as InsertManyWorkOrderDetail: translate every input, make one
        /// controller call, then translate each returned entity into a new object. The batch is
        /// sent to the controller's ProcessManyWorkOrderDetailXML instead of InsertMany.
        /// </summary>
        public List<ServiceObjects.WorkOrderDetailSO> ProcessManyWorkOrderDetailXML(List<ServiceObjects.WorkOrderDetailSO> items)
        {
            List<ServiceObjects.WorkOrderDetailSO> objWorkOrderList = new List<ServiceObjects.WorkOrderDetailSO>();

            try
            {
                List<BusinessEntities.WorkOrderDetail> objWorkOrderBEList = new List<BusinessEntities.WorkOrderDetail>();
                foreach (ServiceObjects.WorkOrderDetailSO _objWorkOrderSO in items)
                {
                    BusinessEntities.WorkOrderDetail objWorkOrderBE = new BusinessEntities.WorkOrderDetail();
                    TranslateWorkOrderDetailServiceObjectToBusinessEntity(_objWorkOrderSO, ref objWorkOrderBE);
                    objWorkOrderBEList.Add(objWorkOrderBE);
                }

                // The controller's returned list, not the input list, drives the output below. Its
                // length and order follow that list, so one input does not necessarily map to the
                // same position in the result.
                List<BusinessEntities.WorkOrderDetail> updatedWorkOrderDetail = new BusinessLogic.WorkOrderDetailDataController().ProcessManyWorkOrderDetailXML(objWorkOrderBEList);

                foreach (BusinessEntities.WorkOrderDetail objWorkOrdeBE in updatedWorkOrderDetail)
                {

                    ServiceObjects.WorkOrderDetailSO objWorkOrderSO = new ServiceObjects.WorkOrderDetailSO();
                    TranslateWorkOrderDetailBusinessEntityToServiceObject(objWorkOrdeBE, ref objWorkOrderSO);
                    objWorkOrderList.Add(objWorkOrderSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objWorkOrderList;
        }
        /// <summary>
        /// Convert one Biz entity to the ervice object
        /// </summary>
        /// <param name="_objBE">WorkOrderDetail</param>
        /// <param name="_objSO">WorkOrderDetailSO</param>
        private void TranslateWorkOrderDetailBusinessEntityToServiceObject(BusinessEntities.WorkOrderDetail _objBE, ref ServiceObjects.WorkOrderDetailSO _objSO)
        {
            // Both objects must be non-null; otherwise the method returns without copying anything
            // and without signalling. Callers that pre-create an empty target can therefore return
            // it unfilled.
            if(_objBE != null && _objSO != null)
            {
       	        // All 35 fields are copied by plain assignment, in the same order as the reverse
       	        // translation below. A field added to either type must be added to both methods,
       	        // or it is silently dropped in one direction.
       	        _objSO.RCount = _objBE.RCount;
       	        _objSO.WorkOrderDetailID = _objBE.WorkOrderDetailID;
       	        _objSO.WorkOrderID = _objBE.WorkOrderID;
       	        _objSO.Cost = _objBE.Cost;
       	        _objSO.CurrencyID = _objBE.CurrencyID;
       	        _objSO.StatusID = _objBE.StatusID;
       	        _objSO.BelongsTo = _objBE.BelongsTo;
       	        _objSO.RecordID = _objBE.RecordID;
       	        _objSO.Description = _objBE.Description;
       	        // Audit values such as CreatedOn and CreatedBy come straight from the entity; this
       	        // is the only place the get, search and batch methods obtain them.
       	        _objSO.CreatedOn = _objBE.CreatedOn;
       	        _objSO.CreatedBy = _objBE.CreatedBy;
       	        _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
       	        _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
       	        _objSO.PerformedBy = _objBE.PerformedBy;
       	        _objSO.PerformedOn = _objBE.PerformedOn;
       	        _objSO.Active = _objBE.Active;
       	        _objSO.Flags = _objBE.Flags;
       	        _objSO.PONumber = _objBE.PONumber;
       	        _objSO.PartID = _objBE.PartID;
       	        _objSO.CancelledOn = _objBE.CancelledOn;
       	        _objSO.CancelledBy = _objBE.CancelledBy;
       	        _objSO.ReceivedBy = _objBE.ReceivedBy;
       	        _objSO.ReceivedOn = _objBE.ReceivedOn;
       	        _objSO.Type = _objBE.Type;
       	        _objSO.POAmount = _objBE.POAmount;
       	        _objSO.POType = _objBE.POType;
       	        _objSO.AffectedMethods = _objBE.AffectedMethods;
       	        _objSO.TaskToPerform = _objBE.TaskToPerform;
       	        _objSO.AssignedTo = _objBE.AssignedTo;
       	        _objSO.AssignedBy = _objBE.AssignedBy;
       	        _objSO.AssignedOn = _objBE.AssignedOn;
       	        _objSO.Problem = _objBE.Problem;
       	        _objSO.Action = _objBE.Action;
       	        _objSO.TaskCategory = _objBE.TaskCategory;
       	        _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Convert one service object to the Biz entity
        /// </summary>
        /// <param name="_objSO">WorkOrderDetailSO</param>
        /// <param name="_objBE">WorkOrderDetail</param>
        private void TranslateWorkOrderDetailServiceObjectToBusinessEntity(ServiceObjects.WorkOrderDetailSO _objSO, ref BusinessEntities.WorkOrderDetail _objBE)
        {
            // Same guard as the reverse translation. The ref parameter is never reassigned; only
            // its members are set, so the caller's variable keeps pointing at the object it
            // created.
            if(_objBE != null && _objSO != null)
            {
       	        // Identifier and audit fields, including WorkOrderDetailID, CreatedOn, CreatedBy,
       	        // LastUpdatedOn and LastUpdatedBy, are copied as given. This method performs no
       	        // validation or defaulting on them.
       	        _objBE.RCount = _objSO.RCount;
       	        _objBE.WorkOrderDetailID = _objSO.WorkOrderDetailID;
       	        _objBE.WorkOrderID = _objSO.WorkOrderID;
       	        _objBE.Cost = _objSO.Cost;
       	        _objBE.CurrencyID = _objSO.CurrencyID;
       	        _objBE.StatusID = _objSO.StatusID;
       	        _objBE.BelongsTo = _objSO.BelongsTo;
       	        _objBE.RecordID = _objSO.RecordID;
       	        _objBE.Description = _objSO.Description;
       	        _objBE.CreatedOn = _objSO.CreatedOn;
       	        _objBE.CreatedBy = _objSO.CreatedBy;
       	        _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
       	        _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
       	        _objBE.PerformedBy = _objSO.PerformedBy;
       	        _objBE.PerformedOn = _objSO.PerformedOn;
       	        // Active and Flags are copied unchanged, so whatever the client sends for them
       	        // reaches every insert, update and delete call.
       	        _objBE.Active = _objSO.Active;
       	        _objBE.Flags = _objSO.Flags;
       	        _objBE.PONumber = _objSO.PONumber;
       	        _objBE.PartID = _objSO.PartID;
       	        _objBE.CancelledOn = _objSO.CancelledOn;
       	        _objBE.CancelledBy = _objSO.CancelledBy;
       	        _objBE.ReceivedBy = _objSO.ReceivedBy;
       	        _objBE.ReceivedOn = _objSO.ReceivedOn;
       	        _objBE.Type = _objSO.Type;
       	        _objBE.POAmount = _objSO.POAmount;
       	        _objBE.POType = _objSO.POType;
       	        _objBE.AffectedMethods = _objSO.AffectedMethods;
       	        _objBE.TaskToPerform = _objSO.TaskToPerform;
       	        _objBE.AssignedTo = _objSO.AssignedTo;
       	        _objBE.AssignedBy = _objSO.AssignedBy;
       	        _objBE.AssignedOn = _objSO.AssignedOn;
       	        _objBE.Problem = _objSO.Problem;
       	        _objBE.Action = _objSO.Action;
       	        _objBE.TaskCategory = _objSO.TaskCategory;
       	        _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
