/*
 * Describes one storage item as plain settable properties with no logic. ParentStorageItemID,
 * StorageItemTemplateID and TemplateStorageItemID are separate references, and the parent one is
 * nullable so it can be left unset. Dimensions are kept as text, while TotalWeight is a nullable
 * decimal.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StorageItem
    {
        public int RCount { get; set; }
        public int StorageItemID { get; set; }
        public string StorageItemName { get; set; }
        public string StorageItemDescription { get; set; }
        /// <summary>
        /// StorageItemTemplateID is a nullable int, while TemplateStorageItemID further down is a
        /// plain int that reads 0 when unset.
        /// </summary>
        public int? StorageItemTemplateID { get; set; }
        public int? ParentStorageItemID { get; set; }
        public int? Capacity { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// Width, height and length are strings, so comparing or adding them needs parsing.
        /// </summary>
        public string ItemWidth { get; set; }
        public string ItemHeight { get; set; }
        public string ItemLength { get; set; }
        public int? Flags { get; set; }
        public bool? Movable { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public bool Active { get; set; }
        public string Unit { get; set; }
        public int StatusID { get; set; }
        public decimal? TotalWeight { get; set; }
        public int LocationID { get; set; }
        public int ClientID { get; set; }
        public int StorageMaterialTypeID { get; set; }
        public bool IsStorageLocationForDisposal { get; set; }
        /// <summary>
        /// OpenDate and CloseDate are both nullable and are not checked against each other here.
        /// </summary>
        public DateTime? OpenDate { get; set; }
        public DateTime? CloseDate { get; set; }
        public int DivisionID { get; set; }
        public string ItemNameFormat { get; set; }
        public int TemplateStorageItemID { get; set; }
        public int StorageShippingID { get; set; }
        public string ActionRequired { get; set; }
    }
}
