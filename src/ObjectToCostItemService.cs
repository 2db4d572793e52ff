/*
 * Moves object-to-cost-item records between callers and a data controller, converting service
 * objects to business entities on the way in and back on the way out. Each public method builds
 * its own controller, translates its input with one private mapper, makes a single controller call
 * and translates any results with the other mapper. No state is kept between calls. Every method
 * logs any exception with a fixed message and rethrows it, so the caller still sees the original
 * failure.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so an instance carries nothing from one call to the next and every method
    /// stands on its own.
    /// </summary>
    public class ObjectToCostItemService
    { 
        /// <summary>
        /// Loads one record through GetOne and copies it into a new service object; if GetOne
        /// returns null the mapper copies nothing, so the caller gets a default-valued object
        /// rather than null.
        /// </summary>
        public ServiceObjects.ObjectToCostItemSO GetObjectToCostItemByObjectToCostItemID(int id)
        {
				// Created before the try so it is still in scope for the return after it; it stays
				// at default values unless the mapper fills it.
				ServiceObjects.ObjectToCostItemSO objSO = new ServiceObjects.ObjectToCostItemSO();
            try
            {

                var controller = new DAL.BusinessLogic.ObjectToCostItemDataController();
                var item = controller.GetOne(id);
                // The mapper only sets fields on the object passed in and never reassigns it, so
                // objSO still points at the instance created above.
                TranslateObjectToCostItemBusinessEntityToServiceObject(item, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace after logging, unlike throw ex.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Loads records for a list of ids. The output holds one service object per entity GetMany
        /// returns, in that order, so its length follows the controller's result and not the number
        /// of ids passed in.
        /// </summary>
        public List<ServiceObjects.ObjectToCostItemSO> GetManyObjectToCostItem(List<int> id)
        {
            List<ServiceObjects.ObjectToCostItemSO> soList = new List<ServiceObjects.ObjectToCostItemSO>();
            try
            {
                var controller = new DAL.BusinessLogic.ObjectToCostItemDataController();
                var itemList = controller.GetMany(id);

                // A null entity in the list still adds a default-valued service object, because
                // the mapper skips copying but the add runs anyway.
                foreach (DAL.BusinessEntities.ObjectToCostItem item in itemList)
                {
                    ServiceObjects.ObjectToCostItemSO objSO = new ServiceObjects.ObjectToCostItemSO();
                    TranslateObjectToCostItemBusinessEntityToServiceObject(item, ref objSO);
                    soList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return soList;
        
        }

        /// <summary>
        /// Same load-and-translate loop as the multi-id lookup, but over every record the
        /// controller's GetAll returns.
        /// </summary>
        public List<ServiceObjects.ObjectToCostItemSO> GetAllObjectToCostItem()
        {
            List<ServiceObjects.ObjectToCostItemSO> soList = new List<ServiceObjects.ObjectToCostItemSO>();
            try
            {
                var controller = new DAL.BusinessLogic.ObjectToCostItemDataController();
                var itemList = controller.GetAll();

                foreach (DAL.BusinessEntities.ObjectToCostItem item in itemList)
                {
                    ServiceObjects.ObjectToCostItemSO objSO = new ServiceObjects.ObjectToCostItemSO();
                    TranslateObjectToCostItemBusinessEntityToServiceObject(item, ref objSO);
                    soList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return soList;
        }

        /// <summary>
        /// Inserts one record and returns the caller's own object after updating it, not a new one.
        /// </summary>
        public ServiceObjects.ObjectToCostItemSO InsertObjectToCostItem(ServiceObjects.ObjectToCostItemSO ObjectToCostItem)
        {
            try
            {
                DAL.BusinessEntities.ObjectToCostItem temp = new DAL.BusinessEntities.ObjectToCostItem();
                TranslateObjectToCostItemServiceObjectToBusinessEntity(ObjectToCostItem, ref temp);
                DAL.BusinessEntities.ObjectToCostItem obj = new DAL.BusinessLogic.ObjectToCostItemDataController().InsertOne(temp);

                // Only the creator, creation time and new id are copied back from the inserted
                // entity; any other value the insert set is not reflected. If InsertOne returned
                // null these lines throw, and the catch logs and rethrows it.
                ObjectToCostItem.CreatedBy = obj.CreatedBy;
                ObjectToCostItem.CreatedOn = obj.CreatedOn;
                ObjectToCostItem.ObjectToCostItemID = obj.ObjectToCostItemID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ObjectToCostItem;
        }

        /// <summary>
        /// Unlike the single insert, this returns new service objects built from the full entities
        /// InsertMany returns, and leaves the caller's input objects untouched.
        /// </summary>
        public List<ServiceObjects.ObjectToCostItemSO> InsertManyObjectToCostItem(List<ServiceObjects.ObjectToCostItemSO> ObjectToCostItem)
        {
            List<ServiceObjects.ObjectToCostItemSO> result = new List<ServiceObjects.ObjectToCostItemSO>();
            try
            {
                List<DAL.BusinessEntities.ObjectToCostItem> temp = new List<DAL.BusinessEntities.ObjectToCostItem>();
                // A null list throws here and is logged and rethrown; a null element becomes a
                // default-valued entity because the mapper copies nothing into it.
                foreach(ServiceObjects.ObjectToCostItemSO objSO in ObjectToCostItem)
                {
                    DAL.BusinessEntities.ObjectToCostItem objBE = new DAL.BusinessEntities.ObjectToCostItem();
                    TranslateObjectToCostItemServiceObjectToBusinessEntity(objSO, ref objBE);
                    temp.Add(objBE);
                }

                // All entities go to the controller in one call after the whole list is
                // translated, so a translation failure stops before anything is inserted.
                List<DAL.BusinessEntities.ObjectToCostItem> list = new DAL.BusinessLogic.ObjectToCostItemDataController().InsertMany(temp);

                foreach (DAL.BusinessEntities.ObjectToCostItem obj in list)
                {
                    ServiceObjects.ObjectToCostItemSO objSO = new ServiceObjects.ObjectToCostItemSO();
                    TranslateObjectToCostItemBusinessEntityToServiceObject(obj, ref objSO);
                    result.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Sends every mapped field, including the created and last-updated values and RCount,
        /// exactly as the caller supplied them; nothing is returned or written back to the caller's
        /// object.
        /// </summary>
        public void UpdateObjectToCostItem(ServiceObjects.ObjectToCostItemSO ObjectToCostItem)
        {
            try
            {
                DAL.BusinessEntities.ObjectToCostItem temp = new DAL.BusinessEntities.ObjectToCostItem();
                TranslateObjectToCostItemServiceObjectToBusinessEntity(ObjectToCostItem, ref temp);
                new DAL.BusinessLogic.ObjectToCostItemDataController().UpdateOne(temp);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list first, then updates it in a single controller call.
        /// </summary>
        public void UpdateManyObjectToCostItem(List<ServiceObjects.ObjectToCostItemSO> ObjectToCostItem)
        {
            try
            {
                List<DAL.BusinessEntities.ObjectToCostItem> temp = new List<DAL.BusinessEntities.ObjectToCostItem>();
                foreach (ServiceObjects.ObjectToCostItemSO objSO in ObjectToCostItem)
                {
                    DAL.BusinessEntities.ObjectToCostItem objBE = new DAL.BusinessEntities.ObjectToCostItem();
                    TranslateObjectToCostItemServiceObjectToBusinessEntity(objSO, ref objBE);
                    temp.Add(objBE);
                }
                new DAL.BusinessLogic.ObjectToCostItemDataController().UpdateMany(temp);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the full object, not just its id; which fields DeleteOne actually uses is
        /// left to the controller.
        /// </summary>
        public void DeleteObjectToCostItem(ServiceObjects.ObjectToCostItemSO ObjectToCostItem)
        {
            try
            {
                DAL.BusinessEntities.ObjectToCostItem temp = new DAL.BusinessEntities.ObjectToCostItem();
                TranslateObjectToCostItemServiceObjectToBusinessEntity(ObjectToCostItem, ref temp);
                new DAL.BusinessLogic.ObjectToCostItemDataController().DeleteOne(temp);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Same build-then-call pattern as the bulk update, ending in one DeleteMany call.
        /// </summary>
        public void DeleteManyObjectToCostItem(List<ServiceObjects.ObjectToCostItemSO> ObjectToCostItem)
        {
            try
            {
                List<DAL.BusinessEntities.ObjectToCostItem> temp = new List<DAL.BusinessEntities.ObjectToCostItem>();
                foreach (ServiceObjects.ObjectToCostItemSO objSO in ObjectToCostItem)
                {
                    DAL.BusinessEntities.ObjectToCostItem objBE = new DAL.BusinessEntities.ObjectToCostItem();
                    TranslateObjectToCostItemServiceObjectToBusinessEntity(objSO, ref objBE);
                    temp.Add(objBE);
                }
                new DAL.BusinessLogic.ObjectToCostItemDataController().DeleteMany(temp);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Finds records by owner name and record id by filling a search parameter and passing it
        /// to the general search below.
        /// </summary>
        public List<ServiceObjects.ObjectToCostItemSO> GetObjectToCostItemsByBelongsToAndRecordID(string belongsTo, string recordID)
        {
            try
            {
                ServiceObjects.WCFSearchParameter swp = new ServiceObjects.WCFSearchParameter();
                // Search gets these arrays by position: belongsTo in string slot 0, recordID in
                // slot 1, the third string and all seven int slots null, and the single object
                // slot null.
                swp.SearchObjects = new object[1];
                swp.SearchInts = new int?[7];
                swp.SearchStrings = new string[] { belongsTo, recordID, null };
                // If the search fails it is logged inside ObjectToCostItemSearch and then logged
                // again by this method's catch before being rethrown.
                return this.ObjectToCostItemSearch(swp);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the parameter to the controller unchanged and translates each matching entity
        /// into a service object.
        /// </summary>
        public List<ServiceObjects.ObjectToCostItemSO> ObjectToCostItemSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.ObjectToCostItemSO> soList = new List<ServiceObjects.ObjectToCostItemSO>();
                var controller = new DAL.BusinessLogic.ObjectToCostItemDataController();
                var itemList = controller.Search(parameter);
                foreach (DAL.BusinessEntities.ObjectToCostItem item in itemList)
                {
                    ServiceObjects.ObjectToCostItemSO objSO = new ServiceObjects.ObjectToCostItemSO();
                    TranslateObjectToCostItemBusinessEntityToServiceObject(item, ref objSO);
                    soList.Add(objSO);
                }
                // Returns from inside the try, so an empty search result gives an empty list,
                // never null.
                return soList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCostItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Translates the inputs to entities, hands them to the controller method of the same name
        /// in one call, and returns service objects built from whatever list it sends back.
        /// </summary>
        public List<ServiceObjects.ObjectToCostItemSO> ProcessManyObjectToCostItemXML(List<ServiceObjects.ObjectToCostItemSO> items)
        {
            List<ServiceObjects.ObjectToCostItemSO> insertedItems = new List<ServiceObjects.ObjectToCostItemSO>();
            try
            {
                List<DAL.BusinessEntities.ObjectToCostItem> beList = new List<DAL.BusinessEntities.ObjectToCostItem>();
                foreach (ServiceObjects.ObjectToCostItemSO obj in items)
                {
                    DAL.BusinessEntities.ObjectToCostItem temp = new DAL.BusinessEntities.ObjectToCostItem();
                    TranslateObjectToCostItemServiceObjectToBusinessEntity(obj, ref temp);
                    beList.Add(temp);
                }
                List<DAL.BusinessEntities.ObjectToCostItem> processedList = new DAL.BusinessLogic.ObjectToCostItemDataController().ProcessManyObjectToCostItemXML(beList);

                foreach (DAL.BusinessEntities.ObjectToCostItem obj in processedList)
                {
                    ServiceObjects.ObjectToCostItemSO objSO = new ServiceObjects.ObjectToCostItemSO();
                    TranslateObjectToCostItemBusinessEntityToServiceObject(obj, ref objSO);
                    insertedItems.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return insertedItems;
        }


        /// <summary>
        /// Copies the same twelve fields one to one; if either argument is null nothing is copied
        /// and no error is raised. A field added to both types must be added here and in the
        /// reverse mapper, or it is dropped without any error.
        /// </summary>
        private void TranslateObjectToCostItemBusinessEntityToServiceObject(DAL.BusinessEntities.ObjectToCostItem _objBE, ref ServiceObjects.ObjectToCostItemSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ObjectToCostItemID = _objBE.ObjectToCostItemID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.CostItemID = _objBE.CostItemID;
                _objSO.Price = _objBE.Price;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the mapper above, copying the same twelve fields, so whatever RCount, audit
        /// and flag values the caller sets are passed straight to the controller.
        /// </summary>
        private void TranslateObjectToCostItemServiceObjectToBusinessEntity(ServiceObjects.ObjectToCostItemSO _objSO, ref DAL.BusinessEntities.ObjectToCostItem _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ObjectToCostItemID = _objSO.ObjectToCostItemID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.CostItemID = _objSO.CostItemID;
                _objBE.Price = _objSO.Price;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
