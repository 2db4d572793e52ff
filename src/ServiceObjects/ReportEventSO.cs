/*
 * Holds one report event within the batch named by ReportBatchEventID. It carries a title,
 * description and report type, an optional reporting template, the email template, a UseGlobal
 * switch, and the record it refers to. It also holds the job report ID and its item, order and
 * assigned spec lists.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ReportEventSO
    {
        public int RCount { get; set; }
        public int ReportEventID { get; set; }
        public int ReportBatchEventID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string ReportType { get; set; }
        /// <summary>
        /// ReportingTemplateID and Flags are nullable here, unlike the plain ints
        /// ReportBatchEventSO uses for the same fields, so null must be handled when copying
        /// between them.
        /// </summary>
        public int? ReportingTemplateID { get; set; }
        public int EmailTemplateID { get; set; }
        public bool UseGlobal { get; set; }
        public string BelongsTo { get; set; }
        public long? RecordID { get; set; }
        public int JobReportsID { get; set; }
        public int? Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>
        /// The three lists have no initializer, so each is null until filled.
        /// </summary>
        public List<ReportEventItemSO> ReportEventItemSOs { get; set; }
        public List<ReportEventOrderSO> ReportEventOrderSOs { get; set; }
        public List<LinkTableSO> AssignedSpecList { get; set; }
    }
}
