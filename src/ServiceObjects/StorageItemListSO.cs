/*
 * Flattens a storage item, its movement record, and job, sample and client details into one row.
 * The item and the movement each have a barcode, status, flags and audit fields. The movement's
 * copies carry a StorageMovement suffix, such as BarcodeStorageMovement, StatusStorageMovementID,
 * FlagsStorageMovement and CreatedStorageMovementOn, while the unsuffixed fields belong to the
 * item.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class StorageItemListSO
    {
        public DateTime? DateAction { get; set; }
        /// <summary>
        /// CurrentDaysHeld, DaysBillable, FreeDays and HoldDays are strings, so they must be parsed
        /// before they can be compared or summed.
        /// </summary>
        public string CurrentDaysHeld { get; set; }
        public string DaysBillable { get; set; }
        public string JobName { get; set; }
        public string ClientOrderNo { get; set; }
        public string ProjectNo { get; set; }
        public long JobID { get; set; }
        public long SampleID { get; set; }
        public DateTime? DateFinished { get; set; }
        public int SampleTypeID { get; set; }
        public int? SampleCnt { get; set; }
        /// <summary>
        /// StorageItemClientName and ClientName are separate text fields beside ClientID, and
        /// nothing here ties them to each other or to that ID.
        /// </summary>
        public string StorageItemClientName { get; set; }
        public string ClientSampleNo { get; set; }
        public int SampleContainerID { get; set; }
        public string ClientName { get; set; }
        public string FreeDays { get; set; }
        public string HoldDays { get; set; }
        public int StorageMaterialTypeID { get; set; }
        public int StorageActionID { get; set; }
        public string JsrBelongsTo { get; set; }
        public int JsrRecordID { get; set; }
        public int RCount { get; set; }
        public int StorageItemID { get; set; }
        public string StorageItemName { get; set; }
        public string StorageItemDescription { get; set; }
        public int? StorageItemTemplateID { get; set; }
        public int? ParentStorageItemID { get; set; }
        public int? Capacity { get; set; }
        public string Barcode { get; set; }
        public string ItemHeight { get; set; }
        public string ItemLength { get; set; }
        public string ItemWidth { get; set; }
        /// <summary>
        /// Flags and FlagsStorageMovement are both int?, whereas StorageMovementSO.Flags is a plain
        /// int, so copying a movement's flags between the two needs a null check.
        /// </summary>
        public int? Flags { get; set; }
        public bool? Movable { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int ClientID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public bool Active { get; set; }
        public string Unit { get; set; }
        public int StatusID { get; set; }
        public decimal? TotalWeight { get; set; }
        public int LocationID { get; set; }
        public int StorageMovementID { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public string BarcodeStorageMovement { get; set; }
        public int PreviousStorageItemID { get; set; }
        public int StatusStorageMovementID { get; set; }
        public DateTime? InToStoreOn { get; set; }
        public string InToStoreBy { get; set; }
        public DateTime? OutOfStoreOn { get; set; }
        public string OutOfStoreBy { get; set; }
        public string Description { get; set; }
        public int? FlagsStorageMovement { get; set; }
        public DateTime? CreatedStorageMovementOn { get; set; }
        public string CreatedStorageMovementBy { get; set; }
        public DateTime? LastUpdatedStorageMovementOn { get; set; }
        public string LastUpdatedStorageMovementBy { get; set; }
        public int SampleMessageCount { get; set; }
    }
}
