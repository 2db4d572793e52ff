/*
 * Links a job to a client, with the name, reference and title reported for that client, an
 * address, and the report-control contacts for that job and client.
 */
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobClientSO
    {
        public int RCount { get; set; }
        public long JobID { get; set; }
        public int ClientID { get; set; }
        public string ReportedClientName { get; set; }
        public string ClientRefNo { get; set; }
        public string ReportedTitle { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public int SourceSystemClientID { get; set; }
        public int AddressID { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>
        /// Null until assigned, because no list is created here.
        /// </summary>
        public List<JobReportControlSO> JobReportControls { get; set; }
    }
}
