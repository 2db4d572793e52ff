/*
 * Exposes storage items to the service layer by translating between StorageItemSO service objects
 * and StorageItem business entities, and hands storage-item persistence to
 * StorageItemDataController. Most public methods follow one path: translate each input from
 * service object to entity, call the controller, translate any returned entities back, and on
 * failure log through BVLogger and rethrow. CreateStorageItemByTemplate copies an existing item in
 * two batch passes. The first pass inserts the copies to obtain IDs, and the second updates names
 * and barcodes built from those IDs, while the template's hazards and cautions are duplicated onto
 * each copy. GetStorageItemData answers mobile downloads with a raw SQL search, and
 * GetNewStorageItemName with GetNextID expands placeholder tokens in naming formats.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServiceObjects.WCF_OBLAVAN_Interfaces;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so every instance behaves the same; controllers and other services are
    /// created fresh inside each call.
    /// </summary>
    public class StorageItemService
    {

        #region IStorageItemService Related

        /// <summary>
        /// Returns a new empty StorageItemSO rather than null when the controller yields no entity,
        /// because the translator skips a null source and leaves the fresh object untouched.
        /// </summary>
        public StorageItemSO GetStorageItemByStorageItemID(int id)
        {
            StorageItemSO _itemSO = new StorageItemSO();
            try
            {
                StorageItem _item = new StorageItemDataController().GetOne(id);
                TranslateStorageItemBusinessEntityToServiceObject(_item, ref _itemSO);
            }
            catch (Exception ex)
            {
                // Every public data method logs with the same message and then uses a bare throw,
                // so the caller still receives the original exception after it has been logged.
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _itemSO;
        }
        /// <summary>
        /// Translates the controller's entities one by one in the order the controller returns
        /// them; an empty ID list or no matches gives an empty list.
        /// </summary>
        public List<StorageItemSO> GetManyStorageItem(List<int> id)
        {
            List<StorageItemSO> _itemSO = new List<StorageItemSO>();
            try
            {
                // Matching of the requested IDs, including duplicate or unknown ones, is left
                // entirely to the controller.
                List<StorageItem> _items = new StorageItemDataController().GetMany(id);
                foreach (StorageItem n in _items)
                {
                    StorageItemSO m = new StorageItemSO();
                    TranslateStorageItemBusinessEntityToServiceObject(n, ref m);
                    _itemSO.Add(m);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _itemSO;
        }
        /// <summary>
        /// Loads every storage item the controller returns and wraps each in a new service object,
        /// with no filtering here.
        /// </summary>
        public List<StorageItemSO> GetAllStorageItem()
        {
            List<StorageItemSO> _itemSO = new List<StorageItemSO>();
            try
            {
                List<StorageItem> _items = new StorageItemDataController().GetAll();
                foreach (StorageItem n in _items)
                {
                    StorageItemSO m = new StorageItemSO();
                    TranslateStorageItemBusinessEntityToServiceObject(n, ref m);
                    _itemSO.Add(m);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _itemSO;
        }

        /// <summary>
        /// Mutates and returns the caller's own object instead of a new one: only CreatedBy,
        /// CreatedOn and the generated StorageItemID are copied back from the inserted entity, and
        /// every other field keeps the value the caller sent.
        /// </summary>
        public StorageItemSO InsertStorageItem(StorageItemSO StorageItem)
        {
            try
            {
                StorageItem _item = new StorageItem();
                TranslateStorageItemServiceObjectToBusinessEntity(StorageItem, ref _item);
                // The controller's returned entity is the only source of the new ID; the
                // translated entity passed in is not read again.
                StorageItem newItem = new StorageItemDataController().InsertOne(_item);
                StorageItem.CreatedBy = newItem.CreatedBy;
                StorageItem.CreatedOn = newItem.CreatedOn;
                StorageItem.StorageItemID = newItem.StorageItemID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return StorageItem;
        }
        /// <summary>
        /// Unlike InsertStorageItem, this returns fresh service objects built from the entities the
        /// controller returns, so callers get every field as stored and the input list is left
        /// unchanged.
        /// </summary>
        public List<StorageItemSO> InsertManyStorageItem(List<StorageItemSO> StorageItem)
        {
            List<StorageItemSO> _insertedItems = new List<StorageItemSO>();
            try
            {
                List<StorageItem> _lstNewItem = new List<StorageItem>();
                foreach (StorageItemSO _itemSO in StorageItem)
                {
                    StorageItem n = new StorageItem();
                    TranslateStorageItemServiceObjectToBusinessEntity(_itemSO, ref n);
                    _lstNewItem.Add(n);
                }
                // All entities go to the controller in a single batch call after the whole input
                // list has been translated.
                List<StorageItem> _items = new StorageItemDataController().InsertMany(_lstNewItem);
                foreach (StorageItem m in _items)
                {
                    StorageItemSO k = new StorageItemSO();
                    TranslateStorageItemBusinessEntityToServiceObject(m, ref k);
                    _insertedItems.Add(k);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _insertedItems;
        }

        /// <summary>
        /// Sends the whole translated object, so every mapped field, including ones the caller did
        /// not mean to change, reaches the controller.
        /// </summary>
        public void UpdateStorageItem(StorageItemSO StorageItem)
        {
            try
            {
                StorageItem _item = new StorageItem();
                TranslateStorageItemServiceObjectToBusinessEntity(StorageItem, ref _item);
                new StorageItemDataController().UpdateOne(_item);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates all items first and then issues one batch update; a translation or controller
        /// failure is logged and rethrown for the whole batch.
        /// </summary>
        public void UpdateManyStorageItem(List<StorageItemSO> StorageItem)
        {
            try
            {
                List<StorageItem> _lstNewItem = new List<StorageItem>();
                foreach (StorageItemSO _itemSO in StorageItem)
                {
                    StorageItem n = new StorageItem();
                    TranslateStorageItemServiceObjectToBusinessEntity(_itemSO, ref n);
                    _lstNewItem.Add(n);
                }
                new StorageItemDataController().UpdateMany(_lstNewItem);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The full object is translated even for a delete; which fields the controller uses to
        /// identify the row is decided there.
        /// </summary>
        public void DeleteStorageItem(StorageItemSO StorageItem)
        {
            try
            {
                StorageItem _item = new StorageItem();
                TranslateStorageItemServiceObjectToBusinessEntity(StorageItem, ref _item);
                new StorageItemDataController().DeleteOne(_item);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds the full entity list before the single batch delete call, as the other batch
        /// methods do.
        /// </summary>
        public void DeleteManyStorageItem(List<StorageItemSO> StorageItem)
        {
            try
            {
                List<StorageItem> _lstNewItem = new List<StorageItem>();
                foreach (StorageItemSO _itemSO in StorageItem)
                {
                    StorageItem n = new StorageItem();
                    TranslateStorageItemServiceObjectToBusinessEntity(_itemSO, ref n);
                    _lstNewItem.Add(n);
                }
                new StorageItemDataController().DeleteMany(_lstNewItem);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Passes the search parameter straight to the controller and returns flat service objects
        /// with no related data attached.
        /// </summary>
        public List<StorageItemSO> StorageItemSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<StorageItemSO> _itemSO = new List<StorageItemSO>();

                List<StorageItem> _items = new StorageItemDataController().Search(parameter);
                foreach (StorageItem _item in _items)
                {
                    StorageItemSO _newItemSO = new StorageItemSO();
                    TranslateStorageItemBusinessEntityToServiceObject(_item, ref _newItemSO);
                    _itemSO.Add(_newItemSO);
                }
                return _itemSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Same search as the overload above, but ConvertToSOs attaches the related objects named
        /// in extendedItems, such as templates or hazards.
        /// </summary>
        public List<StorageItemSO> StorageItemSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                List<StorageItemSO> storages = new List<StorageItemSO>();

                List<StorageItem> stgItems = new StorageItemDataController().Search(parameter);
                // A null extendedItems list makes ConvertToSOs return plain translations, matching
                // the single-argument overload.
                return ConvertToSOs(stgItems, extendedItems);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// Used by CreateStorageItemByTemplate for both its insert pass and its update pass. The
        /// ActionRequired value on each item travels through the translator unchanged, so the
        /// controller's batch XML call receives it and acts on it.
        /// </summary>
        public List<StorageItemSO> ProcessManyStorageItemXML(List<StorageItemSO> items)
        {
            List<StorageItemSO> _insertedItems = new List<StorageItemSO>();
            try
            {
                List<StorageItem> lstNewEntity = new List<StorageItem>();
                foreach (StorageItemSO _itemSO in items)
                {
                    StorageItem newitem = new StorageItem();
                    TranslateStorageItemServiceObjectToBusinessEntity(_itemSO, ref newitem);
                    lstNewEntity.Add(newitem);
                }
                // The returned list is built only from the controller's result, which is where the
                // first template pass gets the generated IDs.
                List<StorageItem> _updatedItems = new StorageItemDataController().ProcessManyStorageItemXML(lstNewEntity);
                foreach (StorageItem _item in _updatedItems)
                {
                    StorageItemSO _updatedItemSO = new StorageItemSO();
                    TranslateStorageItemBusinessEntityToServiceObject(_item, ref _updatedItemSO);
                    _insertedItems.Add(_updatedItemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _insertedItems;
        }

        /// <summary>
        /// Clones the item with ID templateStorageItemID copy times into locationID, stamping
        /// createdBy and createdOn on each clone. It returns the created items with their copied
        /// hazards and cautions attached. A copy of zero or less builds no items.
        /// </summary>
        public List<StorageItemSO> CreateStorageItemByTemplate(int templateStorageItemID, int locationID, int copy, string createdBy, DateTime? createdOn)
        {
            List<StorageItemSO> processedItems = new List<StorageItemSO>();

            try
            {
                // Reads the template through a second instance of this service; the instance holds
                // no state, so this is the same as calling it on this one.
                StorageItemSO templateStorageItemSO = new StorageItemService().GetStorageItemByStorageItemID(templateStorageItemID);
                if (templateStorageItemSO != null)
                {
                    // Default barcode prefix; a clone's barcode becomes this prefix followed by
                    // its new StorageItemID, for example "STG" and 42 give "STG42".
                    string barcode = "STG";

                    // StorageItemTemplateID is nullable, and a null compares as not greater than
                    // zero, so templates without a template ID keep the "STG" prefix.
                    if (templateStorageItemSO.StorageItemTemplateID > 0)
                    {
                        var states = new StorageService().GetStorageItemTemplateByID(templateStorageItemSO.StorageItemTemplateID.Value);

                        // Bit test against the template definition's flags: when the StorageBox
                        // bit is set, the prefix becomes "STGB", so ID 42 gives "STGB42".
                        if ((states.Flags & (int)StorageItemTemplateFlags.StorageBox) == (int)StorageItemTemplateFlags.StorageBox)
                        {
                            barcode = "STGB";
                        }
                    }

                    HazardObjectService hazardObjectService = new HazardObjectService();
                    StorageItemCautionService storageItemCautionService = new StorageItemCautionService();

                    //Get hazard items
                    List<HazardObjectSO> hazardObjects = hazardObjectService.GetManyHazardObjectsByField(new List<string>() { templateStorageItemSO.StorageItemID.ToString() }, "RecordID", "BelongsTo=StorageItem");
                    //Get Cautions
                    List<StorageItemCautionSO> storageCautions = storageItemCautionService.GetManyStorageItemCautionsByField(new List<string>() { templateStorageItemSO.StorageItemID.ToString() }, "StorageItemID", "");

                    string itemNameFormat = templateStorageItemSO.ItemNameFormat;
                    // A null Flags value counts as not CFA. The CFA choice decides both how names
                    // are built in the copy loop and whether the ID suffix is added later.
                    bool flagCFA = templateStorageItemSO.Flags.HasValue ? (templateStorageItemSO.Flags.Value & (int)StorageLocationFlags.CFA) == (int)StorageLocationFlags.CFA : false;
                    NameValueSetDetailSO fieldDetail = null;
                    string typeName = string.Empty, fieldName = string.Empty, typeText = string.Empty;

                    if (flagCFA)
                    {
                        // For CFA items, the naming rules come from the StorageNamingFormat
                        // name-value set: Value1 must equal the template's ItemNameFormat, Value2
                        // supplies the numbering type, and Value3 holds the field name and the
                        // format text.
                        var nameValueSetDetails = new NameValueSetService().GetAllNameValueSetDetailByNameValueType((int)NameValueSetDetailType.StorageNamingFormat);
                        
                        if (nameValueSetDetails != null && nameValueSetDetails.Count() > 0)
                        {
                            fieldDetail = nameValueSetDetails.Find(n => n.Value1 == templateStorageItemSO.ItemNameFormat);
                            if (fieldDetail != null)
                            {
                                typeName = fieldDetail.Value2;

                                if (!String.IsNullOrEmpty(fieldDetail.Value3))
                                {
                                    // Value3 is split on semicolons, and only the first two parts
                                    // are used; for example "Box;BX-#NUMERIC#PAD-4" gives
                                    // fieldName "Box" and typeText "BX-#NUMERIC#PAD-4". Fewer than
                                    // two parts leave both empty, which sends the copy loop to the
                                    // plain-name branch.
                                    string[] parameters = fieldDetail.Value3.Split(';');
                                    if (parameters != null && parameters.Length >= 2)
                                    {
                                        fieldName = parameters[0];
                                        typeText = parameters[1];
                                    }
                                }
                            }
                        }
                    }

                    List<StorageItemSO> templateStorageItems = new List<StorageItemSO>();

                    // Builds one insert candidate per copy. Names are generated inside the loop,
                    // so when the format contains #NUMERIC each copy asks GetNextID for its own
                    // number.
                    for (int i = 0; i < copy; i++)
                    {
                        string newItemName = string.Empty;

                        // All three naming values must be non-empty; otherwise the clone simply
                        // takes the template's ItemNameFormat as its name, and for non-CFA items
                        // that name gets the ID appended after insertion.
                        if (flagCFA && !string.IsNullOrEmpty(typeName) && !string.IsNullOrEmpty(fieldName) && !string.IsNullOrEmpty(typeText))
                        {
                            newItemName = GetNewStorageItemName(typeText, typeName, fieldName, createdOn, locationID);
                        }
                        else
                        {
                            newItemName = templateStorageItemSO.ItemNameFormat;
                        }

                        // The clone copies the template's descriptive fields but not its Barcode,
                        // Flags or ItemNameFormat, and it is forced Active. TemplateStorageItemID
                        // links the clone back to the item it was copied from.
                        StorageItemSO item = new StorageItemSO()
                        {
                            StorageItemName = newItemName,
                            StorageItemDescription = templateStorageItemSO.StorageItemDescription,
                            StorageItemTemplateID = templateStorageItemSO.StorageItemTemplateID,
                            ParentStorageItemID = templateStorageItemSO.ParentStorageItemID,
                            ItemWidth = templateStorageItemSO.ItemWidth,
                            ItemHeight = templateStorageItemSO.ItemHeight,
                            ItemLength = templateStorageItemSO.ItemLength,
                            Capacity = templateStorageItemSO.Capacity,
                            Movable = templateStorageItemSO.Movable,
                            CreatedBy = createdBy,
                            CreatedOn = createdOn,
                            Active = true,
                            Unit = templateStorageItemSO.Unit,
                            StatusID = templateStorageItemSO.StatusID,
                            TotalWeight = templateStorageItemSO.TotalWeight,
                            LocationID = locationID,
                            ClientID = templateStorageItemSO.ClientID,
                            StorageMaterialTypeID = templateStorageItemSO.StorageMaterialTypeID,
                            IsStorageLocationForDisposal = templateStorageItemSO.IsStorageLocationForDisposal,
                            OpenDate = templateStorageItemSO.OpenDate,
                            CloseDate = templateStorageItemSO.CloseDate,
                            DivisionID = templateStorageItemSO.DivisionID,
                            TemplateStorageItemID = templateStorageItemSO.StorageItemID,
                            ActionRequired = "Insert",
                        };

                        templateStorageItems.Add(item);
                    }

                    //Create Storage Items
                    List<StorageItemSO> createdStorageItems = ProcessManyStorageItemXML(templateStorageItems);

                    // The list is emptied and reused to hold the update batch; the created items
                    // are kept in createdStorageItems.
                    templateStorageItems.Clear();

                    List<HazardObjectSO> hazardObjSOs = new List<HazardObjectSO>();
                    List<StorageItemCautionSO> itemCautionSOs = new List<StorageItemCautionSO>();
                    // Second pass over the inserted items: each needs its generated StorageItemID
                    // before its barcode, its non-CFA name and its hazard and caution records can
                    // be built.
                    foreach (StorageItemSO storageItem in createdStorageItems)
                    {
                        if (!flagCFA)
                        {
                            // Only non-CFA names get the ID suffix, so a template name "Rack" and
                            // new ID 42 give "Rack 42". CFA names were already made unique through
                            // the numbering format.
                            storageItem.StorageItemName = string.Format("{0} {1}", storageItem.StorageItemName, storageItem.StorageItemID);
                        }

                        storageItem.Barcode = string.Format("{0}{1}", barcode, storageItem.StorageItemID.ToString());

                        // Switching the marker to "Update" makes the second batch call write the
                        // new name and barcode onto the rows the first call created.
                        storageItem.ActionRequired = "Update";
                        templateStorageItems.Add(storageItem);
                        // Every template hazard is copied onto every clone, so 3 clones of an item
                        // with 2 hazards give 6 new hazard records, each keyed by the clone's ID
                        // as a string in RecordID.
                        foreach (HazardObjectSO ho in hazardObjects)
                        {
                            HazardObjectSO newHazard = new HazardObjectSO()
                            {
                                HazardID = ho.HazardID,
                                NoteID = ho.NoteID,
                                Severity = ho.Severity,
                                BelongsTo = "StorageItem",
                                RecordID = storageItem.StorageItemID.ToString(),
                                Active = true,
                                Flags = ho.Flags,
                                CreatedOn = createdOn,
                                CreatedBy = createdBy,
                                NoteText = ho.NoteText,
                                ActionRequired = "Update",
                            };
                            hazardObjSOs.Add(newHazard);
                        }

                        // Cautions are copied the same way, one new record per template caution
                        // per clone, keyed by the clone's StorageItemID.
                        foreach (StorageItemCautionSO sc in storageCautions)
                        {
                            StorageItemCautionSO newCaution = new StorageItemCautionSO()
                            {
                                StorageItemID = storageItem.StorageItemID,
                                Caution = sc.Caution,
                                Flags = sc.Flags,
                                ActionRequired = "Insert",
                            };
                            itemCautionSOs.Add(newCaution);

                        }
                    }

                    //Update barcode and name
                    List<StorageItemSO> updatedItems = ProcessManyStorageItemXML(templateStorageItems);
                    //Process Hazards
                    List<HazardObjectSO> newHazards = hazardObjectService.ProcessManyHazardObjectXML(hazardObjSOs);

                    // Hazards and cautions are processed only after the update pass, although
                    // their records already carry the clone IDs from the first pass.
                    List<StorageItemCautionSO> newCautions = storageItemCautionService.ProcessManyStorageItemCautionXML(itemCautionSOs);

                    // The result comes from the update pass. Each item gets the new hazards and
                    // cautions whose keys match its ID, or null lists when the respective batch
                    // call returned null.
                    foreach (var processedItem in updatedItems)
                    {
                        processedItem.HazardObjectSOs = newHazards != null ? newHazards.Where(h => h.BelongsTo == "StorageItem" && h.RecordID == processedItem.StorageItemID.ToString()).ToList() : null;
                        processedItem.StorageItemCautionSOs = newCautions != null ? newCautions.Where(h => h.StorageItemID == processedItem.StorageItemID).ToList() : null;
                        processedItems.Add(processedItem);
                    }
                }

                return processedItems;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delegates to GetStorageItemData and rethrows any failure without logging it.
        /// </summary>
        public List<StorageItemMobile> DownloadStorageData(int locationID)
        {
            try
            {
                return GetStorageItemData(locationID);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same query and result as DownloadStorageData; the two names differ only for their
        /// callers.
        /// </summary>
        public List<StorageItemMobile> GetStorageItemByLocationData(int locationID)
        {
            try
            {
                return GetStorageItemData(locationID);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the storage items at one location that the mobile side needs, and labels each with
        /// a one-letter type. The SQL is built with string.Format, but locationID is an int, so
        /// only digits are inserted into the query.
        /// </summary>
        private List<StorageItemMobile> GetStorageItemData(int locationID)
        {
            List<StorageItemMobile> storageBoxList = new List<StorageItemMobile>(); ;
            try
            {
                CommonService commonService = new CommonService();

                string type = string.Empty;
                string orderBy = string.Empty;

                // The column names here match the SELECT list in searchSql and must stay in the
                // same order, because results are read by position from 0 to 4 below.
                string[] searchStrings = new string[] { "StorageItemID", "StorageItemName", "Barcode", "IsStorageLocationForDisposal", "sit.Flags" };
                // The inner join on StorageItemTemplate drops items that have no matching
                // template. The WHERE clause keeps disposal locations plus items whose template
                // flags pass the bit test, with a null template flag treated as zero.
                string searchSql = string.Format("Select StorageItemID, StorageItemName, Barcode,IsStorageLocationForDisposal, sit.Flags  From StorageItem si inner join StorageItemTemplate sit on si.StorageItemTemplateID = sit.StorageTemplateID where si.LocationID = {0} AND (si.IsStorageLocationForDisposal = 1 OR(isnull(sit.Flags, 0) & 4) = 4)",locationID);
                var parameter = new WCFSearchParameter
                {
                    SearchStrings = searchStrings,
                    SearchObjects = new object[] { type, orderBy, searchSql }
                };
                var ilSQLSOs = commonService.GenericSearchILSQL(parameter);
                foreach (var ilsqlSO in ilSQLSOs)
                {
                    StorageItemMobile storageItem = new StorageItemMobile();

                    storageItem.StorageItemID = Convert.ToInt32(ilsqlSO.Results[0]);
                    storageItem.StorageItemName = ilsqlSO.Results[1].ToString();
                    storageItem.Barcode = ilsqlSO.Results[2].ToString();
                    var isStorageLocationForDisposal = Convert.ToBoolean(ilsqlSO.Results[3]);
                    var flags = Convert.ToInt32(ilsqlSO.Results[4]);
                    // Disposal wins over the template flag: an item that is both a disposal
                    // location and flagged as StorageLocation gets "D". An item with neither gets
                    // no type, and its StorageItemTemplateType is left at the default.
                    if (isStorageLocationForDisposal)
                    {
                        storageItem.StorageItemTemplateType = "D";
                    }
                    else if ((flags & (int)StorageItemTemplateFlags.StorageLocation) == (int)StorageItemTemplateFlags.StorageLocation)
                    {
                        storageItem.StorageItemTemplateType = "P";
                    }
                    storageBoxList.Add(storageItem);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return storageBoxList;
        }

        #region TRANSLATERS
        /// <summary>
        /// Copies every mapped field from the entity into the service object the caller has already
        /// created. If either side is null nothing is copied, which is how a missing entity ends up
        /// as an empty service object.
        /// </summary>
        private void TranslateStorageItemBusinessEntityToServiceObject(StorageItem _objBE, ref StorageItemSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.StorageItemID = _objBE.StorageItemID;
                _objSO.StorageItemName = _objBE.StorageItemName;
                _objSO.StorageItemDescription = _objBE.StorageItemDescription;
                _objSO.StorageItemTemplateID = _objBE.StorageItemTemplateID;
                _objSO.ParentStorageItemID = _objBE.ParentStorageItemID;
                _objSO.Capacity = _objBE.Capacity;
                _objSO.Barcode = _objBE.Barcode;
                _objSO.ItemWidth = _objBE.ItemWidth;
                _objSO.ItemHeight = _objBE.ItemHeight;
                _objSO.ItemLength = _objBE.ItemLength;
                _objSO.Flags = _objBE.Flags;
                _objSO.Movable = _objBE.Movable;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.Active = _objBE.Active;
                _objSO.Unit = _objBE.Unit;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.TotalWeight = _objBE.TotalWeight;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.ClientID = _objBE.ClientID;
                _objSO.StorageMaterialTypeID = _objBE.StorageMaterialTypeID;
                _objSO.IsStorageLocationForDisposal = _objBE.IsStorageLocationForDisposal;
                _objSO.OpenDate = _objBE.OpenDate;
                _objSO.CloseDate = _objBE.CloseDate;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.ItemNameFormat = _objBE.ItemNameFormat;
                _objSO.TemplateStorageItemID = _objBE.TemplateStorageItemID;
                _objSO.StorageShippingID = _objBE.StorageShippingID;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// The exact reverse of the translator above, with the same field set. A round trip
        /// therefore keeps every mapped field, including RCount and ActionRequired.
        /// </summary>
        private void TranslateStorageItemServiceObjectToBusinessEntity(StorageItemSO _objSO, ref StorageItem _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.StorageItemID = _objSO.StorageItemID;
                _objBE.StorageItemName = _objSO.StorageItemName;
                _objBE.StorageItemDescription = _objSO.StorageItemDescription;
                _objBE.StorageItemTemplateID = _objSO.StorageItemTemplateID;
                _objBE.ParentStorageItemID = _objSO.ParentStorageItemID;
                _objBE.Capacity = _objSO.Capacity;
                _objBE.Barcode = _objSO.Barcode;
                _objBE.ItemWidth = _objSO.ItemWidth;
                _objBE.ItemHeight = _objSO.ItemHeight;
                _objBE.ItemLength = _objSO.ItemLength;
                _objBE.Flags = _objSO.Flags;
                _objBE.Movable = _objSO.Movable;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.Active = _objSO.Active;
                _objBE.Unit = _objSO.Unit;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.TotalWeight = _objSO.TotalWeight;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.ClientID = _objSO.ClientID;
                _objBE.StorageMaterialTypeID = _objSO.StorageMaterialTypeID;
                _objBE.IsStorageLocationForDisposal = _objSO.IsStorageLocationForDisposal;
                _objBE.OpenDate = _objSO.OpenDate;
                _objBE.CloseDate = _objSO.CloseDate;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.ItemNameFormat = _objSO.ItemNameFormat;
                _objBE.TemplateStorageItemID = _objSO.TemplateStorageItemID;
                _objBE.StorageShippingID = _objSO.StorageShippingID;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        /// <summary>
        /// Translates entities and, for each name found in extendedItems ("StorageItemTemplate",
        /// "ParentStorageItem", "HazardObject", "StorageItemCaution"), makes one batch fetch of
        /// related records. The related records are then matched to each item in memory, which
        /// avoids a lookup per item.
        /// </summary>
        private List<StorageItemSO> ConvertToSOs(List<StorageItem> storageItems, List<string> extendedItems = null)
        {
            List<StorageItemSO> storages = new List<StorageItemSO>();
            List<HazardObjectSO> hObjs = null;
            List<StorageItemCautionSO> hCaus = null;
            List<StorageItemTemplateSO> itemTemplates = null;
            List<StorageItemSO> parentitems = null;

            if (extendedItems != null)
            {
                // The item IDs are turned into strings because the hazard and caution lookups are
                // keyed by text field values.
                List<string> ids = storageItems.Select(s => s.StorageItemID.ToString()).ToList();

                if (extendedItems.Contains("StorageItemTemplate"))
                {
                    // Items with a null or zero template ID are skipped, so only real template IDs
                    // are requested. The same template ID may appear more than once in the list.
                    List<int> templateIDs = storageItems.Where(s => s.StorageItemTemplateID.GetValueOrDefault(0) > 0)
                                                        .Select(s => s.StorageItemTemplateID.Value).ToList();

                    itemTemplates = new StorageService().GetManyStorageItemTemplate(templateIDs);
                }

                if (extendedItems.Contains("ParentStorageItem"))
                {
                    List<int> parentIDs = storageItems.Where(s => s.ParentStorageItemID.GetValueOrDefault(0) > 0)
                                                      .Select(s => s.ParentStorageItemID.Value).ToList();

                    // Parents are loaded through GetManyStorageItem as flat objects, without their
                    // own related data.
                    parentitems = GetManyStorageItem(parentIDs);
                }

                if (extendedItems.Contains("HazardObject"))
                {
                    //Fetch HazardObjects and load into the StorageItemSO if needed
                    hObjs = new HazardObjectService().GetManyHazardObjectsByField(ids, "RecordID", "BelongsTo=StorageItem");

                    if (hObjs != null && hObjs.Count > 0)
                    {
                        // Hazard definitions are fetched in one call for all hazard objects and
                        // then attached by HazardID. An object whose hazard is not returned gets a
                        // null HazardSO.
                        List<int> hIds = hObjs.Select(h => h.HazardID).ToList();

                        List<HazardSO> hazards = new HazardService().GetManyHazard(hIds);

                        if (hazards != null && hazards.Count > 0)
                        {
                            foreach (HazardObjectSO hazardObjectSO in hObjs)
                            {
                                hazardObjectSO.HazardSO = hazards.FirstOrDefault(h => h.HazardID == hazardObjectSO.HazardID);
                            }
                        }
                    }
                }

                if (extendedItems.Contains("StorageItemCaution"))
                {
                    hCaus = new StorageItemCautionService().GetManyStorageItemCautionsByField(ids, "StorageItemID", "");
                }
            }

            if (storageItems != null && storageItems.Count > 0)
            {
                foreach (StorageItem storageItem in storageItems)
                {
                    StorageItemSO storageItemSO = new StorageItemSO();
                    TranslateStorageItemBusinessEntityToServiceObject(storageItem, ref storageItemSO);

                    // The ?. operator leaves each related property null when that part was not
                    // requested, which is different from an empty list meaning "requested, none
                    // found".
                    storageItemSO.StorageItemTemplateSO = itemTemplates?.Find(s => s.StorageTemplateID == storageItem.StorageItemTemplateID);
                    storageItemSO.ParentStorageItemSO = parentitems?.Find(s => s.StorageItemID == storageItem.ParentStorageItemID);
                    // Hazards are matched on both RecordID and BelongsTo, because RecordID on its
                    // own is shared across owner types.
                    storageItemSO.HazardObjectSOs = hObjs?.Where(h => h.RecordID == storageItem.StorageItemID.ToString() && h.BelongsTo == "StorageItem").ToList();
                    storageItemSO.StorageItemCautionSOs = hCaus?.Where(s => s.StorageItemID == storageItem.StorageItemID).ToList();

                    storages.Add(storageItemSO);
                }
            }

            return storages;
        }
        #endregion

        #region Get New Storage Item Name
        /// <summary>
        /// Expands placeholder tokens in itemNameFormat. The date tokens use createdOn, or the
        /// current UTC time when it is null. #LOCID becomes locationID, and #NUMERIC becomes the
        /// next number from GetNextID with optional zero padding. A null or empty format is
        /// returned unchanged.
        /// </summary>
        public string GetNewStorageItemName(string itemNameFormat, string typeName, string fieldName, DateTime? createdOn, int locationID)
        {
            string newItemName = itemNameFormat;

            if (!string.IsNullOrEmpty(newItemName))
            {
                DateTime utcNow = DateTime.UtcNow;
                if (createdOn.HasValue)
                {
                    // createdOn is used exactly as given, with no conversion to UTC, despite the
                    // variable name.
                    utcNow = createdOn.Value;
                }
                if (newItemName.Contains("#DD"))
                {
                    newItemName = newItemName.Replace("#DD", utcNow.ToString("dd"));
                }
                if (newItemName.Contains("#MM"))
                {
                    newItemName = newItemName.Replace("#MM", utcNow.ToString("MM"));
                }
                // #YYYY must be replaced before #YY. Otherwise #YY would consume the start of
                // "#YYYY" and leave a literal "YY" behind it in the name.
                if (newItemName.Contains("#YYYY"))
                {
                    newItemName = newItemName.Replace("#YYYY", utcNow.ToString("yyyy"));
                }
                if (newItemName.Contains("#YY"))
                {
                    newItemName = newItemName.Replace("#YY", utcNow.ToString("yy"));
                }
                if (newItemName.Contains("#MONTH"))
                {
                    // "MMM" gives the abbreviated month name in the current thread culture, so the
                    // text depends on the server's culture settings.
                    newItemName = newItemName.Replace("#MONTH", utcNow.ToString("MMM"));
                }
                if (newItemName.Contains("#LOCID"))
                {
                    newItemName = newItemName.Replace("#LOCID", locationID.ToString());
                }

                if (newItemName.Contains("#NUMERIC"))
                {
                    // GetNextID is called only when #NUMERIC is present, so formats without it
                    // never touch the numbering procedure. Blank typeName or fieldName make it
                    // throw.
                    int newNumber = GetNextID(locationID, typeName, fieldName);
                    // Padding tokens are checked from widest to narrowest, and only the first
                    // match is removed. Any other #PAD token in the same format stays in the name
                    // as literal text.
                    if (newItemName.Contains("#PAD-6"))
                    {
                        newItemName = newItemName.Replace("#PAD-6", string.Empty);
                        // The "D6" format pads with leading zeros and never truncates: 7 becomes
                        // "000007", and a 7-digit number keeps all its digits. For example
                        // "BX-#NUMERIC#PAD-4" with next number 7 becomes "BX-0007".
                        newItemName = newItemName.Replace("#NUMERIC", newNumber.ToString("D6"));
                    }
                    else if (newItemName.Contains("#PAD-5"))
                    {
                        newItemName = newItemName.Replace("#PAD-5", string.Empty);
                        newItemName = newItemName.Replace("#NUMERIC", newNumber.ToString("D5"));
                    }
                    else if (newItemName.Contains("#PAD-4"))
                    {
                        newItemName = newItemName.Replace("#PAD-4", string.Empty);
                        newItemName = newItemName.Replace("#NUMERIC", newNumber.ToString("D4"));
                    }
                    else if (newItemName.Contains("#PAD-3"))
                    {
                        newItemName = newItemName.Replace("#PAD-3", string.Empty);
                        newItemName = newItemName.Replace("#NUMERIC", newNumber.ToString("D3"));
                    }
                    else if (newItemName.Contains("#PAD-2"))
                    {
                        newItemName = newItemName.Replace("#PAD-2", string.Empty);
                        newItemName = newItemName.Replace("#NUMERIC", newNumber.ToString("D2"));
                    }
                    else
                    {
                        // Without a padding token the number is inserted as plain digits, for
                        // example 7 gives "BX-7".
                        newItemName = newItemName.Replace("#NUMERIC", newNumber.ToString());
                    }


                }
            }
            return newItemName;
        }

        /// <summary>
        /// Asks the GetNextID stored procedure for the next number for a location, type and field.
        /// The result is 0 when the procedure returns no rows or a value that does not parse as an
        /// int.
        /// </summary>
        public int GetNextID(int iLocationID, string typeName, string fieldName)
        {
            // Whitespace-only values count as missing here. Such values pass the IsNullOrEmpty
            // check in CreateStorageItemByTemplate but are rejected at this point.
            if (string.IsNullOrWhiteSpace(typeName) || string.IsNullOrWhiteSpace(fieldName))
            {
                throw new Exception("All the parameters are required");
            }

            int id = 0;
            CommonService commonService = new CommonService();

            string type = string.Empty, orderBy = string.Empty;

            string[] searchStrings = new string[] { "ID" };

            // Single quotes are doubled so the values stay inside their SQL string literals; for
            // example a type "Rack's" is sent as 'Rack''s'. The location is an int and is inserted
            // as digits.
            string searchSql = "exec GetNextID @locationID = " + iLocationID.ToString() + ",@type = '" + typeName.Replace("'", "''") + "',@name = '" + fieldName.Replace("'", "''") + "'";

            WCFSearchParameter parameter = new WCFSearchParameter
            {
                SearchStrings = searchStrings,
                SearchObjects = new object[] { type, orderBy, searchSql }
            };

            List<ILSQLSO> results = commonService.GenericSearchILSQL(parameter);

            if (results != null && results.Count >= 1)
            {
                // Only the first column of the first row is read. TryParse leaves id at 0 when the
                // text is not an integer, so a failed parse and a real 0 look the same to callers.
                int.TryParse(results[0].Results[0].ToString(), out id);
            }

            return id;
        }
        #endregion
    }

}
