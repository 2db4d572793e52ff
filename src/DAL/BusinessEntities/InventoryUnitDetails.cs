using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Records the per-unit lifecycle of an inventory record: when a unit was opened and disposed
    /// of and by what method, plus an Active switch, flags and audit stamps.
    /// </summary>
    public class InventoryUnitDetails
    {
        public int RCount { get; set; }
        public int InventoryUnitDetailsID { get; set; }
        public int InventoryID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// DateOpened and DateDisposed are both nullable, and this class does not check that
        /// disposal comes after opening.
        /// </summary>
        public DateTime? DateDisposed { get; set; }
        public DateTime? DateOpened { get; set; }
        public string DisposalMethod { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string ActionRequired { get; set; }
    }
}
