/*
 * Links a lab section to a job with a target date, scheme count and names, approved count and a
 * reason. JobFoodSO and JobMMTSO hold lists of these.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobLabSectionSO
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public long JobID { get; set; }
        /// <summary>
        /// A long key, while LabSectionID is an int.
        /// </summary>
        public long JobLabSectionID { get; set; }
        public int LabSectionID { get; set; }
        public DateTime? TargetDate { get; set; }
        public int TotalScheme { get; set; }
        public string TotalSchemeNames { get; set; }
        public int? SuiteLabSectionID { get; set; }
        public string Reason { get; set; }
        public int? Flags { get; set; }
        public int? TotalApproved { get; set; }
    }
}
