/*
 * Maps SQC action rule items between service objects and business entities and hands persistence
 * to SQCActionRuleItemDataController. Each public method builds a new data controller, copies its
 * input field by field through the private translator pair, calls one controller method, and
 * copies any returned entities back into new service objects. The class has no fields, so calls
 * share no state and need no order. The active-items query is the exception: it goes through
 * GenericJsonDataController, deserializes a JSON string and returns business entities without
 * translation.
 */
using System;
using System.Collections.Generic;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Newtonsoft.Json;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless wrapper: every method creates its own controller, so a single instance can serve
    /// any sequence of calls.
    /// </summary>
    public class SQCActionRuleItemService
    {
        /// <summary>
        /// Gets the Active SQCActionRuleItems.
        /// </summary>
        /// <param name="id">Not used.</param>
        /// <returns>List of SQCActionRuleItems.</returns>
        public List<SQCActionRuleItem> GetActiveSQCActionRuleItems(List<int> id)
        {
            try
            {
                var GenericJSONController = new GenericJsonDataController();

                // The id list is never passed on; the query key alone selects the rows, with an
                // empty string and null as the other two arguments.
                string objBEListStr = GenericJSONController.GenericSearchByJson("SQCActionRuleItem.GetGetActiveSQCActionRuleItems", string.Empty, null);

                // A null or empty response becomes an empty list instead of being passed to the
                // JSON deserializer.
                if (string.IsNullOrEmpty(objBEListStr))
                {
                    return new List<SQCActionRuleItem>();
                }
                else
                {
                    // Unlike the other getters, the result stays as business entities and never
                    // passes through the SO translator.
                    return JsonConvert.DeserializeObject<List<SQCActionRuleItem>>(objBEListStr);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown, like every other method in this class.
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception object with its original stack trace,
                // so callers see where the failure started.
                throw;
            }
        }

        /// <summary>
        /// Gets the SQCActionRuleItem by SQCActionRuleItemID.
        /// </summary>
        /// <param name="id">The SQCActionRuleItemID.</param>
        /// <returns>SQCActionRuleItemSO.</returns>
        public SQCActionRuleItemSO GetSQCActionRuleItemBySQCActionRuleItemID(int id)
        {
            // Created before the try so that a null from GetOne still yields an object: the
            // translator skips copying when its source is null, and the caller gets an SO with
            // default values instead of null.
            SQCActionRuleItemSO itemSO = new SQCActionRuleItemSO();
            try
            {
                SQCActionRuleItem itemBE = new SQCActionRuleItemDataController().GetOne(id);

                // The translator only sets properties on itemSO and never replaces the instance,
                // so the object created above is the one returned.
                TranslateSQCActionRuleItemBusinessEntityToServiceObject(itemBE, ref itemSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return itemSO;
        }

        /// <summary>
        /// Gets the many SQCActionRuleItem by IDs.
        /// </summary>
        /// <param name="id">The list of SQCActionRuleItemID.</param>
        /// <returns>List of SQCActionRuleItemSO.</returns>
        public List<SQCActionRuleItemSO> GetManySQCActionRuleItem(List<int> id)
        {
            List<SQCActionRuleItemSO> processesSO = new List<SQCActionRuleItemSO>();
            try
            {
                // The ids go to GetMany unchanged, so the count and order of the result follow
                // what GetMany returns, not the order of the id list.
                List<SQCActionRuleItem> processesBE = new SQCActionRuleItemDataController().GetMany(id);

                // A null entity in the list still adds an SO, left at its defaults because the
                // translator skips it; three entities with one null give three SOs, one of them
                // empty.
                foreach (SQCActionRuleItem processBE in processesBE)
                {
                    SQCActionRuleItemSO itemSO = new SQCActionRuleItemSO();
                    TranslateSQCActionRuleItemBusinessEntityToServiceObject(processBE, ref itemSO);
                    processesSO.Add(itemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return processesSO;
        }

        /// <summary>
        /// Gets all SQCActionRuleItems
        /// </summary>
        /// <returns>List of all SQCActionRuleItemSO.</returns>
        public List<SQCActionRuleItemSO> GetAllSQCActionRuleItem()
        {
            List<SQCActionRuleItemSO> processessSO = new List<SQCActionRuleItemSO>();
            try
            {
                // Same translate-and-collect loop as GetManySQCActionRuleItem, over every row
                // GetAll returns.
                List<SQCActionRuleItem> processesBE = new SQCActionRuleItemDataController().GetAll();

                foreach (SQCActionRuleItem processBE in processesBE)
                {
                    SQCActionRuleItemSO itemSO = new SQCActionRuleItemSO();
                    TranslateSQCActionRuleItemBusinessEntityToServiceObject(processBE, ref itemSO);
                    processessSO.Add(itemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return processessSO;
        }

        /// <summary>
        /// Inserts new SQCActionRuleItem.
        /// </summary>
        /// <param name="SQCActionRuleItem">The SQCActionRuleItemSO.</param>
        /// <returns>The new inserted SQCActionRuleItemSO.</returns>
        public SQCActionRuleItemSO InsertSQCActionRuleItem(SQCActionRuleItemSO SQCActionRuleItem)
        {
            try
            {
                SQCActionRuleItem SQCActionRuleItemBE = new SQCActionRuleItem();
                // The full incoming SO, including its ID and audit fields, is copied into the new
                // entity before insertion.
                TranslateSQCActionRuleItemServiceObjectToBusinessEntity(SQCActionRuleItem, ref SQCActionRuleItemBE);

                // If InsertOne returned null, the next line would throw a NullReferenceException,
                // which the catch logs and rethrows.
                SQCActionRuleItem newSQCActionRuleItemInserted = new SQCActionRuleItemDataController().InsertOne(SQCActionRuleItemBE);
                // Only CreatedBy, CreatedOn and the new ID are copied back onto the caller's own
                // object; every other field stays as the caller sent it, even if InsertOne changed
                // it on the entity.
                SQCActionRuleItem.CreatedBy = newSQCActionRuleItemInserted.CreatedBy;
                SQCActionRuleItem.CreatedOn = newSQCActionRuleItemInserted.CreatedOn;
                SQCActionRuleItem.SQCActionRuleItemID = newSQCActionRuleItemInserted.SQCActionRuleItemID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // The returned SO is the same instance that was passed in, now carrying the values
            // copied back above.
            return SQCActionRuleItem;
        }

        /// <summary>
        /// Inserts many SQCActionRuleItems
        /// </summary>
        /// <param name="SQCActionRuleItem">The SQCActionRuleItems.</param>
        /// <returns>The inserted SQCActionRuleItemSO</returns>
        public List<SQCActionRuleItemSO> InsertManySQCActionRuleItem(List<SQCActionRuleItemSO> SQCActionRuleItem)
        {
            // Unlike the single insert, this builds new SOs from the returned entities, so the
            // caller's input objects are left unchanged.
            List<SQCActionRuleItemSO> SQCActionRuleItemSO = new List<SQCActionRuleItemSO>();
            try
            {
                // Translate SO to BE
                List<SQCActionRuleItem> processesBE = new List<SQCActionRuleItem>();
                foreach (SQCActionRuleItemSO itemSO in SQCActionRuleItem)
                {
                    SQCActionRuleItem itemBE = new SQCActionRuleItem();
                    TranslateSQCActionRuleItemServiceObjectToBusinessEntity(itemSO, ref itemBE);
                    processesBE.Add(itemBE);
                }
                // All items are translated before this single call, so nothing reaches InsertMany
                // unless the whole input list could be walked.
                List<SQCActionRuleItem> processesBEInserted = new SQCActionRuleItemDataController().InsertMany(processesBE);

                // Translate BE to SO
                foreach (SQCActionRuleItem itemBE in processesBEInserted)
                {
                    SQCActionRuleItemSO itemSO = new SQCActionRuleItemSO();
                    TranslateSQCActionRuleItemBusinessEntityToServiceObject(itemBE, ref itemSO);
                    SQCActionRuleItemSO.Add(itemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SQCActionRuleItemSO;
        }

        /// <summary>
        /// Updates the SQCActionRuleItem.
        /// </summary>
        /// <param name="SQCActionRuleItem">The SQCActionRuleItemSO.</param>
        public void UpdateSQCActionRuleItem(SQCActionRuleItemSO SQCActionRuleItem)
        {
            try
            {
                SQCActionRuleItem _SQCActionRuleItemBE = new SQCActionRuleItem();
                // Every field, audit fields included, comes from the caller's SO; a field the
                // caller left at its default is passed to UpdateOne as that default.
                TranslateSQCActionRuleItemServiceObjectToBusinessEntity(SQCActionRuleItem, ref _SQCActionRuleItemBE);

                new SQCActionRuleItemDataController().UpdateOne(_SQCActionRuleItemBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the many SQCActionRuleItems.
        /// </summary>
        /// <param name="SQCActionRuleItem">The SQCActionRuleItem</param>
        public void UpdateManySQCActionRuleItem(List<SQCActionRuleItemSO> SQCActionRuleItem)
        {
            try
            {
                // Translate SO to BE
                List<SQCActionRuleItem> SQCActionRuleItemsBE = new List<SQCActionRuleItem>();
                // A null SO in the list is not rejected: the translator skips it, and a BE with
                // default values is sent along with the rest.
                foreach (SQCActionRuleItemSO SQCActionRuleItemSO in SQCActionRuleItem)
                {
                    SQCActionRuleItem SQCActionRuleItemBE = new SQCActionRuleItem();
                    TranslateSQCActionRuleItemServiceObjectToBusinessEntity(SQCActionRuleItemSO, ref SQCActionRuleItemBE);
                    SQCActionRuleItemsBE.Add(SQCActionRuleItemBE);
                }

                // The whole batch is handed over in one call after translation; how a failure
                // inside it affects the other items is decided by UpdateMany.
                new SQCActionRuleItemDataController().UpdateMany(SQCActionRuleItemsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes an SQCActionRuleItem.
        /// </summary>
        /// <param name="SQCActionRuleItem">The SQCActionRuleItem.</param>
        public void DeleteSQCActionRuleItem(SQCActionRuleItemSO SQCActionRuleItem)
        {
            try
            {
                SQCActionRuleItem processTypeBE = new SQCActionRuleItem();
                // The whole SO is translated, not just its ID; which fields DeleteOne uses is up
                // to the controller.
                TranslateSQCActionRuleItemServiceObjectToBusinessEntity(SQCActionRuleItem, ref processTypeBE);
                new SQCActionRuleItemDataController().DeleteOne(processTypeBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes many SQCActionRuleItems.
        /// </summary>
        /// <param name="SQCActionRuleItem">The SQCActionRuleItem.</param>
        public void DeleteManySQCActionRuleItem(List<SQCActionRuleItemSO> SQCActionRuleItem)
        {
            try
            {
                // Translate SO to BE
                List<SQCActionRuleItem> SQCActionRuleItemsBE = new List<SQCActionRuleItem>();
                // Same translation loop as the batch update, with the same handling of null
                // entries.
                foreach (SQCActionRuleItemSO SQCActionRuleItemSO in SQCActionRuleItem)
                {
                    SQCActionRuleItem SQCActionRuleItemBE = new SQCActionRuleItem();
                    TranslateSQCActionRuleItemServiceObjectToBusinessEntity(SQCActionRuleItemSO, ref SQCActionRuleItemBE);
                    SQCActionRuleItemsBE.Add(SQCActionRuleItemBE);
                }

                new SQCActionRuleItemDataController().DeleteMany(SQCActionRuleItemsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Searches the SQCActionRuleItem based on the provided paramter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>List of SQCActionRuleItem</returns>
        public List<SQCActionRuleItemSO> SQCActionRuleItemSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SQCActionRuleItemSO> items = new List<SQCActionRuleItemSO>();
                // The search parameter reaches the controller unchanged; this method only converts
                // the matching entities.
                List<SQCActionRuleItem> itemsBE = new SQCActionRuleItemDataController().Search(parameter);

                foreach (SQCActionRuleItem itemBE in itemsBE)
                {
                    SQCActionRuleItemSO itemSO = new SQCActionRuleItemSO();
                    TranslateSQCActionRuleItemBusinessEntityToServiceObject(itemBE, ref itemSO);
                    items.Add(itemSO);
                }

                // The list is returned from inside the try, so an exception in any translation
                // leaves the caller with nothing but the rethrown error.
                return items;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCActionRuleItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Processes the Manay SQCActionRuleItem XML.
        /// </summary>
        /// <param name = "items" > The SQCActionRuleItem</param>
        public List<SQCActionRuleItemSO> ProcessManySQCActionRuleItemXML(List<SQCActionRuleItemSO> items)
        {
            List<SQCActionRuleItemSO> itemsSO = new List<SQCActionRuleItemSO>();
            try
            {
                // Translate SO to BE
                List<SQCActionRuleItem> processBE = new List<SQCActionRuleItem>();
                foreach (SQCActionRuleItemSO itemSO in items)
                {
                    SQCActionRuleItem itemBE = new SQCActionRuleItem();
                    // Items are translated in input order, and a null item becomes a default BE,
                    // as in the other batch methods.
                    TranslateSQCActionRuleItemServiceObjectToBusinessEntity(itemSO, ref itemBE);
                    processBE.Add(itemBE);
                }

                // The controller's returned list, not the input, decides what the caller gets
                // back, so its count can differ from the number of items sent.
                List<SQCActionRuleItem> updatedItemBE = new SQCActionRuleItemDataController().ProcessManySQCActionRuleItemXML(processBE);

                // Translate BE to SO
                foreach (SQCActionRuleItem assetClientContactToReportBE in updatedItemBE)
                {
                    // Each returned entity gets a new SO, so the caller's input objects are left
                    // unchanged.
                    SQCActionRuleItemSO itemSO = new SQCActionRuleItemSO();
                    TranslateSQCActionRuleItemBusinessEntityToServiceObject(assetClientContactToReportBE, ref itemSO);
                    itemsSO.Add(itemSO);
                }
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return itemsSO;
        }

        #region "Private Functions "
        /// <summary>
        /// Copies all fourteen properties from entity to service object. If either argument is
        /// null, nothing is copied and the target keeps its current values. A property added to
        /// both types must be added here and in the reverse translator, or it will be silently
        /// dropped in one direction.
        /// </summary>
        private void TranslateSQCActionRuleItemBusinessEntityToServiceObject(SQCActionRuleItem _objBE, ref SQCActionRuleItemSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SQCActionRuleItemID = _objBE.SQCActionRuleItemID;
                _objSO.SQCActionRuleID = _objBE.SQCActionRuleID;
                _objSO.DataPointTypeID = _objBE.DataPointTypeID;
                _objSO.SQCActionID = _objBE.SQCActionID;
                _objSO.Expression = _objBE.Expression;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the translator above, with the same fourteen properties and the same null
        /// rule, so a round trip through both keeps every mapped value. The ref keyword is not
        /// needed for the copy, since only properties of the existing entity are set.
        /// </summary>
        private void TranslateSQCActionRuleItemServiceObjectToBusinessEntity(SQCActionRuleItemSO _objSO, ref SQCActionRuleItem _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SQCActionRuleItemID = _objSO.SQCActionRuleItemID;
                _objBE.SQCActionRuleID = _objSO.SQCActionRuleID;
                _objBE.DataPointTypeID = _objSO.DataPointTypeID;
                _objBE.SQCActionID = _objSO.SQCActionID;
                _objBE.Expression = _objSO.Expression;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        
        #endregion
    }
}
