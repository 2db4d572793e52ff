/*
 * Converts storage secondary item records between the service objects exchanged with callers and
 * the business entities handled by StorageSecondaryItemDataController, and exposes get, insert,
 * update, delete, search, batch XML processing and lookup operations over them. Every public
 * method creates its own data controller, converts inputs with one private translator, calls the
 * controller, and converts results back with the other. The class keeps no state between calls.
 * Each public method logs any exception and rethrows it with "throw;", which keeps the original
 * stack trace for the caller. The job and field lookups also load the linked samples in one batch
 * and copy the client sample number and barcode onto each result.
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
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls; the data controller is created
    /// fresh inside each method rather than shared.
    /// </summary>
    public class StorageSecondaryItemService
    {
        #region Get
        /// <summary>
        /// Returns a service object even when the controller returns null: the translator skips a
        /// null entity, so the caller then gets a new StorageSecondaryItemSO with default values
        /// instead of null.
        /// </summary>
        public StorageSecondaryItemSO GetStorageSecondaryItemByStorageSecondaryItemID(long id)
        {
            StorageSecondaryItemSO objSO = new StorageSecondaryItemSO();
            try
            {
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                StorageSecondaryItem objBE = objBL.GetOne(id);
                TranslateStorageSecondaryItemBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // Logging happens before the rethrow, so the failure is recorded here even if the
                // caller catches and suppresses it.
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Returns one converted object for each entity that GetMany returns, in that order; the
        /// number and order of results follow the controller, not the input ID list.
        /// </summary>
        public List<StorageSecondaryItemSO> GetManyStorageSecondaryItem(List<long> id)
        {
            List<StorageSecondaryItemSO> listSO = new List<StorageSecondaryItemSO>();
            try
            {
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                List<StorageSecondaryItem> listBE = objBL.GetMany(id);
                foreach (StorageSecondaryItem item in listBE)
                {
                    StorageSecondaryItemSO objSO = new StorageSecondaryItemSO();
                    TranslateStorageSecondaryItemBusinessEntityToServiceObject(item, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }
        /// <summary>
        /// Loads every record through GetAll and converts each one; an empty table gives an empty
        /// list.
        /// </summary>
        public List<StorageSecondaryItemSO> GetAllStorageSecondaryItem()
        {
            List<StorageSecondaryItemSO> listSO = new List<StorageSecondaryItemSO>();
            try
            {
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                List<StorageSecondaryItem> listBE = objBL.GetAll();
                foreach (StorageSecondaryItem item in listBE)
                {
                    StorageSecondaryItemSO objSO = new StorageSecondaryItemSO();
                    TranslateStorageSecondaryItemBusinessEntityToServiceObject(item, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }
        #endregion

        #region Create
        /// <summary>
        /// Returns the same object the caller passed in, with only its ID filled from the inserted
        /// entity; any other values the data layer sets on insert are not copied back.
        /// </summary>
        public StorageSecondaryItemSO InsertStorageSecondaryItem(StorageSecondaryItemSO StorageSecondaryItem)
        {
            try
            {
                StorageSecondaryItem objBE = new StorageSecondaryItem();
                // The translator fills the new entity in place; the ref modifier is not needed for
                // that, because the reference is never reassigned.
                TranslateStorageSecondaryItemServiceObjectToBusinessEntity(StorageSecondaryItem, ref objBE);
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                // objBE is replaced by the controller's result so that the generated
                // StorageSecondaryItemID can be read on the next line; if that result were null,
                // reading the ID would throw, and the error would be logged and rethrown.
                objBE = objBL.InsertOne(objBE);
                StorageSecondaryItem.StorageSecondaryItemID = objBE.StorageSecondaryItemID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return StorageSecondaryItem;
        }
        /// <summary>
        /// Unlike the single insert, returns new service objects built from the entities the
        /// controller returns, so any values set by the data layer come back to the caller; the
        /// caller's objects are left unchanged.
        /// </summary>
        public List<StorageSecondaryItemSO> InsertManyStorageSecondaryItem(List<StorageSecondaryItemSO> StorageSecondaryItem)
        {
            List<StorageSecondaryItemSO> listSO = new List<StorageSecondaryItemSO>();
            try
            {
                List<StorageSecondaryItem> listBE = new List<StorageSecondaryItem>();
                foreach (StorageSecondaryItemSO item in StorageSecondaryItem)
                {
                    StorageSecondaryItem objBE = new StorageSecondaryItem();
                    TranslateStorageSecondaryItemServiceObjectToBusinessEntity(item, ref objBE);
                    listBE.Add(objBE);
                }
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                // The local list is replaced by the controller's result, so the returned list
                // reflects what InsertMany hands back rather than the converted input.
                listBE = objBL.InsertMany(listBE);
                foreach (StorageSecondaryItem item in listBE)
                {
                    StorageSecondaryItemSO objSO = new StorageSecondaryItemSO();
                    TranslateStorageSecondaryItemBusinessEntityToServiceObject(item, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }
        #endregion

        #region Update
        /// <summary>
        /// Copies every field of the service object onto a new entity before the update, so fields
        /// the caller leaves at default values are sent to the controller as those defaults.
        /// </summary>
        public void UpdateStorageSecondaryItem(StorageSecondaryItemSO StorageSecondaryItem)
        {
            try
            {
                StorageSecondaryItem objBE = new StorageSecondaryItem();
                TranslateStorageSecondaryItemServiceObjectToBusinessEntity(StorageSecondaryItem, ref objBE);
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                objBL.UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Converts the whole batch first and then makes a single UpdateMany call; a conversion
        /// never throws for a null list element, because the translator skips it and leaves that
        /// entity at its defaults.
        /// </summary>
        public void UpdateManyStorageSecondaryItem(List<StorageSecondaryItemSO> StorageSecondaryItem)
        {
            try
            {
                List<StorageSecondaryItem> listBE = new List<StorageSecondaryItem>();
                foreach (StorageSecondaryItemSO item in StorageSecondaryItem)
                {
                    StorageSecondaryItem objBE = new StorageSecondaryItem();
                    TranslateStorageSecondaryItemServiceObjectToBusinessEntity(item, ref objBE);
                    listBE.Add(objBE);
                }
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                objBL.UpdateMany(listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region DELETE
        /// <summary>
        /// Sends a full entity rather than just the ID; which fields the controller reads to find
        /// the row is decided in DeleteOne.
        /// </summary>
        public void DeleteStorageSecondaryItem(StorageSecondaryItemSO StorageSecondaryItem)
        {
            try
            {
                StorageSecondaryItem objBE = new StorageSecondaryItem();
                TranslateStorageSecondaryItemServiceObjectToBusinessEntity(StorageSecondaryItem, ref objBE);
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                objBL.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds every entity before any delete call, so the controller receives the batch in one
        /// DeleteMany call.
        /// </summary>
        public void DeleteManyStorageSecondaryItem(List<StorageSecondaryItemSO> StorageSecondaryItem)
        {
            try
            {
                List<StorageSecondaryItem> listBE = new List<StorageSecondaryItem>();
                foreach (StorageSecondaryItemSO item in StorageSecondaryItem)
                {
                    StorageSecondaryItem objBE = new StorageSecondaryItem();
                    TranslateStorageSecondaryItemServiceObjectToBusinessEntity(item, ref objBE);
                    listBE.Add(objBE);
                }
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                objBL.DeleteMany(listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the ID list straight to the controller with no conversion; use this when only IDs
        /// are at hand rather than full service objects.
        /// </summary>
        public void DeleteManyStorageSecondaryItemsByStorageSecondaryItemIDs(List<long> storageSecondaryItemIDs)
        {
            try
            {
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                objBL.DeleteManyStorageSecondaryItemsByStorageSecondaryItemIDs(storageSecondaryItemIDs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }            
        }
        #endregion

        #region Search
        /// <summary>
        /// The result list is declared and returned inside the try block, so no partial list
        /// reaches the caller when an error occurs; the filtering rules come from the
        /// WCFSearchParameter handling in Search.
        /// </summary>
        public List<StorageSecondaryItemSO> StorageSecondaryItemSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<StorageSecondaryItemSO> listSO = new List<StorageSecondaryItemSO>();
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                List<StorageSecondaryItem> objBE = objBL.Search(parameter);
                foreach (StorageSecondaryItem item in objBE)
                {
                    StorageSecondaryItemSO objSO = new StorageSecondaryItemSO();
                    TranslateStorageSecondaryItemBusinessEntityToServiceObject(item, ref objSO);
                    listSO.Add(objSO);
                }
                return listSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region XML Insert
        /// <summary>
        /// Follows the same path as InsertManyStorageSecondaryItem: convert all inputs, make one
        /// controller call, then convert whatever entities it returns into new service objects.
        /// </summary>
        public List<StorageSecondaryItemSO> ProcessManyStorageSecondaryItemXML(List<StorageSecondaryItemSO> items)
        {
            List<StorageSecondaryItemSO> list = new List<StorageSecondaryItemSO>();

            try
            {
                List<StorageSecondaryItem> listBE = new List<StorageSecondaryItem>();
                foreach (StorageSecondaryItemSO item in items)
                {
                    StorageSecondaryItem objBE = new StorageSecondaryItem();
                    TranslateStorageSecondaryItemServiceObjectToBusinessEntity(item, ref objBE);
                    listBE.Add(objBE);
                }

                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                listBE = objBL.ProcessManyStorageSecondaryItemXML(listBE);

                foreach (StorageSecondaryItem item in listBE)
                {
                    StorageSecondaryItemSO objSO = new StorageSecondaryItemSO();
                    TranslateStorageSecondaryItemBusinessEntityToServiceObject(item, ref objSO);
                    list.Add(objSO);
                }
            }
            catch (Exception e)
            {
                // Logs the exception with this message and rethrows it, so the caller still sees
                // the original error.
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return list;
        }
        #endregion

        #region
        /// <summary>
        /// Returns an empty list when the job has no items, and makes no sample lookup in that
        /// case.
        /// </summary>
        public List<StorageSecondaryItemSO> GetStorageSecondaryItemByJobID(long jobID)
        {
            List<StorageSecondaryItemSO> listSO = new List<StorageSecondaryItemSO>();
            try
            {
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                List<StorageSecondaryItem> listBE = objBL.GetStorageSecondaryItemByJobID(jobID);
                if(listBE.Count > 0)
                {
                    List<SampleSO> SampleSOList = new List<SampleSO>();
                    // Collects each distinct sample ID so that samples are fetched in one
                    // GetManySamples call instead of one call per item; for example, items with
                    // SampleIDs 5, 5 and 9 lead to one call with [5, 9].
                    List<long> SampleIDList = listBE.Select(s => s.SampleID).Distinct().ToList();
                    if(SampleIDList.Count > 0)
                    {
                        SampleSOList = new SampleService().GetManySamples(SampleIDList);
                    }

                    foreach (StorageSecondaryItem item in listBE)
                    {
                        StorageSecondaryItemSO objSO = new StorageSecondaryItemSO();
                        TranslateStorageSecondaryItemBusinessEntityToServiceObject(item, ref objSO);
                        // Find scans the sample list in a linear pass, so each item costs one pass
                        // over the loaded samples; with the example above, both items with
                        // SampleID 5 pick up the same sample.
                        SampleSO sampleSO = SampleSOList.Find(s=> s.SampleID == item.SampleID);
                        // Items whose sample was not returned are still added, with ClientSampleNo
                        // and SampleBarcode left at the values the translator gave them.
                        if(sampleSO != null)
                        {
                            objSO.ClientSampleNo = sampleSO.ClientSampleNo;
                            // Converts the barcode to a nullable int because that is the type the
                            // service object expects for this value.
                            objSO.SampleBarcode = (int?)sampleSO.SampleBarcode;
                        } 
                        listSO.Add(objSO);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// extraParameter defaults to an empty string and is passed through to the controller
        /// unchanged; how it narrows the query is decided in GetManyStorageSecondaryItemsByField.
        /// </summary>
        public List<StorageSecondaryItemSO> GetManyStorageSecondaryItemsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            List<StorageSecondaryItemSO> listSO = new List<StorageSecondaryItemSO>();
            try
            {
                StorageSecondaryItemDataController objBL = new StorageSecondaryItemDataController();
                // Packs the search values into one XML string under the "StorageSecondaryItem"
                // name and the given field name, so that one controller call can match many
                // values; searchField is also passed on its own.
                string xml = HelperMethods.XMLStringBuilder("StorageSecondaryItem", searchField, searchValues);
                List<StorageSecondaryItem> listBE = objBL.GetManyStorageSecondaryItemsByField(xml, searchField, extraParameter);
                // Checks for both null and empty results, so either one returns an empty list with
                // no sample lookup.
                if (listBE != null && listBE.Count >0)
                {
                    List<SampleSO> SampleSOList = new List<SampleSO>();
                    List<long> SampleIDList = listBE.Select(s => s.SampleID).Distinct().ToList();
                    if (SampleIDList.Count > 0)
                    {
                        SampleSOList = new SampleService().GetManySamples(SampleIDList);
                    }

                    foreach (StorageSecondaryItem item in listBE)
                    {
                        StorageSecondaryItemSO StorageSecondaryItemSO = new StorageSecondaryItemSO();
                        TranslateStorageSecondaryItemBusinessEntityToServiceObject(item, ref StorageSecondaryItemSO);
                        // Matches on the SampleID already copied onto the service object, which is
                        // the same value as item.SampleID after translation.
                        SampleSO sampleSO = SampleSOList.Find(s => s.SampleID == StorageSecondaryItemSO.SampleID);
                        if (sampleSO != null)
                        {
                            StorageSecondaryItemSO.ClientSampleNo = sampleSO.ClientSampleNo;
                            StorageSecondaryItemSO.SampleBarcode = (int?)sampleSO.SampleBarcode;
                        }
                        listSO.Add(StorageSecondaryItemSO);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageSecondaryItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return listSO;
        }
        #endregion

        #region Conversion Methods
        /// <summary>
        /// Copies the fields one by one from entity to service object; ClientSampleNo and
        /// SampleBarcode are not set here and are filled only by the job and field lookups.
        /// </summary>
        private void TranslateStorageSecondaryItemBusinessEntityToServiceObject(StorageSecondaryItem _objBE, ref StorageSecondaryItemSO _objSO)
        {
            // If either argument is null, nothing is copied and no exception is raised, so the
            // target keeps whatever values it already had.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.StorageSecondaryItemID = _objBE.StorageSecondaryItemID;
                _objSO.StorageSecondaryItemName = _objBE.StorageSecondaryItemName;
                _objSO.JobID = _objBE.JobID;
                _objSO.SampleID = _objBE.SampleID;
                _objSO.MaterialTypeID = _objBE.MaterialTypeID;
                _objSO.OrginalStorageItemID = _objBE.OrginalStorageItemID;
                _objSO.CurrentStorageItemID = _objBE.CurrentStorageItemID;
                _objSO.StorageItemSeqNo = _objBE.StorageItemSeqNo;
                _objSO.Flags = _objBE.Flags;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Mirrors the method above, so a field added to one direction must also be added here, or
        /// it will be lost on the way into the data layer.
        /// </summary>
        private void TranslateStorageSecondaryItemServiceObjectToBusinessEntity(StorageSecondaryItemSO _objSO, ref StorageSecondaryItem _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.StorageSecondaryItemID = _objSO.StorageSecondaryItemID;
                _objBE.StorageSecondaryItemName = _objSO.StorageSecondaryItemName;
                _objBE.JobID = _objSO.JobID;
                _objBE.SampleID = _objSO.SampleID;
                _objBE.MaterialTypeID = _objSO.MaterialTypeID;
                _objBE.OrginalStorageItemID = _objSO.OrginalStorageItemID;
                _objBE.CurrentStorageItemID = _objSO.CurrentStorageItemID;
                _objBE.StorageItemSeqNo = _objSO.StorageItemSeqNo;
                _objBE.Flags = _objSO.Flags;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion

    }
}
