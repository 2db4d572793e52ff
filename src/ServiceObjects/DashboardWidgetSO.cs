/*
 * Places one widget on a dashboard, with a size, a CSS class and style, a Sequence for ordering, a
 * Default switch, an optional UserName and the linked WidgetSO object.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class DashboardWidgetSO
    {
        public int? RCount { get; set; }
        public int DashboardWidgetID { get; set; }
        public int DashboardID { get; set; }
        /// <summary>
        /// WidgetID is nullable, so a row can exist with no widget ID; Widget is a separate
        /// reference that this class does not keep in step with WidgetID.
        /// </summary>
        public int? WidgetID { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Width and Height are strings, stored as given with no unit or range check.
        /// </summary>
        public string Width { get; set; }
        public string Height { get; set; }
        public string CssClass { get; set; }
        public string CssStyle { get; set; }
        public string PrimaryTable { get; set; }
        public int Sequence { get; set; }
        public bool Default { get; set; }
        public string UserName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public WidgetSO Widget { get; set; }
    }
}
