/*
 * Links a job to a normalise set by ID with creation stamps; JobID is int here, not long as on
 * Job.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobNormaliseSet
    {
        public int RCount { get; set; }
        public int JobNormaliseSetID { get; set; }
        public int JobID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int NormaliseSetID { get; set; }
    }
}
