/*
 * Holds one dashboard record with its name, flags, active state and audit fields; these are plain
 * auto-properties with no behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Dashboard
    {
        public int RCount { get; set; }
        public int DashboardID { get; set; }
        public string DashboardName { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
