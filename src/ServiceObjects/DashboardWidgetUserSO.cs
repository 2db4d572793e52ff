/*
 * Records a user's own widget entry on a dashboard, keyed by a long DashboardWidgetUserID, with a
 * Sequence, an Active switch and the linked WidgetSO.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class DashboardWidgetUserSO
    {
        public int RCount { get; set; }
        public long DashboardWidgetUserID { get; set; }
        public int DashboardID { get; set; }
        /// <summary>
        /// WidgetID may be null, and Widget is set independently of it.
        /// </summary>
        public int? WidgetID { get; set; }
        public int Sequence { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string UserName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public WidgetSO Widget { get; set; }
    }
}
