/*
 * Links one standard to one job under a digest code as a plain settable record; unset ids read 0
 * and the two timestamps may be null.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobStandardSO
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int JobStandardID { get; set; }
        public int JobID { get; set; }
        public string DigestCode { get; set; }
        public int StandardID { get; set; }
    }
}
