/*
 * Holds one widget's definition: name, description, view name, width, type, parent widget link,
 * flags, active switch and audit stamps. It also carries the widget's access rules.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class WidgetSO
    {
        public int? RCount { get; set; }
        public int WidgetID { get; set; }
        public string WidgetName { get; set; }
        public string WidgetDescription { get; set; }
        public string WidgetViewName { get; set; }
        public string WidgetWidth { get; set; }
        public int WidgetTypeID { get; set; }
        /// <summary>
        /// ParentWidgetID is a non-nullable int, so an unset parent reads as 0.
        /// </summary>
        public int ParentWidgetID { get; set; }
        public bool ShowParentWidget { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// WidgetAccesses starts null until a caller assigns it.
        /// </summary>
        public System.Collections.Generic.List<WidgetAccessSO> WidgetAccesses { get; set; }
    }
}
