/*
 * Holds one user's saved values for a widget query filter, linked by WidgetQueryFilterID and
 * DashboardWidgetUserID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class WidgetFilterUserSO
    {
        public int? RCount { get; set; }
        public long WidgetFilterUserID { get; set; }
        public int WidgetQueryFilterID { get; set; }
        public long DashboardWidgetUserID { get; set; }
        /// <summary>
        /// FilterValues is a single string, so any list of values has to be packed into it by the
        /// caller.
        /// </summary>
        public string FilterValues { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
