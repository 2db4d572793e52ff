/*
 * Bulk-updates the status of all movements recorded for one storage item; all other access comes
 * from the DataController base.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StorageMovementDataController : DataController<StorageMovement>
    {
        /// <summary>Sets the status of every movement of the storage item.</summary>
        public void UpdateStorageMovementStatusIDByStorageItemID(int storageItemID, int statusID, DbTransaction dbTransaction = null)
        {
            // A storage item with no movements simply changes no rows.
            Execute("update " + Table + " set statusid = @statusID where storageitemid = @storageItemID", new { storageItemID, statusID }, dbTransaction);
        }
    }
}
