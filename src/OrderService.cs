/*
 * Exposes order records to callers as OrderSO service objects by mapping them to and from the data
 * layer's Order business entities around calls to OrderDataController. A request flows one way:
 * incoming service objects are copied into new entities, a controller created for that call runs
 * the operation, and returned entities are copied into new service objects. Two private
 * translators hold the only field mapping, 19 properties in each direction, and each public method
 * relies on them. Failures are logged through BVLogger and rethrown unchanged, and the class keeps
 * no state.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// This file provides all the service for the OBLAVAN Service Library project.
    /// </summary>
    public class OrderService
    {
        #region Services

        /// <summary>
        /// Gets the One entity from given id.
        /// </summary>
        /// <param name="id">Id for which entity is fetched.</param>
        /// <returns>Order Service Object.</returns>
        public BraveNor.LIMS.ServiceObjects.OrderSO GetOrderByOrderID(int id)
        {
            // Created up front so that, if GetOne returns null, the translator's null check leaves
            // this object as it is, and the caller gets a default-valued OrderSO instead of null.
            BraveNor.LIMS.ServiceObjects.OrderSO soOrder = new BraveNor.LIMS.ServiceObjects.OrderSO();
            try
            {
                // Every method creates its own OrderDataController, so no controller is shared
                // between calls or between methods.
                BraveNor.LIMS.DAL.BusinessLogic.OrderDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderDataController();
                BraveNor.LIMS.DAL.BusinessEntities.Order beOrder = dcController.GetOne(id);
                // Passing soOrder by ref does not replace it. The translator writes into the
                // existing instance, which is then returned after the try.
                TranslateOrderBusinessEntityToServiceObject(beOrder, ref soOrder);

            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception after logging, keeping its type
                // and stack trace for the caller.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return soOrder;
        }


        /// <summary>
        /// Gets all the entities 
        /// </summary>
        /// <param name="id">list of OrderId to fetch the entities</param>
        /// <returns>return list of Order Service Object</returns>
        public List<BraveNor.LIMS.ServiceObjects.OrderSO> GetManyOrder(List<int> id)
        {
            // Starts empty, so an empty result from the controller reaches the caller as an empty
            // list.
            List<BraveNor.LIMS.ServiceObjects.OrderSO> soList = new List<BraveNor.LIMS.ServiceObjects.OrderSO>();

            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.OrderDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderDataController();
                // Which ids come back, and in what order, is decided by the controller's GetMany.
                // This method maps its result one entity to one service object.
                List<BraveNor.LIMS.DAL.BusinessEntities.Order> beList = dcController.GetMany(id);

                // A null result from GetMany makes this foreach throw, and the catch logs and
                // rethrows that exception.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.Order beOrder in beList)
                {
                    // A new OrderSO for each entity keeps the list entries independent of one
                    // another.
                    BraveNor.LIMS.ServiceObjects.OrderSO soOrder = new BraveNor.LIMS.ServiceObjects.OrderSO();
                    TranslateOrderBusinessEntityToServiceObject(beOrder, ref soOrder);
                    soList.Add(soOrder);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return soList;
        }



        /// <summary>
        /// Gets all the entities.
        /// </summary>
        /// <returns>List of Order Service Object.</returns>
        public List<BraveNor.LIMS.ServiceObjects.OrderSO> GetAllOrder()
        {
            List<BraveNor.LIMS.ServiceObjects.OrderSO> soList = new List<BraveNor.LIMS.ServiceObjects.OrderSO>();

            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.OrderDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderDataController();
                // Loads every record the controller's GetAll returns and translates all of them
                // into one in-memory list.
                List<BraveNor.LIMS.DAL.BusinessEntities.Order> beList = dcController.GetAll();

                foreach (BraveNor.LIMS.DAL.BusinessEntities.Order beOrder in beList)
                {
                    BraveNor.LIMS.ServiceObjects.OrderSO soOrder = new BraveNor.LIMS.ServiceObjects.OrderSO();
                    TranslateOrderBusinessEntityToServiceObject(beOrder, ref soOrder);
                    soList.Add(soOrder);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Empty when there are no records, never null on success.
            return soList;
        }
        /// <summary>
        /// Insert the given entity.
        /// </summary>
        /// <param name="Order">Order Service Object.</param>
        /// <returns>Inserted Order Service Object.</returns>
        public BraveNor.LIMS.ServiceObjects.OrderSO InsertOrder(BraveNor.LIMS.ServiceObjects.OrderSO Order)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Order beOrder = new BraveNor.LIMS.DAL.BusinessEntities.Order();
                // Every OrderSO property, including OrderID, CreatedBy and CreatedOn as the caller
                // set them, is copied into the entity sent to InsertOne.
                TranslateOrderServiceObjectToBusinessEntity(Order, ref beOrder);

                BraveNor.LIMS.DAL.BusinessLogic.OrderDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderDataController();
                BraveNor.LIMS.DAL.BusinessEntities.Order returnObj = dcController.InsertOne(beOrder);
                // Only CreatedBy, CreatedOn and OrderID are taken from the inserted entity. Other
                // values the controller may change, such as LastUpdatedOn or Status, are not
                // copied back.
                Order.CreatedBy = returnObj.CreatedBy;
                Order.CreatedOn = returnObj.CreatedOn;
                Order.OrderID = returnObj.OrderID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the caller's own object, now carrying the ID and creation values from the
            // insert. For example, an OrderSO sent with OrderID 0 returns as the same reference,
            // with OrderID holding the value from returnObj.
            return Order;
        }
        /// <summary>
        /// Insert the list of Order entity.
        /// </summary>
        /// <param name="Order">List Order Service Object.</param>
        /// <returns>List of inserted Order Service Object.</returns>
        public List<BraveNor.LIMS.ServiceObjects.OrderSO> InsertManyOrder(List<BraveNor.LIMS.ServiceObjects.OrderSO> Order)
        {
            // The results are new OrderSO objects built from the controller's returned entities,
            // not the caller's inputs, which this method does not update.
            List<BraveNor.LIMS.ServiceObjects.OrderSO> soList = new List<BraveNor.LIMS.ServiceObjects.OrderSO>();

            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Order> beList = new List<BraveNor.LIMS.DAL.BusinessEntities.Order>();
                // A null list throws here and is logged and rethrown. A null element is turned
                // into a default-valued entity, because the translator skips null sources.
                foreach (BraveNor.LIMS.ServiceObjects.OrderSO soOrder in Order)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Order beOrder = new BraveNor.LIMS.DAL.BusinessEntities.Order();
                    TranslateOrderServiceObjectToBusinessEntity(soOrder, ref beOrder);
                    beList.Add(beOrder);
                }

                BraveNor.LIMS.DAL.BusinessLogic.OrderDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderDataController();
                // This single InsertMany call runs only after every input has been translated.
                List<BraveNor.LIMS.DAL.BusinessEntities.Order> returnList = dcController.InsertMany(beList);

                // The returned entities are translated in the order the controller gives them.
                // Nothing here links a result to the input it came from.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.Order beOrder in returnList)
                {
                    BraveNor.LIMS.ServiceObjects.OrderSO soOrder = new BraveNor.LIMS.ServiceObjects.OrderSO();
                    TranslateOrderBusinessEntityToServiceObject(beOrder, ref soOrder);
                    soList.Add(soOrder);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return soList;
        }
        /// <summary>
        /// Updates the entity.
        /// </summary>
        /// <param name="Order">Order Service Object.</param>
        public void UpdateOrder(BraveNor.LIMS.ServiceObjects.OrderSO Order)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Order beOrder = new BraveNor.LIMS.DAL.BusinessEntities.Order();
                // The caller's values are copied verbatim, including CreatedBy, CreatedOn,
                // LastUpdatedBy and LastUpdatedOn, and this layer stamps nothing.
                TranslateOrderServiceObjectToBusinessEntity(Order, ref beOrder);

                BraveNor.LIMS.DAL.BusinessLogic.OrderDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderDataController();
                // UpdateOne's outcome is not passed back. The method returns nothing and leaves
                // the caller's OrderSO unchanged.
                dcController.UpdateOne(beOrder);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Updates list of entity.
        /// </summary>
        /// <param name="Order">List of Order Service Object.</param>
        public void UpdateManyOrder(List<BraveNor.LIMS.ServiceObjects.OrderSO> Order)
        {
            try
            {
                // Builds the full entity list first, so an exception during translation prevents
                // UpdateMany from being called at all.
                List<BraveNor.LIMS.DAL.BusinessEntities.Order> beList = new List<BraveNor.LIMS.DAL.BusinessEntities.Order>();
                foreach (BraveNor.LIMS.ServiceObjects.OrderSO soOrder in Order)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Order beOrder = new BraveNor.LIMS.DAL.BusinessEntities.Order();
                    TranslateOrderServiceObjectToBusinessEntity(soOrder, ref beOrder);
                    beList.Add(beOrder);
                }

                BraveNor.LIMS.DAL.BusinessLogic.OrderDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderDataController();
                // All entities are handed to the controller together in one UpdateMany call.
                dcController.UpdateMany(beList);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes the given entity.
        /// </summary>
        /// <param name="Order">Order Service Object</param>
        public void DeleteOrder(BraveNor.LIMS.ServiceObjects.OrderSO Order)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Order beOrder = new BraveNor.LIMS.DAL.BusinessEntities.Order();
                // The whole OrderSO is translated, and DeleteOne decides which of its fields
                // select the record to delete.
                TranslateOrderServiceObjectToBusinessEntity(Order, ref beOrder);

                BraveNor.LIMS.DAL.BusinessLogic.OrderDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderDataController();
                // A failure inside DeleteOne surfaces to the caller through the log-and-rethrow in
                // the catch below.
                dcController.DeleteOne(beOrder);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Deletes the list of given entity.
        /// </summary>
        /// <param name="Order">List of Order Service Object.</param>
        public void DeleteManyOrder(List<BraveNor.LIMS.ServiceObjects.OrderSO> Order)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Order> beList = new List<BraveNor.LIMS.DAL.BusinessEntities.Order>();
                // Same translation loop as UpdateManyOrder: a null list throws inside the try, and
                // null elements become default-valued entities.
                foreach (BraveNor.LIMS.ServiceObjects.OrderSO soOrder in Order)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Order beOrder = new BraveNor.LIMS.DAL.BusinessEntities.Order();
                    TranslateOrderServiceObjectToBusinessEntity(soOrder, ref beOrder);
                    beList.Add(beOrder);
                }

                BraveNor.LIMS.DAL.BusinessLogic.OrderDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderDataController();
                // One DeleteMany call receives the complete translated list.
                dcController.DeleteMany(beList);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Searches Order records matching the given parameter.
        /// </summary>
        /// <param name="parameter">Search parameter.</param>
        /// <returns>List of Order Service Object</returns>
        public List<BraveNor.LIMS.ServiceObjects.OrderSO> OrderSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                // The list is returned from inside the try, so after a failure the method never
                // returns a partial list.
                List<BraveNor.LIMS.ServiceObjects.OrderSO> soReturnList = new List<BraveNor.LIMS.ServiceObjects.OrderSO>();

                BraveNor.LIMS.DAL.BusinessLogic.OrderDataController dcController = new BraveNor.LIMS.DAL.BusinessLogic.OrderDataController();
                // The search parameter is forwarded unchanged. The controller's Search decides
                // what matches, and this method only maps the results.
                List<BraveNor.LIMS.DAL.BusinessEntities.Order> beList = dcController.Search(parameter);

                foreach (BraveNor.LIMS.DAL.BusinessEntities.Order beOrder in beList)
                {
                    BraveNor.LIMS.ServiceObjects.OrderSO soOrder = new BraveNor.LIMS.ServiceObjects.OrderSO();
                    TranslateOrderBusinessEntityToServiceObject(beOrder, ref soOrder);
                    soReturnList.Add(soOrder);
                }
                return soReturnList;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary OrderService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// Processes a list of Order from SOs to BEs and returns the processed orders as SOs.
        /// </summary>
        /// <param name="items">List of Order Service Object.</param>
        /// <returns>List of processed Order Service Object.</returns>
        public List<BraveNor.LIMS.ServiceObjects.OrderSO> ProcessManyOrderXML(List<BraveNor.LIMS.ServiceObjects.OrderSO> items)
        {
            // Uses the same flow as InsertManyOrder, but calls the controller's
            // ProcessManyOrderXML. The output is a list of new OrderSO objects, and the inputs
            // stay as they were.
            List<BraveNor.LIMS.ServiceObjects.OrderSO> soList = new List<BraveNor.LIMS.ServiceObjects.OrderSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.Order> beList = new List<BraveNor.LIMS.DAL.BusinessEntities.Order>();
                foreach (BraveNor.LIMS.ServiceObjects.OrderSO objOrderSO in items)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Order beOrder = new BraveNor.LIMS.DAL.BusinessEntities.Order();
                    TranslateOrderServiceObjectToBusinessEntity(objOrderSO, ref beOrder);
                    beList.Add(beOrder);
                }

                // The controller is constructed inline and used once. Its result is iterated
                // directly inside the try, so a null result would be logged and rethrown.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.Order beOrder in new BraveNor.LIMS.DAL.BusinessLogic.OrderDataController().ProcessManyOrderXML(beList))
                {
                    BraveNor.LIMS.ServiceObjects.OrderSO soOrder = new BraveNor.LIMS.ServiceObjects.OrderSO();
                    TranslateOrderBusinessEntityToServiceObject(beOrder, ref soOrder);
                    soList.Add(soOrder);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Empty if the controller yields no entities.
            return soList;
        }
        /// <summary>
        /// Copies 19 properties from an Order entity onto an existing OrderSO, and does nothing
        /// when either argument is null. The ref parameter is never reassigned, so the caller's
        /// instance is the one that changes. The reverse translator below copies the same 19
        /// properties, and a property missing from either method is dropped silently in that
        /// direction.
        /// </summary>
        private void TranslateOrderBusinessEntityToServiceObject(DAL.BusinessEntities.Order _objBE, ref ServiceObjects.OrderSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.OrderID = _objBE.OrderID;
                _objSO.Description = _objBE.Description;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.VendorID = _objBE.VendorID;
                _objSO.ApprovedBy = _objBE.ApprovedBy;
                _objSO.ApprovedOn = _objBE.ApprovedOn;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.Status = _objBE.Status;
                _objSO.InvoiceNumber = _objBE.InvoiceNumber;
                _objSO.PONumber = _objBE.PONumber;
                _objSO.OrderedBy = _objBE.OrderedBy;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Fills an existing Order entity from an OrderSO using the same 19 properties as the
        /// method above, and skips everything if either side is null. Since each caller passes a
        /// freshly created entity, a null OrderSO still yields a default-valued entity that goes on
        /// to the controller.
        /// </summary>
        private void TranslateOrderServiceObjectToBusinessEntity(ServiceObjects.OrderSO _objSO, ref DAL.BusinessEntities.Order _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                // OrderID is copied on every operation, including insert, so the controller
                // receives the caller's value. On insert, the ID that comes back is read from the
                // returned entity.
                _objBE.OrderID = _objSO.OrderID;
                _objBE.Description = _objSO.Description;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.VendorID = _objSO.VendorID;
                _objBE.ApprovedBy = _objSO.ApprovedBy;
                _objBE.ApprovedOn = _objSO.ApprovedOn;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.Status = _objSO.Status;
                _objBE.InvoiceNumber = _objSO.InvoiceNumber;
                _objBE.PONumber = _objSO.PONumber;
                _objBE.OrderedBy = _objSO.OrderedBy;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.ActionRequired = _objSO.ActionRequired;

            }
        }



        #endregion
    }
}
