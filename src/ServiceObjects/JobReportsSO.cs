/*
 * Describes one report produced for a job. It covers the client, file name and output path,
 * recipients and attention, report type and transmission flag, generation and sent state, and
 * status ids. It also holds the report file bytes, title, event type and JSON data, plus its
 * detail rows and documents.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobReportsSO
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int? ClientID { get; set; }
        public string COAFileName { get; set; }
        public string COAOutputPath { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string EmailFaxRecipient { get; set; }
        public int Flags { get; set; }
        public string GeneratedBy { get; set; }
        public DateTime? GeneratedOn { get; set; }
        public bool IsSent { get; set; }
        public long JobID { get; set; }
        public int JobReportsID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int ReportType { get; set; }
        public int TransmissionTypeFlag { get; set; }
        public string Attention { get; set; }
        public int StatusID { get; set; }
        public int EmailSentStatusID { get; set; }
        /// <summary>
        /// Assigning stores the array reference, so later changes to that array show through this
        /// property.
        /// </summary>
        public byte[] ReportFile { get; set; }
        public string BelongsTo { get; set; }
        public long? RecordID { get; set; }
        public string Title { get; set; }
        public string ReportEventType { get; set; }
        public string JSONData { get; set; }
        /// <summary>
        /// Each detail row points back through JobReportsID; both lists are null until assigned.
        /// </summary>
        public List<JobReportsDetailSO> JobReportsDetailSOs { get; set; }
        public List<DocumentSO> DocumentSos { get; set; }
    }
}
