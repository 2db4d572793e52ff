/*
 * Holds one detail row of a job report, linked by JobReportsID and pointing at a record through
 * BelongsTo and RecordID.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobReportsDetailSO
    {
        public int RCount { get; set; }
        public int JobReportsDetailID { get; set; }
        public int JobReportsID { get; set; }
        public int LocationID { get; set; }
        public string BelongsTo { get; set; }
        public long? RecordID { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
        
        /// <summary>The bits of Flags.</summary>
        public enum FlagEnum
        {
            /// <summary>
            /// Test it with (Flags &amp; (int)FlagEnum.ReportRequired) != 0. For Flags 5, 5 &amp; 1
            /// is 1, so a report is required; for Flags 4, 4 &amp; 1 is 0, so it is not.
            /// </summary>
            ReportRequired = 1
        }
    }
}
