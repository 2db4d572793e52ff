/*
 * Links one standard to a job template at a location under a digest code, with flags and audit
 * fields and no behaviour of its own.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplateStandard
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DigestCode { get; set; }
        public int Flags { get; set; }
        public int JobTemplateID { get; set; }
        public int JobTemplateStandardID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int StandardID { get; set; }
    }
}
