/*
 * Names a master job for a work type and location, with an optional division and flags, plus audit
 * fields.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobMasterSO
    {
        public int RCount { get; set; }
        public int JobMasterID { get; set; }
        public string JobName { get; set; }
        public int WorktypeID { get; set; }
        /// <summary>
        /// A nullable short, unlike the int DivisionID used on items and inventory.
        /// </summary>
        public short? DivisionID { get; set; }
        public int LocationID { get; set; }
        public int? Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
