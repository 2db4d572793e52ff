using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StorageItemDataController : DataController<StorageItem>
    {
        public List<StorageItem> ProcessManyStorageItemXML(List<StorageItem> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>Deletes the items with the given ids in one statement.</summary>
        public void DeleteManyStorageItemsByStorageItemIDs(List<int> storageItemIDs, DbTransaction dbTransaction = null)
        {
            Execute("delete from " + Table + " where storageitemid = any(@ids)",
                new { ids = (storageItemIDs ?? new List<int>()).ToArray() }, dbTransaction);
        }

        /// <summary>
        /// The boxes that hold the job's secondary items (by the box each item first went to); with a
        /// scheme, only when the job is of that scheme.
        /// </summary>
        public List<StorageItem> GetStorageItemByJobIDAndSchemeID(long jobID, int? schemeID, DbTransaction dbTransaction = null)
        {
            return Query("select si.* from " + Table + " si where si.storageitemid in (select ssi.orginalstorageitemid from storagesecondaryitem ssi where ssi.jobid = @jobID)"
                + " and (cast(@schemeID as integer) is null or exists (select 1 from job j where j.jobid = @jobID and j.schemeid = @schemeID))"
                + " order by si.storageitemid", new { jobID, schemeID }, dbTransaction);
        }

        /// <summary>
        /// The items with the barcode; with a scheme, only those that hold an item of a job of that scheme.
        /// </summary>
        public List<StorageItem> GetStorageItemByBarCodeAndSchemeID(string barCode, int? schemeID, DbTransaction dbTransaction = null)
        {
            return Query("select si.* from " + Table + " si where si.barcode = @barCode"
                + " and (cast(@schemeID as integer) is null or exists (select 1 from storagesecondaryitem ssi join job j on j.jobid = ssi.jobid"
                + " where ssi.orginalstorageitemid = si.storageitemid and j.schemeid = @schemeID))"
                + " order by si.storageitemid", new { barCode, schemeID }, dbTransaction);
        }
    }
}
