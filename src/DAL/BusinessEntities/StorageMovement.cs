/*
 * Records one movement into or out of a storage item as plain data. BelongsTo and RecordID
 * identify what was moved, and StorageItemID and PreviousStorageItemID give where it is and where
 * it was. The nullable in and out stamps stay null until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageMovement
    {
        public int StorageMovementID { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public string Barcode { get; set; }
        public int StorageItemID { get; set; }
        /// <summary>
        /// PreviousStorageItemID is a plain int, so it reads 0, not null, if never set.
        /// </summary>
        public int PreviousStorageItemID { get; set; }
        public int StatusID { get; set; }
        public DateTime? InToStoreOn { get; set; }
        public string InToStoreBy { get; set; }
        public DateTime? OutOfStoreOn { get; set; }
        public string OutOfStoreBy { get; set; }
        public string Description { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
