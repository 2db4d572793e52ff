/*
 * Gives service callers access to standard items by converting between the data layer's
 * StandardItem entities and StandardItemSO service objects. Each public method creates a new
 * StandardItemDataController and calls one of its read, insert, update, delete or search
 * operations. Entities pass through one of the two private translate methods on the way in, on the
 * way out, or both. The service keeps no state between calls, so its methods can be called in any
 * order. Any exception is logged through BVLogger and then rethrown unchanged, so callers see the
 * original error and never receive a partly built result.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class StandardItemService
    {
        /// <summary>
        /// Fetches one entity by its own key through GetOne and copies its fields into a new
        /// StandardItemSO.
        /// </summary>
        public StandardItemSO GetStandardItemByID(int id)
        {
            // Created before the try so that it is still in scope for the return statement after
            // the catch block.
            StandardItemSO resultStandardItemSO = new StandardItemSO();
            try
            {
                StandardItem resultStandardItem = new StandardItemDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(resultStandardItem, ref resultStandardItemSO);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                // A bare throw rethrows the same exception object with its original stack trace.
                // Logging here adds a record but does not handle the failure, so the caller must
                // still deal with it.
                throw;
            }
            return resultStandardItemSO;
        }
        /// <summary>
        /// Looks up a single StandardID by wrapping it in a one-element list and reusing the
        /// controller's batch query. Only the first entity, in whatever order the controller
        /// returns them, is kept, and any other items sharing that StandardID are dropped.
        /// </summary>
        public StandardItemSO GetStandardItemByStandradID(int id)
        {
            StandardItemSO resultStandardItemSO = new StandardItemSO();
            try
            {
                StandardItem resultStandardItem = new StandardItemDataController().GetManyStandardItemByStandradID(new List<int> { id }).FirstOrDefault();
                TranslateBusinessEntityToServiceObject(resultStandardItem, ref resultStandardItemSO);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return resultStandardItemSO;
        }
        /// <summary>
        /// Batch form of the lookup above. Every entity the controller returns for the given
        /// StandardIDs becomes its own StandardItemSO, in the controller's order. The result length
        /// therefore follows the number of matches found, not the number of IDs passed in.
        /// </summary>
        public List<StandardItemSO> GetManyStandardItemByStandradID(List<int> id)
        {
            List<StandardItemSO> resultStandardItemSO = new List<StandardItemSO>();
            try
            {
                List<StandardItem> resultStandardItem = new StandardItemDataController().GetManyStandardItemByStandradID(id);
                foreach (StandardItem item in resultStandardItem)
                {
                    // A new StandardItemSO is needed for each entity because the translate method
                    // fills an existing object rather than creating one. Reusing a single object
                    // would make every list entry the same reference.
                    StandardItemSO itemSO = new StandardItemSO();
                    TranslateBusinessEntityToServiceObject(item, ref itemSO);
                    resultStandardItemSO.Add(itemSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return resultStandardItemSO;
        }
        /// <summary>
        /// Uses the same per-item conversion loop, keyed by a job ID held as Int64 rather than the
        /// int taken by the other lookups.
        /// </summary>
        public List<StandardItemSO> GetStandardItemByJobID(Int64 id)
        {
            List<StandardItemSO> resultStandardItemSO = new List<StandardItemSO>();
            try
            {
                List<StandardItem> resultStandardItem = new StandardItemDataController().GetStandardItemByJobID(id);
                foreach (StandardItem item in resultStandardItem)
                {
                    StandardItemSO itemSO = new StandardItemSO();
                    TranslateBusinessEntityToServiceObject(item, ref itemSO);
                    resultStandardItemSO.Add(itemSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return resultStandardItemSO;
        }

        /// <summary>
        /// Fetches items by their own IDs through GetMany rather than by StandardID, then converts
        /// each returned entity in order.
        /// </summary>
        public List<StandardItemSO> GetManyStandardItems(List<int> id)
        {
            List<StandardItemSO> resultStandardItemSO = new List<StandardItemSO>();
            try
            {
                List<StandardItem> resultStandardItem = new StandardItemDataController().GetMany(id);
                foreach (StandardItem item in resultStandardItem)
                {
                    StandardItemSO itemSO = new StandardItemSO();
                    TranslateBusinessEntityToServiceObject(item, ref itemSO);
                    resultStandardItemSO.Add(itemSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return resultStandardItemSO;
        }
        /// <summary>
        /// Converts every row that GetAll returns. On a large table this holds two full lists in
        /// memory at once, one of entities and one of service objects.
        /// </summary>
        public List<StandardItemSO> GetAllStandardItems()
        {
            List<StandardItemSO> resultStandardItemSO = new List<StandardItemSO>();
            try
            {
                List<StandardItem> resultStandardItem = new StandardItemDataController().GetAll();
                foreach (StandardItem item in resultStandardItem)
                {
                    StandardItemSO itemSO = new StandardItemSO();
                    TranslateBusinessEntityToServiceObject(item, ref itemSO);
                    resultStandardItemSO.Add(itemSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return resultStandardItemSO;
        }
        /// <summary>
        /// Inserts one item and returns the very object the caller passed in. The entity returned
        /// by InsertOne is copied back onto stdSO field by field, so any value the controller sets
        /// on that entity overwrites the caller's input. The caller's object is updated even if the
        /// return value is ignored.
        /// </summary>
        public StandardItemSO InsertStandardItem(StandardItemSO stdSO)
        {
            try
            {
                StandardItem stdBE = new StandardItem();
                TranslateServiceObjectToBusinessEntity(stdSO, ref stdBE);
                // stdBE is replaced by the controller's returned entity, so the copy back below
                // reads from that object and not from the one built from stdSO.
                stdBE = new StandardItemDataController().InsertOne(stdBE);
                TranslateBusinessEntityToServiceObject(stdBE, ref stdSO);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return stdSO;
        }
        /// <summary>
        /// Unlike InsertStandardItem, this returns new StandardItemSO objects built from what
        /// InsertMany returns, and the objects in stdItems are only read. Every item is translated
        /// before the single InsertMany call, so a failure during translation means nothing is sent
        /// to the controller.
        /// </summary>
        public List<StandardItemSO> InsertManyStandardItems(List<StandardItemSO> stdItems)
        {
            List<StandardItemSO> returnStdItems = new List<StandardItemSO>();
            try
            {
                List<StandardItem> insertStdItems = new List<StandardItem>();
                foreach(StandardItemSO item in stdItems)
                {
                    StandardItem itemBE = new StandardItem();
                    TranslateServiceObjectToBusinessEntity(item, ref itemBE);
                    insertStdItems.Add(itemBE);
                }
                // The controller's returned list, not insertStdItems, is converted back, so the
                // result reflects exactly what InsertMany hands back.
                List<StandardItem> resultStdItems = new StandardItemDataController().InsertMany(insertStdItems);
                foreach(StandardItem item in resultStdItems)
                {
                    StandardItemSO itemSO = new StandardItemSO();
                    TranslateBusinessEntityToServiceObject(item, ref itemSO);
                    returnStdItems.Add(itemSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return returnStdItems;
        }
        /// <summary>
        /// Copies every field of stdSO into a new entity, including CreatedBy, CreatedOn,
        /// LastUpdatedBy and LastUpdatedOn, and passes it to UpdateOne. Nothing is returned, and
        /// stdSO is not changed by this method.
        /// </summary>
        public void UpdateStandardItem(StandardItemSO stdSO)
        {
            try
            {
                StandardItem stdBE = new StandardItem();
                TranslateServiceObjectToBusinessEntity(stdSO, ref stdBE);
                new StandardItemDataController().UpdateOne(stdBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }
        /// <summary>
        /// Builds the complete entity list before making one UpdateMany call. An empty stdItems
        /// list still reaches the controller, as an empty list.
        /// </summary>
        public void UpdateManyStandardItems(List<StandardItemSO> stdItems)
        {
            try
            {
                List<StandardItem> insertStdItems = new List<StandardItem>();
                foreach (StandardItemSO item in stdItems)
                {
                    StandardItem itemBE = new StandardItem();
                    TranslateServiceObjectToBusinessEntity(item, ref itemBE);
                    insertStdItems.Add(itemBE);
                }
                new StandardItemDataController().UpdateMany(insertStdItems);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }
        /// <summary>
        /// Deletion still translates the whole service object, so the entity handed to DeleteOne
        /// carries every field, not only StandardItemID.
        /// </summary>
        public void DeleteStandardItem(StandardItemSO stdSO)
        {
            try
            {
                StandardItem stdBE = new StandardItem();
                TranslateServiceObjectToBusinessEntity(stdSO, ref stdBE);
                new StandardItemDataController().DeleteOne(stdBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }
        /// <summary>
        /// Converts every item before the single DeleteMany call. The controller therefore receives
        /// the full set of entities at once rather than one per loop pass.
        /// </summary>
        public void DeleteManyStandardItems(List<StandardItemSO> stdItems)
        {
            try
            {
                List<StandardItem> insertStdItems = new List<StandardItem>();
                foreach (StandardItemSO item in stdItems)
                {
                    StandardItem itemBE = new StandardItem();
                    TranslateServiceObjectToBusinessEntity(item, ref itemBE);
                    insertStdItems.Add(itemBE);
                }
                new StandardItemDataController().DeleteMany(insertStdItems);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardItemService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter straight to the controller's Search and converts each
        /// matching entity. This method does no filtering or ordering of its own.
        /// </summary>
        public List<StandardItemSO> StandardItemSearch(WCFSearchParameter parameter)
        {
            List<StandardItemSO> entities = new List<StandardItemSO>();
            try
            {
                List<StandardItem> list = new StandardItemDataController().Search(parameter);
                foreach (var item in list)
                {
                    StandardItemSO standard = new StandardItemSO();
                    TranslateBusinessEntityToServiceObject(item, ref standard);
                    entities.Add(standard);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> StandardSearch() method. BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
            return entities;
        }
        #region Translate Methods

        /// <summary>
        /// Translate methed used to convert BusinessEntity object to ServiceOject.
        /// </summary>
        /// <param name="_objBE"> BE is the object of the BusinessEntity class</param>
        /// <param name="_objSO">SO  gets all the converted column values from the Business Entity</param>
        private void TranslateBusinessEntityToServiceObject(StandardItem _objBE, ref StandardItemSO _objSO)
        {
            // Assigns properties on the object the caller supplied and never replaces the
            // reference, so the caller's existing StandardItemSO is the one that gets filled. Both
            // arguments must be non-null, since the first assignment dereferences each of them.
            // The same 18 properties are copied here and in the reverse method, so a new field
            // must be added to both or it is lost in one direction.
            _objSO.RCount = _objBE.RCount;
            _objSO.CertifiedValue = _objBE.CertifiedValue;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.DigestCode = _objBE.DigestCode;
            _objSO.ElementID = _objBE.ElementID;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.MeanValue = _objBE.MeanValue;
            _objSO.NominalValue = _objBE.NominalValue;
            _objSO.ReportedUnitsID = _objBE.ReportedUnitsID;
            _objSO.StandardDeviation = _objBE.StandardDeviation;
            _objSO.StandardItemID = _objBE.StandardItemID;
            _objSO.StandardOrder = _objBE.StandardOrder;
            _objSO.StandardValue = _objBE.StandardValue;
            _objSO.StandardID = _objBE.StandardID;
            _objSO.CertifiedUnitsID = _objBE.CertifiedUnitsID;
            _objSO.ElementSymbol = _objBE.ElementSymbol;
        }
        /// <summary>
        /// Translate methed used to convert ServiceObject object to BusinessEntity.
        /// </summary>
        /// <param name="_objSO"> SO is the object of the ServiceObject class</param>
        /// <param name="_objBE">BE  gets all the converted column values from the ServiceObject Entity</param>
        private void TranslateServiceObjectToBusinessEntity(StandardItemSO _objSO, ref StandardItem _objBE)
        {
            // Mirror of the copy above with source and target swapped. It only reads _objSO, so
            // the service object is never modified in this direction. Fields are assigned one by
            // one in the same order as the method above, which makes the two lists easy to compare
            // side by side.
            _objBE.RCount = _objSO.RCount;
            _objBE.CertifiedValue = _objSO.CertifiedValue;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.DigestCode = _objSO.DigestCode;
            _objBE.ElementID = _objSO.ElementID;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.MeanValue = _objSO.MeanValue;
            _objBE.NominalValue = _objSO.NominalValue;
            _objBE.ReportedUnitsID = _objSO.ReportedUnitsID;
            _objBE.StandardDeviation = _objSO.StandardDeviation;
            _objBE.StandardItemID = _objSO.StandardItemID;
            _objBE.StandardOrder = _objSO.StandardOrder;
            _objBE.StandardValue = _objSO.StandardValue;
            _objBE.StandardID = _objSO.StandardID;
            _objBE.CertifiedUnitsID = _objSO.CertifiedUnitsID;
            _objBE.ElementSymbol = _objSO.ElementSymbol;
        }
        #endregion
    }
}
