/*
 * Holds one sub-item row linking InventoryID to ItemID, with a nullable decimal Quantity and a
 * UnitID. An unset Quantity reads null while an unset UnitID reads 0, so a missing quantity stays
 * distinguishable from zero.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SubItemsSO
    {
        public int RCount { get; set; }
        public int SubItemsID { get; set; }
        public int InventoryID { get; set; }
        public int ItemID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public decimal? Quantity { get; set; }
        public int UnitID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string ActionRequired { get; set; }
    }
}
