/*
 * Looks up storage items as service objects by job, by job and scheme, by barcode and scheme, or
 * by a list of storage item IDs. The job and ID lookups start from secondary items, fetch the
 * storage items they point to in one batch, and then fill each item's material type description
 * from a material type search. They also set each item's first and last client sample numbers from
 * its lowest- and highest-ID secondary item. The scheme lookups translate the data controller's
 * entities directly into service objects. Every method logs any exception and then rethrows it to
 * the caller.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class StorageService

    {
        /// <summary>
        /// Collects the distinct storage item IDs referenced by the job's secondary items, loads
        /// those items in one batch, and enriches each one in place. If the job has no secondary
        /// items, an empty list is returned.
        /// </summary>
        public List<StorageItemSO> GetStorageItemByJobID(long jobID)
        {
            var storageItemSOs = new List<StorageItemSO>();

            try
            {
                var storageSecondaryItemSOs = new StorageSecondaryItemService().GetStorageSecondaryItemByJobID(jobID);
                // Distinct keeps each storage item from being fetched more than once; for example,
                // original IDs 7, 7 and 9 become [7, 9].
                var storageItemIDs = storageSecondaryItemSOs.Select(s => (int)s.OrginalStorageItemID).Distinct().ToList();
                if (storageItemIDs != null && storageItemIDs.Count > 0)
                {
                    storageItemSOs = GetManyStorageItem(storageItemIDs);
                }

                // With no storage items there is nothing to enrich, so the material type search is
                // skipped.
                if (storageItemSOs.Count > 0)
                {
                    WCFSearchParameter parameter = new WCFSearchParameter();
                    // Only the first item's LocationID is passed, in the fourth search int, so one
                    // search serves every item in the list.
                    parameter.SearchInts = new int?[6] { null, null, null, storageItemSOs[0].LocationID, null, null };
                    // The string and object arrays are allocated but hold only nulls.
                    parameter.SearchStrings = new string[2];
                    parameter.SearchObjects = new object[1];
                    var storageMaterialTypes = new StorageMaterialTypeDataController().Search(parameter);
                    foreach (var storageItem in storageItemSOs)
                    {
                        // An item whose type ID is not among the search results keeps its existing
                        // description.
                        var storageMaterialType = storageMaterialTypes.Find(s => s.StorageMaterialTypeID == storageItem.StorageMaterialTypeID);
                        if (storageMaterialType != null)
                        {
                            storageItem.StorageMaterialTypeDesc = storageMaterialType.StorageMaterialTypeName;
                        }
                        // Secondary items are ordered by their own ID, so FirstSample comes from
                        // the lowest ID; for IDs 12, 15 and 20 it is taken from item 12.
                        var storageSecondaryItemSO = storageSecondaryItemSOs.Where(s => s.OrginalStorageItemID == storageItem.StorageItemID).OrderBy(t => t.StorageSecondaryItemID).FirstOrDefault();
                        if (storageSecondaryItemSO != null)
                        {
                            storageItem.FirstSample = storageSecondaryItemSO.ClientSampleNo;
                        }

                        // LastSample comes from the highest ID, item 20 in the same example; with
                        // a single secondary item, both fields get the same client sample number.
                        storageSecondaryItemSO = storageSecondaryItemSOs.Where(s => s.OrginalStorageItemID == storageItem.StorageItemID).OrderBy(t => t.StorageSecondaryItemID).LastOrDefault();
                        if (storageSecondaryItemSO != null)
                        {
                            storageItem.LastSample = storageSecondaryItemSO.ClientSampleNo;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace after it has
                // been logged.
                throw;
            }

            return storageItemSOs;
        }
        /// <summary>
        /// Each entity from the data controller is translated into a new service object, and the
        /// order the controller returns is kept.
        /// </summary>
        public List<StorageItemSO> GetStorageItemByJobIDAndSchemeID(long jobID, int? schemeID)
        {
            List<StorageItemSO> storageItemSOs = new List<StorageItemSO>();

            try
            {
                var storageItems = new StorageItemDataController().GetStorageItemByJobIDAndSchemeID(jobID, schemeID);

                foreach (StorageItem sse in storageItems)
                {
                    var storageItemSO = new StorageItemSO();
                    // The translation fills the service object passed by ref, so a new one is
                    // created for every entity.
                    TranslateStorageItemBusinessEntityToServiceObject(sse, ref storageItemSO);

                    storageItemSOs.Add(storageItemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return storageItemSOs;
        }

        /// <summary>
        /// Works the same way as the job and scheme lookup, but the data controller selects the
        /// items by barcode and scheme.
        /// </summary>
        public List<StorageItemSO> GetStorageItemByBarCodeAndSchemeID(string barCode, int? schemeID)
        {
            List<StorageItemSO> storageItemSOs = new List<StorageItemSO>();

            try
            {
                var storageItems = new StorageItemDataController().GetStorageItemByBarCodeAndSchemeID(barCode, schemeID);

                foreach (StorageItem sse in storageItems)
                {
                    var storageItemSO = new StorageItemSO();
                    TranslateStorageItemBusinessEntityToServiceObject(sse, ref storageItemSO);

                    storageItemSOs.Add(storageItemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStorageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return storageItemSOs;
        }
        /// <summary>
        /// Returns a list of tuples of StorageItemSO, List of 
        /// StorageSecondaryItemSO and List of SampleSO for each StorageItem ID.
        /// </summary>
        /// <param name="storageItemIDs">IDs of the storage items</param>
        /// <returns>Tuples of StorageItemSO, List of 
        /// StorageSecondaryItemSO and List of SampleSO for each StorageItem ID
        /// </returns>
        public List<Tuple<StorageItemSO,
            List<StorageSecondaryItemSO>, List<SampleSO>>> GetManyStorageItemsWithSecondaryAndSampleByStorageItemIDs(List<int> storageItemIDs)
        {
            // Returns one tuple per loaded storage item, holding the item, its secondary items and
            // the samples those secondary items refer to.
            var storageItemSOs = new List<Tuple<StorageItemSO,
            List<StorageSecondaryItemSO>, List<SampleSO>>>();

            try
            {
                // A null or empty ID list skips all loading and returns an empty list.
                if (storageItemIDs != null && storageItemIDs.Count > 0)
                {
                    StorageSecondaryItemService storageSecondaryService = new StorageSecondaryItemService();
                    List<StorageItemSO> storageItems = new StorageItemService().GetManyStorageItem(storageItemIDs);
                    // Secondary items are matched on the OriginalStorageItemID field, with the IDs
                    // converted to strings for the field query.
                    List<StorageSecondaryItemSO> secondaryItems = storageSecondaryService.GetManyStorageSecondaryItemsByField(storageItemIDs.Select(i => i.ToString()).ToList(), "OriginalStorageItemID", "");
                    SampleService sampleService = new SampleService();
                    // getting list of distinct samples from secondary items in one go rather than getting one by one
                    List<SampleSO> samples = sampleService.GetManySamples(secondaryItems?.Select(s => s.SampleID).Distinct().ToList());

                    if (storageItems != null && storageItems.Count > 0)
                    {
                        WCFSearchParameter parameter = new WCFSearchParameter();
                        parameter.SearchInts = new int?[6] { null, null, null, storageItems[0].LocationID, null, null };
                        parameter.SearchStrings = new string[2];
                        parameter.SearchObjects = new object[1];
                        var storageMaterialTypes = new StorageMaterialTypeDataController().Search(parameter);
                        foreach (var storageItem in storageItems)
                        {
                            var itemSecondaryItems = secondaryItems?.Where(ss => ss.OrginalStorageItemID == storageItem.StorageItemID);
                            // The join yields a sample once for each matching secondary item, so
                            // two secondary items with the same SampleID give that sample twice,
                            // in the order of the samples list.
                            var itemSamples = samples.Join(itemSecondaryItems, s => s.SampleID, ss => ss.SampleID,
                                                                    (s, ss) => s);
                            var storageMaterialType = storageMaterialTypes.Find(s => s.StorageMaterialTypeID == storageItem.StorageMaterialTypeID);
                            if (storageMaterialType != null)
                            {
                                storageItem.StorageMaterialTypeDesc = storageMaterialType.StorageMaterialTypeName;
                            }
                            // First and last client sample numbers are picked in the same way as
                            // in the job lookup, by ascending secondary item ID.
                            var storageSecondaryItemSO = secondaryItems.Where(s => s.OrginalStorageItemID == storageItem.StorageItemID).OrderBy(t => t.StorageSecondaryItemID).FirstOrDefault();
                            if (storageSecondaryItemSO != null)
                            {
                                storageItem.FirstSample = storageSecondaryItemSO.ClientSampleNo;
                            }

                            storageSecondaryItemSO = secondaryItems.Where(s => s.OrginalStorageItemID == storageItem.StorageItemID).OrderBy(t => t.StorageSecondaryItemID).LastOrDefault();
                            if (storageSecondaryItemSO != null)
                            {
                                storageItem.LastSample = storageSecondaryItemSO.ClientSampleNo;
                            }
                            // ToList runs the deferred filters and joins now, so each tuple holds
                            // fixed lists rather than live queries over the shared collections.
                            storageItemSOs.Add(Tuple.Create(storageItem,
                                (itemSecondaryItems != null ? itemSecondaryItems.ToList() : null), (itemSamples != null ? itemSamples.ToList() : null)));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StorageItemService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return storageItemSOs;
        }
    }
}
