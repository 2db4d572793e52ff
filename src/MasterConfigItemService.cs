/*
 * Exposes create, read, update, delete, search and batch-processing operations for master
 * configuration items by converting between the service-object shape (MasterConfigItemSO) and the
 * business-entity shape (MasterConfigItem) and delegating storage work to
 * MasterConfigItemDataController. Incoming data is translated to entities, handed to a data
 * controller created fresh inside the call, and any returned entities are translated back into new
 * service objects. The service holds no fields, so calls share no state and need no particular
 * order. Every public operation catches any exception, logs it through BVLogger with a fixed
 * message, and rethrows it with the original stack trace, so callers still see the failure.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless facade: each method builds its own MasterConfigItemDataController, so instances
    /// can be created freely and nothing carries over between calls.
    /// </summary>
    public class MasterConfigItemService
    {
        #region Get Definitions
            public MasterConfigItemSO GetMasterConfigItemByMasterConfigItemID(long id)
            {
                // Created before the lookup so that a null entity from GetOne yields an empty
                // default object rather than null, because the translator skips copying when its
                // source is null.
                MasterConfigItemSO MasterConfigItem = new MasterConfigItemSO();

                try
                {
                    MasterConfigItemDataController objBLL = new MasterConfigItemDataController();
                    MasterConfigItem MasterConfigItemBE = objBLL.GetOne(id);

                    // Fills the pre-created service object in place, field by field, from the
                    // fetched entity.
                    TranslateMasterConfigItemBusinessEntityToServiceObject(MasterConfigItemBE, ref MasterConfigItem);

                }
                catch (Exception e)
                {
                    // The bare throw below keeps the original exception and stack trace; logging
                    // here does not swallow the error.
                    BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }

                return MasterConfigItem;
            }

            public List<MasterConfigItemSO> GetManyMasterConfigItem(List<long> id)
            {
                // Result list starts empty, so if the controller returns no entities the caller
                // gets an empty list rather than null.
                List<MasterConfigItemSO> MasterConfigItem = new List<MasterConfigItemSO>();

                try
                {
                    MasterConfigItemDataController objBLL = new MasterConfigItemDataController();

                    // The id list is passed straight through; which ids match, and how duplicates
                    // or unknown ids are handled, is decided by the controller.
                    List<MasterConfigItem> MasterConfigItemBEList = objBLL.GetMany(id);

                    foreach (MasterConfigItem objMasterConfigItem in MasterConfigItemBEList)
                    {
                        // A new service object per entity keeps the output items independent, so
                        // the result list never holds shared instances.
                        MasterConfigItemSO objMasterConfigItemSO = new MasterConfigItemSO();
                        TranslateMasterConfigItemBusinessEntityToServiceObject(objMasterConfigItem, ref objMasterConfigItemSO);
                        MasterConfigItem.Add(objMasterConfigItemSO);
                    }
                }
                catch (Exception e)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }

                return MasterConfigItem;
            }

            public List<MasterConfigItemSO> GetAllMasterConfigItem()
            {
                // Same translation loop as GetManyMasterConfigItem but with no filter: every
                // entity the controller's GetAll returns appears in the result, in the same order.
                List<MasterConfigItemSO> MasterConfigItem = new List<MasterConfigItemSO>();

                try
                {
                    MasterConfigItemDataController objBLL = new MasterConfigItemDataController();
                    List<MasterConfigItem> MasterConfigItemBEList = objBLL.GetAll();

                    foreach (MasterConfigItem objMasterConfigItem in MasterConfigItemBEList)
                    {
                        MasterConfigItemSO objMasterConfigItemSO = new MasterConfigItemSO();
                        TranslateMasterConfigItemBusinessEntityToServiceObject(objMasterConfigItem, ref objMasterConfigItemSO);
                        MasterConfigItem.Add(objMasterConfigItemSO);
                    }
                }
                catch (Exception e)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }

                return MasterConfigItem;
            }
        #endregion Get Definitions
            
        #region Insert Definitions
            /// <summary>
            /// Returns the same instance the caller passed in, updated with server-assigned values,
            /// instead of a new object.
            /// </summary>
            public MasterConfigItemSO InsertMasterConfigItem(MasterConfigItemSO MasterConfigItem)
            {
                try
                {
                    MasterConfigItem MasterConfigItemBE = new MasterConfigItem();
                    // The whole service object is copied to the entity, so any ID or audit values
                    // the caller set are sent too; the controller's insert decides which ones it
                    // keeps.
                    TranslateMasterConfigItemServiceObjectToBusinessEntity(MasterConfigItem, ref MasterConfigItemBE);

                    MasterConfigItemDataController objBLL = new MasterConfigItemDataController();
                    MasterConfigItem returnMasterConfigItemBE = objBLL.InsertOne(MasterConfigItemBE);

                    // Only the creator, creation time and new ID are copied back from the inserted
                    // entity; other fields the insert might change, such as LastUpdatedOn, keep
                    // the caller's values.
                    MasterConfigItem.CreatedBy = returnMasterConfigItemBE.CreatedBy;
                    MasterConfigItem.CreatedOn = returnMasterConfigItemBE.CreatedOn;
                    MasterConfigItem.MasterConfigItemID = returnMasterConfigItemBE.MasterConfigItemID;

                }
                catch (Exception e)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }

                return MasterConfigItem;
            }

            /// <summary>
            /// Unlike the single insert, the caller's objects are left untouched and a new list is
            /// built from whatever entities the controller returns, so IDs appear only on the
            /// returned items.
            /// </summary>
            public List<MasterConfigItemSO> InsertManyMasterConfigItem(List<MasterConfigItemSO> MasterConfigItem)
            {
                List<MasterConfigItemSO> objMasterConfigItemSOList = new List<MasterConfigItemSO>();

                try
                {
                    List<MasterConfigItem> MasterConfigItemBEList = new List<MasterConfigItem>();
                    // A null input list makes this foreach throw, which is logged and rethrown by
                    // the catch below; an empty list sends an empty batch to the controller.
                    foreach (MasterConfigItemSO objMasterConfigItemSO in MasterConfigItem)
                    {
                        MasterConfigItem objMasterConfigItem = new MasterConfigItem();
                        TranslateMasterConfigItemServiceObjectToBusinessEntity(objMasterConfigItemSO, ref objMasterConfigItem);
                        MasterConfigItemBEList.Add(objMasterConfigItem);
                    }

                    MasterConfigItemDataController objBLL = new MasterConfigItemDataController();
                    // All items go to the controller as one batch instead of one call per item.
                    List< MasterConfigItem> returnMasterConfigItemBEList = objBLL.InsertMany(MasterConfigItemBEList);

                    // Output order and count follow the controller's returned list, not
                    // necessarily the input list.
                    foreach (MasterConfigItem objMasterConfigItem in returnMasterConfigItemBEList)
                    {
                        MasterConfigItemSO MasterConfigItemSO = new MasterConfigItemSO();
                        TranslateMasterConfigItemBusinessEntityToServiceObject(objMasterConfigItem, ref MasterConfigItemSO);
                        objMasterConfigItemSOList.Add(MasterConfigItemSO);
                    }
                }
                catch (Exception e)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }

                return objMasterConfigItemSOList;
            }
        #endregion Insert Definitions
            
        #region Update Definitions
            /// <summary>
            /// Translates every field of the service object, so the caller must supply a fully
            /// populated item, not just its key, before calling.
            /// </summary>
            public void UpdateMasterConfigItem(MasterConfigItemSO MasterConfigItem)
            {
                try
                {
                    MasterConfigItem MasterConfigItemBE = new MasterConfigItem();
                    TranslateMasterConfigItemServiceObjectToBusinessEntity(MasterConfigItem, ref MasterConfigItemBE);

                    MasterConfigItemDataController objBLL = new MasterConfigItemDataController();
                    // Nothing is returned or copied back, so any values the update changes on the
                    // stored row are not reflected in the caller's object.
                    objBLL.UpdateOne(MasterConfigItemBE);
                }
                catch (Exception e)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }
            }

            /// <summary>
            /// Builds the whole entity batch before the single UpdateMany call, so a failure during
            /// translation means no update is attempted.
            /// </summary>
            public void UpdateManyMasterConfigItem(List<MasterConfigItemSO> MasterConfigItem)
            {
                try
                {
                    List<MasterConfigItem> MasterConfigItemBEList = new List<MasterConfigItem>();

                    // A null list throws here and is logged and rethrown by the catch below.
                    foreach (MasterConfigItemSO objMasterConfigItemSO in MasterConfigItem)
                    {
                        MasterConfigItem objMasterConfigItem = new MasterConfigItem();
                        TranslateMasterConfigItemServiceObjectToBusinessEntity(objMasterConfigItemSO, ref objMasterConfigItem);
                        MasterConfigItemBEList.Add(objMasterConfigItem);
                    }

                    MasterConfigItemDataController objBLL = new MasterConfigItemDataController();
                    objBLL.UpdateMany(MasterConfigItemBEList);
                }
                catch (Exception e)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }
            }
        #endregion Update Definitions
            
        #region Delete Definitions
            /// <summary>
            /// The full service object is translated even though a delete is usually keyed by ID;
            /// what the controller reads from the entity is up to DeleteOne.
            /// </summary>
            public void DeleteMasterConfigItem(MasterConfigItemSO MasterConfigItem)
            {
                try
                {
                    MasterConfigItem MasterConfigItemBE = new MasterConfigItem();
                    TranslateMasterConfigItemServiceObjectToBusinessEntity(MasterConfigItem, ref MasterConfigItemBE);

                    MasterConfigItemDataController objBLL = new MasterConfigItemDataController();
                    objBLL.DeleteOne(MasterConfigItemBE);
                }
                catch (Exception e)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }
            }


            /// <summary>
            /// Same batch pattern as UpdateManyMasterConfigItem: translate everything first, then
            /// one DeleteMany call for the whole list.
            /// </summary>
            public void DeleteManyMasterConfigItem(List<MasterConfigItemSO> MasterConfigItem)
            {
                try
                {
                    List<MasterConfigItem> MasterConfigItemBEList = new List<MasterConfigItem>();

                    foreach (MasterConfigItemSO objMasterConfigItemSO in MasterConfigItem)
                    {
                        MasterConfigItem objMasterConfigItem = new MasterConfigItem();
                        TranslateMasterConfigItemServiceObjectToBusinessEntity(objMasterConfigItemSO, ref objMasterConfigItem);
                        MasterConfigItemBEList.Add(objMasterConfigItem);
                    }

                    MasterConfigItemDataController objBLL = new MasterConfigItemDataController();
                    objBLL.DeleteMany(MasterConfigItemBEList);
                }
                catch (Exception e)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                } 
            }
        #endregion Delete Definitions
            
        #region Search Definitions
            /// <summary>
            /// The search parameter is passed unchanged to the controller, which does all
            /// filtering; this method only converts the matches to service objects.
            /// </summary>
            public List<MasterConfigItemSO> MasterConfigItemSearch(WCFSearchParameter parameter)
            {
                try
                {
                    List<MasterConfigItemSO> objMasterConfigItemSO = new List<MasterConfigItemSO>();
                    MasterConfigItemDataController objBLL = new MasterConfigItemDataController();
                    List<MasterConfigItem> objMasterConfigItemBE = objBLL.Search(parameter);

                    foreach (MasterConfigItem objMasterConfigItem in objMasterConfigItemBE)
                    {
                        MasterConfigItemSO MasterConfigItemSO = new MasterConfigItemSO();
                        TranslateMasterConfigItemBusinessEntityToServiceObject(objMasterConfigItem, ref MasterConfigItemSO);
                        objMasterConfigItemSO.Add(MasterConfigItemSO);
                    }

                    // Returning inside the try means the catch block is the only other way out of
                    // the method, and it always rethrows.
                    return objMasterConfigItemSO;
                }
                catch (Exception e)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary MasterConfigItemService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }
            }
        #endregion Search Definitions


        #region XML Processing Definitions
            /// <summary>
            /// Round-trips a batch through the controller's ProcessManyMasterConfigItemXML: items
            /// go in as entities and whatever entities come back are returned as new service
            /// objects.
            /// </summary>
            public List<MasterConfigItemSO> ProcessManyMasterConfigItemXML(List<MasterConfigItemSO> items)
            {
                List<MasterConfigItemSO> outItems = new List<MasterConfigItemSO>();

                try
                {

                    List<MasterConfigItem> items2proc = new List<MasterConfigItem>();

                    // A null items list throws here; an empty list passes an empty batch to the
                    // controller and returns an empty list unless the controller returns items.
                    foreach (MasterConfigItemSO item in items)
                    {
                        MasterConfigItem objitem = new MasterConfigItem();
                        TranslateMasterConfigItemServiceObjectToBusinessEntity(item, ref objitem);
                        items2proc.Add(objitem);
                    }

                    MasterConfigItemDataController objBLL = new MasterConfigItemDataController();



                    // The returned list may differ in count or content from the input, so outItems
                    // reflects the controller's output rather than the request.
                    List<MasterConfigItem> procesedItems = objBLL.ProcessManyMasterConfigItemXML(items2proc);

                    foreach (MasterConfigItem procesedItem in procesedItems)
                    {
                        MasterConfigItemSO procesedObject = new MasterConfigItemSO();
                        TranslateMasterConfigItemBusinessEntityToServiceObject(procesedItem, ref procesedObject);
                        outItems.Add(procesedObject);
                    }
                }
                catch (Exception e)
                {
                    BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", e);
                    throw;
                }

                return outItems;
            }
        #endregion


        #region Translators
            /// <summary>
            /// Copies every listed property from entity to service object into the object the
            /// caller supplied; the ref reference itself is never replaced, so the caller's
            /// instance is the one modified.
            /// </summary>
            public void TranslateMasterConfigItemBusinessEntityToServiceObject(MasterConfigItem _objBE, ref MasterConfigItemSO _objSO)
            {
                // If either argument is null the method silently does nothing, leaving the target
                // exactly as it was, which is why callers pre-create the target object.
                if (_objBE != null && _objSO != null)
                {
                    // RCount is carried across with the other values, so whatever the controller
                    // sets there reaches the caller unchanged.
                    _objSO.RCount = _objBE.RCount;
                     
                    _objSO.MasterConfigItemID = _objBE.MasterConfigItemID;
                     
                    _objSO.Name = _objBE.Name;
                     
                    _objSO.Description = _objBE.Description;
                     
                    _objSO.MasterConfigTypeID = _objBE.MasterConfigTypeID;
                     
                    _objSO.MasterConfigDataCategory = _objBE.MasterConfigDataCategory;
                     
                    _objSO.MasterConfigData = _objBE.MasterConfigData;
                     
                    _objSO.MasterConfigDataType = _objBE.MasterConfigDataType;
                     
                    _objSO.Active = _objBE.Active;
                     
                    _objSO.Flags = _objBE.Flags;
                     
                    // Audit fields are copied as-is; this translator never sets or updates them
                    // itself.
                    _objSO.CreatedBy = _objBE.CreatedBy;
                     
                    _objSO.CreatedOn = _objBE.CreatedOn;
                     
                    _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                     
                    _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                     
                    _objSO.LocationID = _objBE.LocationID;
                     
                    _objSO.DivisionID = _objBE.DivisionID;
                     
                    _objSO.ActionRequired = _objBE.ActionRequired;
                     
                }
            }
            
            /// <summary>
            /// Mirror of the entity-to-service translator with the same property list, so a
            /// property added to one direction must be added to the other or it will be lost on a
            /// round trip.
            /// </summary>
            public void TranslateMasterConfigItemServiceObjectToBusinessEntity(MasterConfigItemSO _objSO, ref MasterConfigItem _objBE)
            {
                // Same null rule as the other direction: with a null source or target nothing is
                // copied and the target keeps its defaults.
                if (_objBE != null && _objSO != null)
                {
                    _objBE.RCount = _objSO.RCount;
                     
                    _objBE.MasterConfigItemID = _objSO.MasterConfigItemID;
                     
                    _objBE.Name = _objSO.Name;
                     
                    _objBE.Description = _objSO.Description;
                     
                    _objBE.MasterConfigTypeID = _objSO.MasterConfigTypeID;
                     
                    _objBE.MasterConfigDataCategory = _objSO.MasterConfigDataCategory;
                     
                    _objBE.MasterConfigData = _objSO.MasterConfigData;
                     
                    _objBE.MasterConfigDataType = _objSO.MasterConfigDataType;
                     
                    _objBE.Active = _objSO.Active;
                     
                    _objBE.Flags = _objSO.Flags;
                     
                    // Caller-supplied audit values pass straight into the entity, so insert,
                    // update and delete methods forward whatever CreatedBy, CreatedOn and
                    // LastUpdated values the service object holds.
                    _objBE.CreatedBy = _objSO.CreatedBy;
                     
                    _objBE.CreatedOn = _objSO.CreatedOn;
                     
                    _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                     
                    _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                     
                    _objBE.LocationID = _objSO.LocationID;
                     
                    _objBE.DivisionID = _objSO.DivisionID;
                     
                    _objBE.ActionRequired = _objSO.ActionRequired;
                     
                }
            }
        #endregion Translators
    }
}
