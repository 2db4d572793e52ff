/*
 * Holds one detail line of a reporting template: DetailType and Sequence order it, BelongsTo and
 * RecordID point at a record, and Value1 and Value2 carry its values as text.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ReportingTemplateDetail
    {
        public int RCount { get; set; }
        public int ReportingTemplateDetailID { get; set; }
        /// <summary>
        /// ReportingTemplateID ties the line to its parent ReportingTemplate row.
        /// </summary>
        public int ReportingTemplateID { get; set; }
        public string DetailType { get; set; }
        public int Sequence { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
