/*
 * Carries one check-in or check-out of an inventory item: quantity and unit, action type, time and
 * user, the record it belongs to by BelongsTo and RecordID, total mass with its own unit, batch
 * name and comment.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InventoryCheckInCheckOutSO
    {
        public int RCount { get; set; }
        public int InventoryCheckInCheckOutID { get; set; }
        public int InventoryID { get; set; }
        public int ItemID { get; set; }
        /// <summary>
        /// Quantity and TotalMass are nullable and use separate unit ids, and nothing here converts
        /// between them.
        /// </summary>
        public decimal? Quantity { get; set; }
        public int UnitID { get; set; }
        public string ActionType { get; set; }
        public DateTime? ActionOn { get; set; }
        public string ActionBy { get; set; }
        public int Flags { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public decimal? TotalMass { get; set; }
        public int TotalMassUnitID { get; set; }
        public string Value1 { get; set; }
        public string Comment { get; set; }
        public string BatchName { get; set; }
    }
}
