using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StorageSecondaryItemDataController : DataController<StorageSecondaryItem>
    {
        public List<StorageSecondaryItem> ProcessManyStorageSecondaryItemXML(List<StorageSecondaryItem> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>Deletes the items with the given ids in one statement.</summary>
        public void DeleteManyStorageSecondaryItemsByStorageSecondaryItemIDs(List<long> storageSecondaryItemIDs, DbTransaction dbTransaction = null)
        {
            Execute("delete from " + Table + " where storagesecondaryitemid = any(@ids)",
                new { ids = (storageSecondaryItemIDs ?? new List<long>()).ToArray() }, dbTransaction);
        }

        /// <summary>The job's items, in id order.</summary>
        public List<StorageSecondaryItem> GetStorageSecondaryItemByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select * from " + Table + " where jobid = @jobID order by storagesecondaryitemid", new { jobID }, dbTransaction);
        }

        /// <summary>
        /// The items whose field holds one of the values in the XML; extraParameter's "Column=Value" pairs narrow them.
        /// Callers name the first box OriginalStorageItemID, the column the entity spells OrginalStorageItemID.
        /// </summary>
        public List<StorageSecondaryItem> GetManyStorageSecondaryItemsByField(string xml, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            if (string.Equals(searchField, "OriginalStorageItemID", StringComparison.OrdinalIgnoreCase)) searchField = "OrginalStorageItemID";
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }
    }
}
