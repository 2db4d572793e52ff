/*
 * Builds the storage item list either from caller-supplied SQL or from the GetStorageItemList
 * database function, with filters read from fixed positions of a WCFSearchParameter. The plain
 * list and the report share one private path that differs only in the in-store flag passed to the
 * function. Each row built by the function carries that result's row count.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StorageItemListDataController : DataController<StorageItemList>
    {
        /// <summary>
        /// The storage list (see GetStorageItemList.sql), filtered by SearchInts [0] LocationID,
        /// [1] ClientID, [2] StorageItemID, SearchBigInts [0] JobID and SearchStrings [0] Barcode;
        /// a null position does not filter. SQL in SearchObjects[2] is run instead.
        /// </summary>
        public List<StorageItemList> GetStorageItemList(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            return List(parameter, false, dbTransaction);
        }

        /// <summary>The storage report: the same list, of the items still in store only.</summary>
        public List<StorageItemList> GetStorageItemListReport(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            return List(parameter, true, dbTransaction);
        }

        private List<StorageItemList> List(WCFSearchParameter parameter, bool inStoreOnly, DbTransaction dbTransaction)
        {
            object[] objects = parameter == null ? null : parameter.SearchObjects as object[];
            // A non-blank string in the third SearchObjects slot switches to the base Search, and
            // the position filters below are then ignored. A blank or whitespace-only string falls
            // through to the function call.
            if (objects != null && objects.Length > 2 && objects[2] is string sql && sql.Trim().Length > 0)
                return Search(parameter, dbTransaction);
            // At returns null for a missing or too-short array. For example, SearchInts = {5}
            // filters only on location 5 and leaves client and storage item unfiltered.
            int? locationID = At(parameter == null ? null : parameter.SearchInts, 0);
            int? clientID = At(parameter == null ? null : parameter.SearchInts, 1);
            int? storageItemID = At(parameter == null ? null : parameter.SearchInts, 2);
            long? jobID = At(parameter == null ? null : parameter.SearchBigInts, 0);
            string barcode = parameter == null || parameter.SearchStrings == null || parameter.SearchStrings.Length == 0 ? null : parameter.SearchStrings[0];
            List<StorageItemList> rows = Query("select * from GetStorageItemList(@locationID, @clientID, @storageItemID, @jobID, @barcode, @inStoreOnly)",
                new { locationID, clientID, storageItemID, jobID, barcode, inStoreOnly }, dbTransaction);
            // RCount is the size of this whole result: with 3 rows, each row gets 3.
            foreach (StorageItemList row in rows)
                row.RCount = rows.Count;
            return rows;
        }

        private static TValue? At<TValue>(TValue?[] values, int index) where TValue : struct
        {
            return values != null && values.Length > index ? values[index] : null;
        }
    }
}
