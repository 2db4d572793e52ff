/*
 * Holds one SQC chart template as plain settable properties, linking a chart type and a data
 * source by id values only.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SQCChartTemplateSO
    {
        public int RCount { get; set; }
        /// <summary>
        /// SQCChartTemplateID is a short, so it only holds -32768 to 32767, unlike the int ids
        /// beside it; wider values must be narrowed before assignment.
        /// </summary>
        public short SQCChartTemplateID { get; set; }
        public string Name { get; set; }
        public int SQCChartTypeID { get; set; }
        public int Sequence { get; set; }
        public int SQCDataSourceID { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
