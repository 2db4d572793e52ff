/*
 * Describes one parameter a widget's query accepts, with display name, name, selection type,
 * control type and a Data string. All of these are plain settable properties, so no type is
 * checked here.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WidgetQueryFilter
    {
        public int RCount { get; set; }
        public int WidgetQueryFilterID { get; set; }
        public int WidgetID { get; set; }
        public string ParameterDisplayName { get; set; }
        public string ParameterName { get; set; }
        public string SelectionType { get; set; }
        public string ControlType { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public string LastUpdatedBy { get; set; }
        public string Data { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
