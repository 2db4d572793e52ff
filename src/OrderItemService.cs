/*
 * Exposes order item records to callers as OrderItemSO service objects, converting them to and
 * from the data layer's OrderItem business entities around calls to OrderItemDataController. Each
 * public method follows the same path: translate any incoming service objects into new business
 * entities, create a fresh data controller for that call, invoke the matching controller
 * operation, and translate any returned entities back into new service objects. No state is kept
 * between calls, since each method builds its own controller and lists. Any exception is logged
 * through BVLogger and rethrown with a bare throw, so callers still receive the original exception
 * and stack trace.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// This file provides all the service for the OBLAVAN Service Library project.
    /// </summary>
    public class OrderItemService
    {
        #region Services

        /// <summary>
        /// Gets the One entity from given id.
        /// </summary>
        /// <param name="id">Id for which entity is fetched.</param>
        /// <returns>OrderItem Service Object.</returns>
        public BraveNor.LIMS.ServiceObjects.OrderItemSO GetOrderItemByOrderItemID(int id)
        {
            // The result object is created before the lookup. If GetOne returns null, the
            // translator leaves this object untouched, and the caller receives a default-valued
            // OrderItemSO rather than null.
            BraveNor.LIMS.ServiceObjects.OrderItemSO soOrderItem = new BraveNor.LIMS.ServiceObjects.OrderItemSO();
            try
            {
                // A new data controller is created on every call, and the class has no fields, so
                // instances of this service carry nothing from one call to the next.
                BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController();
                BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem = dcController.GetOne(id);
                // The translator never reassigns its ref parameter. It fills the existing
                // soOrderItem instance in place, which is why this same variable is returned
                // below.
                TranslateOrderItemBusinessEntityToServiceObject(beOrderItem, ref soOrderItem);

            }
            catch (Exception ex)
            {
                // Logging happens before the bare throw. A failure in the controller or in the
                // translation is recorded here and then propagated with its original stack trace,
                // so the return below is reached only on success.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return soOrderItem;
        }


        /// <summary>
        /// Gets all the entities 
        /// </summary>
        /// <param name="id">list of OrderItemId to fetch the entities</param>
        /// <returns>return list of OrderItem Service Object</returns>
        public List<BraveNor.LIMS.ServiceObjects.OrderItemSO> GetManyOrderItem(List<int> id)
        {
            // The result list starts empty, so if the controller returns no entities the caller
            // gets an empty list, not null.
            List<BraveNor.LIMS.ServiceObjects.OrderItemSO> soList = new List<BraveNor.LIMS.ServiceObjects.OrderItemSO>();

            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController();
                // The id list is handed to the controller unchanged. The controller decides which
                // ids come back, in what order, and what happens to unknown or repeated ids. This
                // method only mirrors its result one entity to one service object.
                List<BraveNor.LIMS.DAL.BusinessEntities.OrderItem> beList = dcController.GetMany(id);

                // If GetMany returns null, this foreach throws a NullReferenceException, which the
                // catch below logs and rethrows.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem in beList)
                {
                    // Each entity gets its own new service object. Reusing one instance here would
                    // make every list entry refer to the same object, holding only the last
                    // entity's values.
                    BraveNor.LIMS.ServiceObjects.OrderItemSO soOrderItem = new BraveNor.LIMS.ServiceObjects.OrderItemSO();
                    TranslateOrderItemBusinessEntityToServiceObject(beOrderItem, ref soOrderItem);
                    soList.Add(soOrderItem);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return soList;
        }



        /// <summary>
        /// Gets all the entities.
        /// </summary>
        /// <returns>List of OrderItem Service Object.</returns>
        public List<BraveNor.LIMS.ServiceObjects.OrderItemSO> GetAllOrderItem()
        {
            List<BraveNor.LIMS.ServiceObjects.OrderItemSO> soList = new List<BraveNor.LIMS.ServiceObjects.OrderItemSO>();

            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController();
                // This is the same translation loop as GetManyOrderItem, but it runs over every
                // record the controller's GetAll returns, and the whole result is held in memory
                // as one list before it is returned.
                List<BraveNor.LIMS.DAL.BusinessEntities.OrderItem> beList = dcController.GetAll();

                foreach (BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem in beList)
                {
                    BraveNor.LIMS.ServiceObjects.OrderItemSO soOrderItem = new BraveNor.LIMS.ServiceObjects.OrderItemSO();
                    TranslateOrderItemBusinessEntityToServiceObject(beOrderItem, ref soOrderItem);
                    soList.Add(soOrderItem);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns an empty list when the controller yields no records.
            return soList;
        }
        /// <summary>
        /// Insert the given entity.
        /// </summary>
        /// <param name="OrderItem">OrderItem Service Object.</param>
        /// <returns>Inserted OrderItem Service Object.</returns>
        public BraveNor.LIMS.ServiceObjects.OrderItemSO InsertOrderItem(BraveNor.LIMS.ServiceObjects.OrderItemSO OrderItem)
        {
            try
            {
                // The incoming service object is copied into a new business entity, including
                // whatever OrderItemID, CreatedBy and CreatedOn the caller set. How InsertOne
                // treats those values is decided by the controller.
                BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem = new BraveNor.LIMS.DAL.BusinessEntities.OrderItem();
                TranslateOrderItemServiceObjectToBusinessEntity(OrderItem, ref beOrderItem);

                BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController();
                BraveNor.LIMS.DAL.BusinessEntities.OrderItem returnObj = dcController.InsertOne(beOrderItem);
                // Only three values are copied back from the entity InsertOne returns: CreatedBy,
                // CreatedOn and OrderItemID. Any other value the controller changes during the
                // insert does not reach the returned object.
                OrderItem.CreatedBy = returnObj.CreatedBy;
                OrderItem.CreatedOn = returnObj.CreatedOn;
                OrderItem.OrderItemID = returnObj.OrderItemID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same instance the caller passed in, updated in place, so the caller's
            // own reference also sees the new values. For example, an OrderItemSO passed with
            // OrderItemID 0 comes back as that same object, with OrderItemID set to whatever
            // InsertOne returned.
            return OrderItem;
        }
        /// <summary>
        /// Insert the list of OrderItem entity.
        /// </summary>
        /// <param name="OrderItem">List OrderItem Service Object.</param>
        /// <returns>List of inserted OrderItem Service Object.</returns>
        public List<BraveNor.LIMS.ServiceObjects.OrderItemSO> InsertManyOrderItem(List<BraveNor.LIMS.ServiceObjects.OrderItemSO> OrderItem)
        {
            // Unlike InsertOrderItem, this method returns new service objects built from the
            // controller's returned entities. The caller's input objects are left unchanged, and
            // every field in the result comes from the controller's result.
            List<BraveNor.LIMS.ServiceObjects.OrderItemSO> soList = new List<BraveNor.LIMS.ServiceObjects.OrderItemSO>();

            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.OrderItem> beList = new List<BraveNor.LIMS.DAL.BusinessEntities.OrderItem>();
                // A null input list makes this foreach throw inside the try, so it is logged and
                // rethrown, while an empty list sends an empty entity list to InsertMany. A null
                // element is not rejected: the translator skips copying, so it becomes a
                // default-valued entity in beList.
                foreach (BraveNor.LIMS.ServiceObjects.OrderItemSO soOrderItem in OrderItem)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem = new BraveNor.LIMS.DAL.BusinessEntities.OrderItem();
                    TranslateOrderItemServiceObjectToBusinessEntity(soOrderItem, ref beOrderItem);
                    beList.Add(beOrderItem);
                }

                BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController();
                // Every entity is translated before this single InsertMany call, so a translation
                // failure stops the method before anything reaches the controller.
                List<BraveNor.LIMS.DAL.BusinessEntities.OrderItem> returnList = dcController.InsertMany(beList);

                // Results are mapped in the order the controller returns them, and nothing here
                // pairs them with the input objects. A caller that needs that pairing has to do it
                // by the returned fields, such as OrderItemID.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem in returnList)
                {
                    BraveNor.LIMS.ServiceObjects.OrderItemSO soOrderItem = new BraveNor.LIMS.ServiceObjects.OrderItemSO();
                    TranslateOrderItemBusinessEntityToServiceObject(beOrderItem, ref soOrderItem);
                    soList.Add(soOrderItem);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return soList;
        }
        /// <summary>
        /// Updates the entity.
        /// </summary>
        /// <param name="OrderItem">OrderItem Service Object.</param>
        public void UpdateOrderItem(BraveNor.LIMS.ServiceObjects.OrderItemSO OrderItem)
        {
            try
            {
                // Every translated field, including CreatedBy, CreatedOn, LastUpdatedBy and
                // LastUpdatedOn, goes to UpdateOne exactly as the caller supplied it. Nothing is
                // stamped or defaulted at this layer.
                BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem = new BraveNor.LIMS.DAL.BusinessEntities.OrderItem();
                TranslateOrderItemServiceObjectToBusinessEntity(OrderItem, ref beOrderItem);

                BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController();
                // Nothing is returned and the caller's object is not modified. Any values the
                // controller sets during the update are not visible to the caller unless the
                // record is read again.
                dcController.UpdateOne(beOrderItem);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Updates list of entity.
        /// </summary>
        /// <param name="OrderItem">List of OrderItem Service Object.</param>
        public void UpdateManyOrderItem(List<BraveNor.LIMS.ServiceObjects.OrderItemSO> OrderItem)
        {
            try
            {
                // A null list throws inside the try and is logged and rethrown. A null element
                // becomes a default-valued entity, because the translator skips a null source.
                List<BraveNor.LIMS.DAL.BusinessEntities.OrderItem> beList = new List<BraveNor.LIMS.DAL.BusinessEntities.OrderItem>();
                foreach (BraveNor.LIMS.ServiceObjects.OrderItemSO soOrderItem in OrderItem)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem = new BraveNor.LIMS.DAL.BusinessEntities.OrderItem();
                    TranslateOrderItemServiceObjectToBusinessEntity(soOrderItem, ref beOrderItem);
                    beList.Add(beOrderItem);
                }

                BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController();
                // The whole list is translated first and then sent in one UpdateMany call, so the
                // controller receives either every entity or none of them.
                dcController.UpdateMany(beList);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes the given entity.
        /// </summary>
        /// <param name="OrderItem">OrderItem Service Object</param>
        public void DeleteOrderItem(BraveNor.LIMS.ServiceObjects.OrderItemSO OrderItem)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem = new BraveNor.LIMS.DAL.BusinessEntities.OrderItem();
                // The full service object is translated and handed to DeleteOne. Which of its
                // fields identify the record to remove is decided by the controller.
                TranslateOrderItemServiceObjectToBusinessEntity(OrderItem, ref beOrderItem);

                BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController();
                dcController.DeleteOne(beOrderItem);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes the list of given entity.
        /// </summary>
        /// <param name="OrderItem">List of OrderItem Service Object.</param>
        public void DeleteManyOrderItem(List<BraveNor.LIMS.ServiceObjects.OrderItemSO> OrderItem)
        {
            try
            {
                // Follows the same pattern as UpdateManyOrderItem: a null list throws and is
                // logged, and a null element becomes a default-valued entity.
                List<BraveNor.LIMS.DAL.BusinessEntities.OrderItem> beList = new List<BraveNor.LIMS.DAL.BusinessEntities.OrderItem>();
                foreach (BraveNor.LIMS.ServiceObjects.OrderItemSO soOrderItem in OrderItem)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem = new BraveNor.LIMS.DAL.BusinessEntities.OrderItem();
                    TranslateOrderItemServiceObjectToBusinessEntity(soOrderItem, ref beOrderItem);
                    beList.Add(beOrderItem);
                }

                BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController();
                // Every translated entity is passed in one DeleteMany call once translation of the
                // whole list has succeeded.
                dcController.DeleteMany(beList);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Searches OrderItem records matching the given parameter.
        /// </summary>
        /// <param name="parameter">Search parameter.</param>
        /// <returns>List of OrderItem Service Object</returns>
        public List<BraveNor.LIMS.ServiceObjects.OrderItemSO> OrderItemSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                // The list is built and returned inside the try, so no return follows the catch:
                // each path either returns this list or rethrows.
                List<BraveNor.LIMS.ServiceObjects.OrderItemSO> soReturnList = new List<BraveNor.LIMS.ServiceObjects.OrderItemSO>();

                BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController();
                // The WCFSearchParameter passes through untouched. Any filtering, ordering or
                // paging is done by the controller's Search, and this method only translates
                // whatever comes back.
                List<BraveNor.LIMS.DAL.BusinessEntities.OrderItem> beList = dcController.Search(parameter);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem in beList)
                {
                    BraveNor.LIMS.ServiceObjects.OrderItemSO soOrderItem = new BraveNor.LIMS.ServiceObjects.OrderItemSO();
                    TranslateOrderItemBusinessEntityToServiceObject(beOrderItem, ref soOrderItem);
                    soReturnList.Add(soOrderItem);
                }
                return soReturnList;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// Processes a list of OrderItem from SOs to BEs and returns the processed items as SOs.
        /// </summary>
        /// <param name="items">List of OrderItem Service Object.</param>
        /// <returns>List of processed OrderItem Service Object.</returns>
        public List<BraveNor.LIMS.ServiceObjects.OrderItemSO> ProcessManyOrderItemXML(List<BraveNor.LIMS.ServiceObjects.OrderItemSO> items)
        {
            // Follows the translate, call, translate-back sequence of InsertManyOrderItem, but
            // calls the controller's ProcessManyOrderItemXML. The results are new service objects,
            // and this method leaves the input objects unchanged.
            List<BraveNor.LIMS.ServiceObjects.OrderItemSO> soList = new List<BraveNor.LIMS.ServiceObjects.OrderItemSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.OrderItem> beList = new List<BraveNor.LIMS.DAL.BusinessEntities.OrderItem>();
                foreach (BraveNor.LIMS.ServiceObjects.OrderItemSO objItemSO in items)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem = new BraveNor.LIMS.DAL.BusinessEntities.OrderItem();
                    TranslateOrderItemServiceObjectToBusinessEntity(objItemSO, ref beOrderItem);
                    beList.Add(beOrderItem);
                }

                // The controller is created inline for this one call, and its returned list is
                // iterated directly. A null return would therefore throw inside the try and be
                // logged and rethrown.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.OrderItem beOrderItem in new BraveNor.LIMS.DAL.BusinessLogic.OrderItemDataController().ProcessManyOrderItemXML(beList))
                {
                    BraveNor.LIMS.ServiceObjects.OrderItemSO soOrderItem = new BraveNor.LIMS.ServiceObjects.OrderItemSO();
                    TranslateOrderItemBusinessEntityToServiceObject(beOrderItem, ref soOrderItem);
                    soList.Add(soOrderItem);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // An empty list is returned if the controller yields no entities.
            return soList;
        }
        /// <summary>
        /// Copies 25 properties from a business entity onto an existing service object, and does
        /// nothing, without throwing, when either argument is null. The ref parameter is never
        /// reassigned, so the caller's object is changed in place. The same 25 properties are
        /// copied in the opposite direction below, so a property added to both types must be added
        /// to both methods, or it will be lost silently in one direction.
        /// </summary>
        private void TranslateOrderItemBusinessEntityToServiceObject(DAL.BusinessEntities.OrderItem _objBE, ref ServiceObjects.OrderItemSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount is carried across like every other field. It is not computed or checked
                // at this layer.
                _objSO.RCount = _objBE.RCount;
                _objSO.OrderItemID = _objBE.OrderItemID;
                _objSO.ItemID = _objBE.ItemID;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.InvoiceNumber = _objBE.InvoiceNumber;
                _objSO.SalesTax = _objBE.SalesTax;
                _objSO.ItemCost = _objBE.ItemCost;
                _objSO.ActualCost = _objBE.ActualCost;
                _objSO.ReceivedQty = _objBE.ReceivedQty;
                _objSO.ReceivedOn = _objBE.ReceivedOn;
                _objSO.ReceivedBy = _objBE.ReceivedBy;
                _objSO.OrderQty = _objBE.OrderQty;
                _objSO.Status = _objBE.Status;
                _objSO.PartNumber = _objBE.PartNumber;
                _objSO.LotNumber = _objBE.LotNumber;
                _objSO.SerialNumber = _objBE.SerialNumber;
                _objSO.ExpirationDate = _objBE.ExpirationDate;
                _objSO.InventoryID = _objBE.InventoryID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.OrderID = _objBE.OrderID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// The reverse of the method above: it fills an existing entity from a service object,
        /// using the same 25 properties. Because each caller passes a newly constructed entity, a
        /// null service object leaves that entity with only its type's default values, and it is
        /// still sent to the controller.
        /// </summary>
        private void TranslateOrderItemServiceObjectToBusinessEntity(ServiceObjects.OrderItemSO _objSO, ref DAL.BusinessEntities.OrderItem _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                // OrderItemID is copied from the caller even on insert, so whatever value the
                // caller left there reaches InsertOne. The ID assigned on insert comes back only
                // through the entity that InsertOne returns.
                _objBE.OrderItemID = _objSO.OrderItemID;
                _objBE.ItemID = _objSO.ItemID;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.InvoiceNumber = _objSO.InvoiceNumber;
                _objBE.SalesTax = _objSO.SalesTax;
                _objBE.ItemCost = _objSO.ItemCost;
                _objBE.ActualCost = _objSO.ActualCost;
                _objBE.ReceivedQty = _objSO.ReceivedQty;
                _objBE.ReceivedOn = _objSO.ReceivedOn;
                _objBE.ReceivedBy = _objSO.ReceivedBy;
                _objBE.OrderQty = _objSO.OrderQty;
                _objBE.Status = _objSO.Status;
                _objBE.PartNumber = _objSO.PartNumber;
                _objBE.LotNumber = _objSO.LotNumber;
                _objBE.SerialNumber = _objSO.SerialNumber;
                _objBE.ExpirationDate = _objSO.ExpirationDate;
                _objBE.InventoryID = _objSO.InventoryID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.OrderID = _objSO.OrderID;
                _objBE.ActionRequired = _objSO.ActionRequired;

            }
        }



        #endregion
    }
}
