/*
 * Maps between ReportEventItemSO service objects and ReportEventItem business entities, and hands
 * all persistence to a ReportEventItemDataController that each call creates for itself. Read
 * methods fetch entities from the controller and copy each one, field by field, into a new service
 * object through the entity-to-object translator. Write methods copy each incoming service object
 * into a new entity through the reverse translator before calling the controller. Every method
 * that catches an exception logs it through BVLogger and rethrows it with a bare throw, so the
 * original stack trace still reaches the caller. The class has no fields, so nothing is shared
 * between calls.
 */
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no state. Each public method builds its own data controller, so calls do not depend on
    /// each other or on the order they are made in.
    /// </summary>
    public class ReportEventItemService
    {
        /// <summary>
        /// Starts with an empty service object and fills it from the entity. If GetOne returns
        /// null, the translator skips copying and the caller gets a default-valued
        /// ReportEventItemSO instead of null.
        /// </summary>
        public ReportEventItemSO GetReportEventItemByReportEventItemID(int id)
        {
            ReportEventItemSO item = new ReportEventItemSO();
            try
            {
                ReportEventItem dbItem = new ReportEventItemDataController().GetOne(id);
                TranslateReportEventItemBusinessEntityToServiceObject(dbItem, ref item);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original exception and stack trace after logging, so
                // callers still see the failure rather than an empty result.
                throw;
            }

            return item;
        }

        /// <summary>
        /// Passes the id list straight to the controller and translates each returned entity into a
        /// new service object, keeping the controller's order. An empty result gives an empty list,
        /// never null.
        /// </summary>
        public List<ReportEventItemSO> GetManyReportEventItem(List<int> id)
        {
            List<ReportEventItemSO> itemCollection = new List<ReportEventItemSO>();
            try
            {
                List<ReportEventItem> dbItems = new ReportEventItemDataController().GetMany(id);
                foreach (ReportEventItem dbItem in dbItems)
                {
                    ReportEventItemSO item = new ReportEventItemSO();
                    TranslateReportEventItemBusinessEntityToServiceObject(dbItem, ref item);
                    itemCollection.Add(item);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return itemCollection;
        }

        public List<ReportEventItemSO> GetManyReportEventItemByReportEventID(List<string> reportEventIDs)
        {
            List<ReportEventItemSO> itemCollection = new List<ReportEventItemSO>();
            try
            {
                // Turns the string IDs into a single XML string with
                // HelperMethods.XMLStringBuilder, using the names "ReportEventItem" and "ID". It
                // then sends that string to GetManyByIDs, with ByReportEventID choosing how it is
                // matched.
                List<ReportEventItem> dbItems = new ReportEventItemDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("ReportEventItem", "ID", reportEventIDs), ReportEventItemGetMany.ByReportEventID);
                foreach (ReportEventItem dbItem in dbItems)
                {
                    ReportEventItemSO item = new ReportEventItemSO();
                    TranslateReportEventItemBusinessEntityToServiceObject(dbItem, ref item);
                    itemCollection.Add(item);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }

            return itemCollection;
        }

        /// <summary>
        /// Has no query of its own and reuses the general search path, so logging and translation
        /// happen inside ReportEventItemSearch.
        /// </summary>
        public List<ReportEventItemSO> GetManyReportEventItemByReportBatchEventID(int reportBatchEventID)
        {
            WCFSearchParameter parameter = new WCFSearchParameter();
            // Only index 2 carries a value, and every other slot is null. For example, a
            // reportBatchEventID of 15 gives { null, null, 15, null, null, null, null }. Moving
            // the value to another index changes which search criterion it fills.
            parameter.SearchInts = new int?[7] { null, null, reportBatchEventID, null, null, null, null };
            // Both arrays are created at a fixed length with every element null, so no string or
            // long criteria are supplied.
            parameter.SearchStrings = new string[2];
            parameter.SearchBigInts = new long?[1];

            return ReportEventItemSearch(parameter);
        }

        /// <summary>
        /// Returns every record the controller's GetAll yields, each translated into a new service
        /// object. An empty table gives an empty list.
        /// </summary>
        public List<ReportEventItemSO> GetAllReportEventItem()
        {
            List<ReportEventItemSO> itemCollection = new List<ReportEventItemSO>();
            try
            {
                List<ReportEventItem> dbItems = new ReportEventItemDataController().GetAll();
                foreach (ReportEventItem dbItem in dbItems)
                {
                    ReportEventItemSO item = new ReportEventItemSO();
                    TranslateReportEventItemBusinessEntityToServiceObject(dbItem, ref item);
                    itemCollection.Add(item);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return itemCollection;
        }

        /// <summary>
        /// Mutates and returns the same object the caller passed in. It is not a fresh copy.
        /// </summary>
        public ReportEventItemSO InsertReportEventItem(ReportEventItemSO ReportEventItem)
        {
            try
            {
                ReportEventItem itemBE = new ReportEventItem();
                TranslateReportEventItemServiceObjectToBusinessEntity(ReportEventItem, ref itemBE);
                ReportEventItem toReturn = new ReportEventItemDataController().InsertOne(itemBE);
                // Only CreatedBy, CreatedOn and ReportEventItemID are copied back from the
                // inserted entity. Every other field keeps the value the caller sent, even if the
                // insert changed it.
                ReportEventItem.CreatedBy = toReturn.CreatedBy;
                ReportEventItem.CreatedOn = toReturn.CreatedOn;
                ReportEventItem.ReportEventItemID = toReturn.ReportEventItemID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ReportEventItem;
        }

        /// <summary>
        /// Unlike the single insert, this returns new service objects built from the entities the
        /// controller gives back. The caller's input objects are left untouched, and their count
        /// and order follow the controller's result.
        /// </summary>
        public List<ReportEventItemSO> InsertManyReportEventItem(List<ReportEventItemSO> ReportEventItem)
        {
            List<ReportEventItemSO> itemCollection = new List<ReportEventItemSO>();
            try
            {
               // Every item is translated before the single InsertMany call, so the whole batch
               // reaches the controller together. A null input list fails in the foreach before
               // any controller is created.
               List<ReportEventItem> dbItem = new List<ReportEventItem>();
               foreach (ReportEventItemSO item in ReportEventItem)
                {
                    ReportEventItem itemBE = new ReportEventItem();
                    TranslateReportEventItemServiceObjectToBusinessEntity(item, ref itemBE);
                    dbItem.Add(itemBE);
                }
               List<ReportEventItem> dbItems = new ReportEventItemDataController().InsertMany(dbItem);
                foreach (ReportEventItem dbItemd in dbItems)
                {
                    ReportEventItemSO item = new ReportEventItemSO();
                    TranslateReportEventItemBusinessEntityToServiceObject(dbItemd, ref item);
                    itemCollection.Add(item);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return itemCollection;
        }

        /// <summary>
        /// Copies all twelve fields, including CreatedBy and CreatedOn, into the entity. Which of
        /// them are actually written is left to UpdateOne.
        /// </summary>
        public void UpdateReportEventItem(ReportEventItemSO ReportEventItem)
        {
            try
            {
                ReportEventItem itemBE = new ReportEventItem();
                TranslateReportEventItemServiceObjectToBusinessEntity(ReportEventItem, ref itemBE);
                new ReportEventItemDataController().UpdateOne(itemBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends the whole list to the controller in one UpdateMany call rather than updating each
        /// item separately. Nothing is returned to the caller.
        /// </summary>
        public void UpdateManyReportEventItem(List<ReportEventItemSO> ReportEventItem)
        {
            try
            {
                List<ReportEventItem> dbItem = new List<ReportEventItem>();
                foreach (ReportEventItemSO item in ReportEventItem)
                {
                    ReportEventItem itemBE = new ReportEventItem();
                    TranslateReportEventItemServiceObjectToBusinessEntity(item, ref itemBE);
                    dbItem.Add(itemBE);
                }
                new ReportEventItemDataController().UpdateMany(dbItem);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The entity handed to DeleteOne is a full field-by-field copy of the service object, not
        /// just its ID.
        /// </summary>
        public void DeleteReportEventItem(ReportEventItemSO ReportEventItem)
        {
            try
            {
                ReportEventItem itemBE = new ReportEventItem();
                TranslateReportEventItemServiceObjectToBusinessEntity(ReportEventItem, ref itemBE);
                new ReportEventItemDataController().DeleteOne(itemBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first, then deletes the whole batch in one DeleteMany call.
        /// </summary>
        public void DeleteManyReportEventItem(List<ReportEventItemSO> ReportEventItem)
        {
            try
            {
                List<ReportEventItem> dbItem = new List<ReportEventItem>();
                foreach (ReportEventItemSO item in ReportEventItem)
                {
                    ReportEventItem itemBE = new ReportEventItem();
                    TranslateReportEventItemServiceObjectToBusinessEntity(item, ref itemBE);
                    dbItem.Add(itemBE);
                }
                new ReportEventItemDataController().DeleteMany(dbItem);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// General search entry point, also used by GetManyReportEventItemByReportBatchEventID. The
        /// result list is built and returned inside the try, so any failure from Search or from
        /// translation is logged before being rethrown.
        /// </summary>
        public List<ReportEventItemSO> ReportEventItemSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ReportEventItemSO> itemCollection = new List<ReportEventItemSO>();
                List<ReportEventItem> dbItems = new ReportEventItemDataController().Search(parameter);
                foreach (ReportEventItem dbItem in dbItems)
                {
                    ReportEventItemSO item = new ReportEventItemSO();
                    TranslateReportEventItemBusinessEntityToServiceObject(dbItem, ref item);
                    itemCollection.Add(item);
                }

                return itemCollection;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ReportEventItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same translate, call, translate-back pipeline as InsertManyReportEventItem,
        /// but calls the controller's ProcessManyReportEventItemXML. The returned objects are new
        /// ones built from the controller's entities.
        /// </summary>
        public List<ReportEventItemSO> ProcessManyReportEventItemXML(List<ReportEventItemSO> items)
        {
            List<ReportEventItemSO> reportEvents = new List<ReportEventItemSO>();
            try
            {
                List<ReportEventItem> itemBEs = new List<ReportEventItem>();
                foreach (ReportEventItemSO itemSO in items)
                {
                    ReportEventItem itemBE = new ReportEventItem();
                    TranslateReportEventItemServiceObjectToBusinessEntity(itemSO, ref itemBE);
                    itemBEs.Add(itemBE);
                }
                List<ReportEventItem> dbItems = new ReportEventItemDataController().ProcessManyReportEventItemXML(itemBEs);
                foreach (ReportEventItem dbItem in dbItems)
                {
                    ReportEventItemSO item = new ReportEventItemSO();
                    TranslateReportEventItemBusinessEntityToServiceObject(dbItem, ref item);
                    reportEvents.Add(item);
                }
            }
            catch (Exception ex)
            {
                // The log text is a fixed string and does not depend on which method failed.
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return reportEvents;
        }

        /// <summary>
        /// Copies the twelve shared properties from the entity onto the service object. If either
        /// argument is null it does nothing and gives no signal. The ref parameter is never
        /// reassigned, so the caller's object is changed in place. Any property added to both types
        /// must be added here and in the reverse translator, or it will be silently dropped.
        /// </summary>
        private void TranslateReportEventItemBusinessEntityToServiceObject(ReportEventItem _objBE, ref ReportEventItemSO _objSO)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ReportEventItemID = _objBE.ReportEventItemID;
                _objSO.ReportEventID = _objBE.ReportEventID;
                _objSO.ReportBatchEventID = _objBE.ReportBatchEventID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the entity-to-object translator, with the same twelve properties and the same
        /// silent no-op when either argument is null. Every write path (insert, update, delete,
        /// process) goes through this method, so a property missing here never reaches the data
        /// controller.
        /// </summary>
        private void TranslateReportEventItemServiceObjectToBusinessEntity(ReportEventItemSO _objSO, ref ReportEventItem _objBE)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ReportEventItemID = _objSO.ReportEventItemID;
                _objBE.ReportEventID = _objSO.ReportEventID;
                _objBE.ReportBatchEventID = _objSO.ReportBatchEventID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
