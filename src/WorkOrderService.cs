/*
 * Gives service callers reads, writes, searches and a batch XML process for work orders by
 * converting between the service-object shape (WorkOrderSO) and the data-layer entity (WorkOrder)
 * around a WorkOrderDataController call. Every public method takes the same path: turn incoming
 * service objects into entities with TranslateWorkOrderServiceObjectToBusinessEntity, pass them to
 * a new controller, then turn any returned entities back with
 * TranslateWorkOrderBusinessEntityToServiceObject. The class has no fields, so its calls share no
 * state here and can come in any order. Every method logs any exception through BVLogger and then
 * rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Instances carry nothing between calls, so within this class one shared instance and many
    /// short-lived ones behave the same.
    /// </summary>
    public class WorkOrderService
    {
        /// <summary>
        /// The result is never null: if GetOne yields null, the translator's null guard skips the
        /// copy and the caller gets a default-valued object, so callers cannot test for null to
        /// find a missing row.
        /// </summary>
        public WorkOrderSO GetWorkOrderByWorkOrderID(int id)
        {
            // Created before the try so the translator has a target to fill and so the object is
            // still in scope for the return after the try.
            WorkOrderSO WorkOrder_SO = new WorkOrderSO();
            try
            {
                WorkOrder beWorkOrder = new WorkOrderDataController().GetOne(id);

                TranslateWorkOrderBusinessEntityToServiceObject(beWorkOrder, ref WorkOrder_SO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact after
                // logging, so callers still see the failure; the log text is identical in every
                // method, so the stack trace is what tells the call sites apart.
                throw;
            }
            return WorkOrder_SO;
        }

        /// <summary>
        /// Result order and count follow whatever sequence GetMany yields, not the id list itself;
        /// a null entry in that sequence becomes a default-valued WorkOrderSO because the
        /// translator skips the copy.
        /// </summary>
        public List<WorkOrderSO> GetManyWorkOrder(List<int> id)
        {
            List<WorkOrderSO> lstSOWorkOrder = new List<WorkOrderSO>();
            try
            {
                foreach (WorkOrder beWorkOrder in new WorkOrderDataController().GetMany(id))
                {
                    // A new service object for each entity keeps the list entries independent;
                    // reusing one instance would leave every entry pointing at the last row
                    // copied.
                    WorkOrderSO soWorkOrder = new WorkOrderSO();
                    TranslateWorkOrderBusinessEntityToServiceObject(beWorkOrder, ref soWorkOrder);

                    lstSOWorkOrder.Add(soWorkOrder);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSOWorkOrder;
        }

        /// <summary>
        /// Same conversion loop as GetManyWorkOrder, over the controller's full set; the whole
        /// result is built into a list before returning, so every row is held in memory at once.
        /// </summary>
        public List<WorkOrderSO> GetAllWorkOrder()
        {
            List<WorkOrderSO> lstSOWorkOrder = new List<WorkOrderSO>();
            try
            {
                foreach (WorkOrder beWorkOrder in new WorkOrderDataController().GetAll())
                {
                    WorkOrderSO soWorkOrder = new WorkOrderSO();
                    TranslateWorkOrderBusinessEntityToServiceObject(beWorkOrder, ref soWorkOrder);

                    lstSOWorkOrder.Add(soWorkOrder);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSOWorkOrder;
        }

        /// <summary>
        /// Changes and returns the caller's own object rather than a new one; only the three fields
        /// copied back below show what the data layer produced.
        /// </summary>
        public WorkOrderSO InsertWorkOrder(WorkOrderSO WorkOrder)
        {
            try
            {
                WorkOrder beWorkOrder = new WorkOrder();
                TranslateWorkOrderServiceObjectToBusinessEntity(WorkOrder, ref beWorkOrder);

                // The controller's returned entity replaces the local one, so the values copied
                // back come from what InsertOne returned.
                beWorkOrder = new WorkOrderDataController().InsertOne(beWorkOrder);

                // Example: a caller sends WorkOrderID 0; if InsertOne returns an entity with
                // WorkOrderID 42, the caller's object now reads 42 with the returned CreatedBy and
                // CreatedOn, while fields such as Description or LastUpdatedOn keep what the
                // caller sent.
                WorkOrder.CreatedBy = beWorkOrder.CreatedBy;
                WorkOrder.CreatedOn = beWorkOrder.CreatedOn;
                WorkOrder.WorkOrderID = beWorkOrder.WorkOrderID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WorkOrder;

        }

        /// <summary>
        /// Unlike InsertWorkOrder, this returns new service objects built from the controller's
        /// returned entities, not the caller's list, so callers must read the returned list to see
        /// assigned values. The whole batch is translated before the single InsertMany call, so if
        /// building the list fails, InsertMany is never called.
        /// </summary>
        public List<WorkOrderSO> InsertManyWorkOrder(List<WorkOrderSO> WorkOrder)
        {
            List<WorkOrderSO> lstSOWorkOrder = new List<WorkOrderSO>();
            try
            {
                List<WorkOrder> lstBEWorkOrder = new List<WorkOrder>();
                foreach (WorkOrderSO item in WorkOrder)
                {
                    // A null item in the input is not rejected: the translator skips it and a
                    // default-valued entity goes into the batch in its place.
                    WorkOrder beWorkOrder = new WorkOrder();
                    TranslateWorkOrderServiceObjectToBusinessEntity(item, ref beWorkOrder);

                    lstBEWorkOrder.Add(beWorkOrder);
                }

                foreach (WorkOrder beWorkOrder in new WorkOrderDataController().InsertMany(lstBEWorkOrder))
                {
                    WorkOrderSO soWorkOrder = new WorkOrderSO();
                    TranslateWorkOrderBusinessEntityToServiceObject(beWorkOrder, ref soWorkOrder);

                    lstSOWorkOrder.Add(soWorkOrder);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSOWorkOrder;
        }

        /// <summary>
        /// Sends every mapped field, including CreatedOn and CreatedBy, so the entity mirrors the
        /// caller's whole object rather than only changed fields; nothing is returned, so values
        /// the data layer sets are not visible to the caller.
        /// </summary>
        public void UpdateWorkOrder(WorkOrderSO WorkOrder)
        {
            try
            {
                WorkOrder beWorkOrder = new WorkOrder();
                TranslateWorkOrderServiceObjectToBusinessEntity(WorkOrder, ref beWorkOrder);

                new WorkOrderDataController().UpdateOne(beWorkOrder);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the full entity list first, then makes one UpdateMany call; a null list throws at
        /// the foreach, and that exception is logged and rethrown like any other.
        /// </summary>
        public void UpdateManyWorkOrder(List<WorkOrderSO> WorkOrder)
        {
            try
            {
                List<WorkOrder> lstBEWorkOrder = new List<WorkOrder>();
                foreach (WorkOrderSO item in WorkOrder)
                {
                    WorkOrder beWorkOrder = new WorkOrder();
                    TranslateWorkOrderServiceObjectToBusinessEntity(item, ref beWorkOrder);

                    lstBEWorkOrder.Add(beWorkOrder);
                }
                new WorkOrderDataController().UpdateMany(lstBEWorkOrder);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole service object is translated even though only the entity reaches DeleteOne;
        /// this method does not choose which fields identify the row, the controller does.
        /// </summary>
        public void DeleteWorkOrder(WorkOrderSO WorkOrder)
        {
            try
            {
                WorkOrder beWorkOrder = new WorkOrder();
                TranslateWorkOrderServiceObjectToBusinessEntity(WorkOrder, ref beWorkOrder);

                new WorkOrderDataController().DeleteOne(beWorkOrder);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same build-then-call pattern as UpdateManyWorkOrder, with DeleteMany as the single
        /// data-layer call.
        /// </summary>
        public void DeleteManyWorkOrder(List<WorkOrderSO> WorkOrder)
        {
            try
            {
                List<WorkOrder> lstBEWorkOrder = new List<WorkOrder>();

                foreach (WorkOrderSO item in WorkOrder)
                {
                    WorkOrder beWorkOrder = new WorkOrder();
                    TranslateWorkOrderServiceObjectToBusinessEntity(item, ref beWorkOrder);

                    lstBEWorkOrder.Add(beWorkOrder);
                }
                new WorkOrderDataController().DeleteMany(lstBEWorkOrder);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter goes straight to the controller with no checks here; the list is
        /// declared and returned inside the try, so a failure always ends in a rethrow and never in
        /// a partial result.
        /// </summary>
        public List<WorkOrderSO> WorkOrderSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<WorkOrderSO> lstWorkOrderSO = new List<WorkOrderSO>();

                foreach (BraveNor.LIMS.DAL.BusinessEntities.WorkOrder beWorkOrder in new WorkOrderDataController().Search(parameter))
                {
                    WorkOrderSO soWorkOrder = new WorkOrderSO();

                    TranslateWorkOrderBusinessEntityToServiceObject(beWorkOrder, ref soWorkOrder);

                    lstWorkOrderSO.Add(soWorkOrder);
                }

                return lstWorkOrderSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }  

        /// <summary>
        /// Sends a batch through the controller's ProcessManyWorkOrderXML: all items are translated
        /// to entities first, and the returned list is then built from the controller's output
        /// entities, not from the inputs.
        /// </summary>
        public List<WorkOrderSO> ProcessManyWorkOrderXML(List<WorkOrderSO> items)
        {
            List<WorkOrderSO> WOSO = new List<WorkOrderSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.WorkOrder> WOBE = new List<WorkOrder>();

                foreach (WorkOrderSO item in items)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.WorkOrder WO = new WorkOrder();
                    TranslateWorkOrderServiceObjectToBusinessEntity(item, ref WO);

                    WOBE.Add(WO);
                }

                foreach (BraveNor.LIMS.DAL.BusinessEntities.WorkOrder WO in new WorkOrderDataController().ProcessManyWorkOrderXML(WOBE))
                {
                    WorkOrderSO soWO = new WorkOrderSO();
                    TranslateWorkOrderBusinessEntityToServiceObject(WO, ref soWO);

                    WOSO.Add(soWO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkOrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WOSO;
        }
        /// <summary>
        /// Copies all 17 properties from entity to service object one by one; a property added to
        /// both types must be added here and in the reverse translator, or its value is lost at
        /// this boundary. Does nothing when either argument is null, which is why callers get
        /// default-valued objects for null entities.
        /// </summary>
        private void TranslateWorkOrderBusinessEntityToServiceObject(WorkOrder _objBE, ref WorkOrderSO _objSO)
        {

            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkOrderID = _objBE.WorkOrderID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.IsScheduled = _objBE.IsScheduled;
                _objSO.Description = _objBE.Description;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CompletedBy = _objBE.CompletedBy;
                _objSO.CompletedOn = _objBE.CompletedOn;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Reverse of the translator above over the same 17 properties, including WorkOrderID and
        /// the created and updated audit fields, so whatever the caller put there reaches the data
        /// layer unchanged; a null service object leaves the target entity at its defaults.
        /// </summary>
        private void TranslateWorkOrderServiceObjectToBusinessEntity(WorkOrderSO _objSO, ref WorkOrder _objBE)
        {

            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkOrderID = _objSO.WorkOrderID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.IsScheduled = _objSO.IsScheduled;
                _objBE.Description = _objSO.Description;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CompletedBy = _objSO.CompletedBy;
                _objBE.CompletedOn = _objSO.CompletedOn;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
