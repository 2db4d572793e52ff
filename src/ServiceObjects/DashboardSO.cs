/*
 * Represents a dashboard with its name, Flags, Active switch and audit fields, and carries its
 * access rules, widgets and per-user widget rows as child lists.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class DashboardSO
    {
        public int? RCount { get; set; }
        public int DashboardID { get; set; }
        public string DashboardName { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// This class does not create the three lists, so each stays null until a caller assigns
        /// it; each child object also holds its own DashboardID.
        /// </summary>
        public System.Collections.Generic.List<DashboardAccessSO> DashboardAccesses { get; set; }
        public System.Collections.Generic.List<DashboardWidgetSO> DashboardWidgets { get; set; }
        public System.Collections.Generic.List<DashboardWidgetUserSO> DashboardWidgetUsers { get; set; }
    }
}
