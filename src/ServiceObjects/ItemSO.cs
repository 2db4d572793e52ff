/*
 * Describes a catalogue item that inventory records point to by ItemID. It holds the code, type,
 * manufacturer, and defaults for cost, currency, quantity, vendor, storage and unit, along with
 * thresholds, a barcode and whether inventory is enabled.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ItemSO
    {
        public int RCount { get; set; }
        public int ItemID { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public bool Active { get; set; }
        public string Type { get; set; }
        public string SubType { get; set; }
        public string Manufacturer { get; set; }
        public decimal? DefaultCost { get; set; }
        public int DefaultCurrencyID { get; set; }
        public decimal? DefaultQuantity { get; set; }
        public int DefaultVendorID { get; set; }
        public string DefaultStorageLocation { get; set; }
        public int DefaultUnitID { get; set; }
        /// <summary>
        /// Min and max thresholds are strings, so compare them only after parsing them into
        /// numbers.
        /// </summary>
        public string ThresholdMinQty { get; set; }
        public string ThresholdMaxQty { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// Defaults to false when unset.
        /// </summary>
        public bool EnableInventory { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public string BelongsTo { get; set; }
        /// <summary>
        /// An int here, while JobClientSO and InvoiceDetailSO keep RecordID as a string and the
        /// report classes as a nullable long.
        /// </summary>
        public int RecordID { get; set; }
        public int Flags { get; set; }
        public int DefaultStorageItemID { get; set; }
        public string ActionRequired { get; set; }
    }
}
