/*
 * Moves item data between ItemSO service objects and Item entities. Each public method converts
 * incoming ItemSO objects to entities, hands them to a new ItemDataController, and converts any
 * entities that come back into ItemSO objects. The two static Translate methods do every
 * conversion by copying the same property list in opposite directions, so both must change
 * together when a property is added. No state is kept between calls. Each method catches any
 * exception, passes it with a fixed message to BVLogger.LogException, and rethrows it unchanged,
 * so callers still see the original failure.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so every method works only from its arguments and a controller it creates
    /// itself.
    /// </summary>
    public class ItemService
    {
        /// <summary>
        /// Returns a new ItemSO filled from the entity that GetOne returns for id. If GetOne
        /// returns null, the translate step copies nothing, so the caller gets a
        /// default-constructed ItemSO instead of null; a caller that must detect a missing item has
        /// to check its fields, such as ItemID.
        /// </summary>
        public ItemSO GetItemByItemID(int id)
        {
            ItemSO retSO = new ItemSO();
            try
            {
                Item retBE = new ItemDataController().GetOne(id);
                TranslateItemBusinessEntityToServiceObject(retBE, ref retSO); 
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the caught exception with its original stack trace once it
                // has been logged.
                throw;
            }
            return retSO;
        }

        /// <summary>
        /// Fetches entities for the given ids in one GetMany call and translates each into a new
        /// ItemSO. The output order and count follow the list GetMany returns, not the id list
        /// passed in.
        /// </summary>
        public List<ItemSO> GetManyItem(List<int> id)
        {
            List<ItemSO> retSO = new List<ItemSO>();
            try
            {
                List<Item> retBEs = new ItemDataController().GetMany(id);
                foreach (Item retBE in retBEs)
                {
                    ItemSO tmpSO = new ItemSO();
                    TranslateItemBusinessEntityToServiceObject(retBE, ref tmpSO);
                    retSO.Add(tmpSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retSO;
        }

        /// <summary>
        /// Uses the same translation loop as GetManyItem, but over every entity GetAll returns. The
        /// list is created before the try, so an empty result gives an empty list rather than null.
        /// </summary>
        public List<ItemSO> GetAllItem()
        {
            List<ItemSO> retSO = new List<ItemSO>();
            try
            {
                List<Item> retBEs = new ItemDataController().GetAll();
                foreach (Item retBE in retBEs)
                {
                    ItemSO tmpSO = new ItemSO();
                    TranslateItemBusinessEntityToServiceObject(retBE, ref tmpSO);
                    retSO.Add(tmpSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retSO;
        }

        /// <summary>
        /// Inserts one item, then writes back onto the caller's own ItemSO only the ItemID,
        /// CreatedBy and CreatedOn from the entity InsertOne returns, and returns that same object.
        /// Example: an ItemSO sent with ItemID 0 comes back with the ItemID from retBE, while
        /// fields such as LastUpdatedOn keep the values the caller sent.
        /// </summary>
        public ItemSO InsertItem(ItemSO Item)
        {
            try
            {
                Item BusinessEntityItem = new Item();
                // Translation comes before InsertOne, so the controller receives a separate Item
                // entity and the ItemSO itself is never passed below this layer.
                TranslateItemServiceObjectToBusinessEntity(Item, ref BusinessEntityItem);
                Item retBE = new ItemDataController().InsertOne(BusinessEntityItem);
                // Only these three values are copied back. Any other property that differs on
                // retBE is not reflected in the returned ItemSO.
                Item.CreatedBy = retBE.CreatedBy;
                Item.CreatedOn = retBE.CreatedOn;
                Item.ItemID = retBE.ItemID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Item;
        }

        /// <summary>
        /// Unlike InsertItem, this leaves the input ItemSO objects untouched. The result is a new
        /// list of new ItemSO objects built from every entity InsertMany returns, so any values on
        /// those entities appear only in the returned list.
        /// </summary>
        public List<ItemSO> InsertManyItem(List<ItemSO> Item)
        {
            List<ItemSO> retSO = new List<ItemSO>();
            try
            {
                List<Item> BusinessEntityItem = new List<Item>();
                // All items are translated before the single InsertMany call. A null element still
                // adds a blank Item to the batch, because the translate step skips copying but
                // tmpBE is added anyway.
                foreach (ItemSO item in Item)
                {
                    Item tmpBE = new Item();
                    TranslateItemServiceObjectToBusinessEntity(item, ref tmpBE);
                    BusinessEntityItem.Add(tmpBE);
                }

                List<Item> retBEs = new ItemDataController().InsertMany(BusinessEntityItem);

                foreach (Item retBE in retBEs)
                {
                    ItemSO tmpSO = new ItemSO();
                    TranslateItemBusinessEntityToServiceObject(retBE, ref tmpSO);
                    retSO.Add(tmpSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retSO;
        }

        /// <summary>
        /// Sends every property of the ItemSO to UpdateOne, including CreatedOn, CreatedBy and
        /// RCount, so whatever the caller holds in each field is what reaches the controller. Any
        /// change UpdateOne makes to the entity stays on the local BusinessEntityItem and is not
        /// returned.
        /// </summary>
        public void UpdateItem(ItemSO Item)
        {
            try
            {
                Item BusinessEntityItem = new Item();
                TranslateItemServiceObjectToBusinessEntity(Item, ref BusinessEntityItem);
                new ItemDataController().UpdateOne(BusinessEntityItem);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the whole batch first and then makes a single UpdateMany call. An empty input
        /// list still reaches UpdateMany as an empty batch.
        /// </summary>
        public void UpdateManyItem(List<ItemSO> Item)
        {
            try
            {
                List<Item> BusinessEntityItem = new List<Item>();
                foreach (ItemSO item in Item)
                {
                    Item tmpBE = new Item();
                    TranslateItemServiceObjectToBusinessEntity(item, ref tmpBE);
                    BusinessEntityItem.Add(tmpBE);
                }

                new ItemDataController().UpdateMany(BusinessEntityItem);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The full ItemSO is translated, not just its ItemID, so DeleteOne receives every property
        /// the caller set.
        /// </summary>
        public void DeleteItem(ItemSO Item)
        {
            try
            {
                Item BusinessEntityItem = new Item();
                TranslateItemServiceObjectToBusinessEntity(Item, ref BusinessEntityItem);
                new ItemDataController().DeleteOne(BusinessEntityItem);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Uses the same batching as UpdateManyItem and ends in one DeleteMany call, with the
        /// entities in the caller's order.
        /// </summary>
        public void DeleteManyItem(List<ItemSO> Item)
        {
            try
            {
                List<Item> BusinessEntityItem = new List<Item>();
                foreach (ItemSO item in Item)
                {
                    Item tmpBE = new Item();
                    TranslateItemServiceObjectToBusinessEntity(item, ref tmpBE);
                    BusinessEntityItem.Add(tmpBE);
                }

                new ItemDataController().DeleteMany(BusinessEntityItem);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter through untouched and only translates the matching entities.
        /// The return sits inside the try, so the list is handed back only when the search and
        /// every translation succeed.
        /// </summary>
        public List<ItemSO> ItemSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ItemSO> retSO = new List<ItemSO>();
                List<Item> retBEs = new ItemDataController().Search(parameter);
                foreach (Item retBE in retBEs)
                {
                    ItemSO tmpSO = new ItemSO();
                    TranslateItemBusinessEntityToServiceObject(retBE, ref tmpSO);
                    retSO.Add(tmpSO);

                }

                return retSO;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Has the same shape as InsertManyItem but delegates to the controller's
        /// ProcessManyItemXML. The result is built from the entities that call returns, and the
        /// caller's ItemSO objects are not updated.
        /// </summary>
        public List<ItemSO> ProcessManyItemXML(List<ItemSO> items)
        {
            List<ItemSO> retSO = new List<ItemSO>();
            try
            {
                List<Item> BusinessEntityItemLst = new List<Item>();
                foreach (ItemSO bookItem in items)
                {
                    Item tmpBookItem = new Item();
                    TranslateItemServiceObjectToBusinessEntity(bookItem, ref tmpBookItem);
                    BusinessEntityItemLst.Add(tmpBookItem);
                }
                List<Item> retBEs = new ItemDataController().ProcessManyItemXML(BusinessEntityItemLst);

                foreach (Item retBE in retBEs)
                {
                    ItemSO tmpSO = new ItemSO();
                    TranslateItemBusinessEntityToServiceObject(retBE, ref tmpSO);
                    retSO.Add(tmpSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return retSO;
        }


        /// <summary>
        /// Copies each listed property of an Item onto an existing ItemSO, filling it in place
        /// without replacing it. If either argument is null, the method returns without copying or
        /// throwing. A property not listed here keeps its current value on the ItemSO. Because the
        /// method is public and static, it can be called without an ItemService instance.
        /// </summary>
        public static void TranslateItemBusinessEntityToServiceObject(Item _objBE, ref ItemSO _objSO)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.ItemID = _objBE.ItemID;
                _objSO.ItemCode = _objBE.ItemCode;
                _objSO.Description = _objBE.Description;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.Active = _objBE.Active;
                _objSO.Type = _objBE.Type;
                _objSO.SubType = _objBE.SubType;
                _objSO.Manufacturer = _objBE.Manufacturer;
                _objSO.DefaultCost = _objBE.DefaultCost;
                _objSO.DefaultCurrencyID = _objBE.DefaultCurrencyID;
                _objSO.DefaultQuantity = _objBE.DefaultQuantity;
                _objSO.DefaultVendorID = _objBE.DefaultVendorID;
                _objSO.DefaultStorageLocation = _objBE.DefaultStorageLocation;
                _objSO.DefaultUnitID = _objBE.DefaultUnitID;
                _objSO.ThresholdMinQty = _objBE.ThresholdMinQty;
                _objSO.ThresholdMaxQty = _objBE.ThresholdMaxQty;
                _objSO.Barcode = _objBE.Barcode;
                _objSO.EnableInventory = _objBE.EnableInventory;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.Flags = _objBE.Flags;
                _objSO.DefaultStorageItemID = _objBE.DefaultStorageItemID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Does the same copy in the other direction, with the same property list and null rule.
        /// Keeping the two lists identical is what lets an item go out through a Get and come back
        /// through an Update without losing fields.
        /// </summary>
        public static void TranslateItemServiceObjectToBusinessEntity(ItemSO _objSO, ref Item _objBE)
        {
            if ((_objBE != null) && (_objSO != null))
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ItemID = _objSO.ItemID;
                _objBE.ItemCode = _objSO.ItemCode;
                _objBE.Description = _objSO.Description;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.Active = _objSO.Active;
                _objBE.Type = _objSO.Type;
                _objBE.SubType = _objSO.SubType;
                _objBE.Manufacturer = _objSO.Manufacturer;
                _objBE.DefaultCost = _objSO.DefaultCost;
                _objBE.DefaultCurrencyID = _objSO.DefaultCurrencyID;
                _objBE.DefaultQuantity = _objSO.DefaultQuantity;
                _objBE.DefaultVendorID = _objSO.DefaultVendorID;
                _objBE.DefaultStorageLocation = _objSO.DefaultStorageLocation;
                _objBE.DefaultUnitID = _objSO.DefaultUnitID;
                _objBE.ThresholdMinQty = _objSO.ThresholdMinQty;
                _objBE.ThresholdMaxQty = _objSO.ThresholdMaxQty;
                _objBE.Barcode = _objSO.Barcode;
                _objBE.EnableInventory = _objSO.EnableInventory;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.Flags = _objSO.Flags;
                _objBE.DefaultStorageItemID = _objSO.DefaultStorageItemID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
