/*
 * Holds one inventory record: a stock entry of an item (ItemID) at a location and division. It
 * carries the storage place, unit, quantity, cost, part, lot and serial numbers, and expiry, plus
 * audit fields.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InventorySO
    {
        public int RCount { get; set; }
        public int InventoryID { get; set; }
        public string Description { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public int ItemID { get; set; }
        public string StorageLocation { get; set; }
        public int StorageItemID { get; set; }
        public int UnitID { get; set; }
        /// <summary>
        /// Nullable, so a null quantity stays distinct from a counted zero.
        /// </summary>
        public decimal? Quantity { get; set; }
        public string Status { get; set; }
        public decimal? AverageCost { get; set; }
        public string PartNumber { get; set; }
        public string LotNumber { get; set; }
        public string SerialNumber { get; set; }
        public DateTime? ExpirationDate { get; set; }
        /// <summary>
        /// Defaults to false, so a new object starts inactive unless this is set.
        /// </summary>
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string ActionRequired { get; set; }
    }
}
