/*
 * Carries one digest record for a job with its code, catch weight, stage and location; JobID is
 * int here, unlike Job.JobID (long), and Stage is int? while JobDigestStatistic.Stage is a string.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobDigest
    {
        public int JobDigestID { get; set; }
        public int JobID { get; set; }
        public string DigestCode { get; set; }
        public decimal? CatchWeight { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int? Stage { get; set; }
        public int LocationId { get; set; }
    }
}
