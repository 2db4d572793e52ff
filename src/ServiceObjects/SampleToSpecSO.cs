/*
 * Links a SpecID to long SampleID and JobID values, with no logic; the full SpecSO can travel
 * along in Spec.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleToSpecSO
    {
        public int RCount { get; set; }
        public int SpecID { get; set; }
        public long SampleID { get; set; }
        public long JobID { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string SpecName { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>
        /// Null until assigned, and nothing here keeps Spec.SpecID equal to SpecID.
        /// </summary>
        public SpecSO Spec { get; set; }
    }
}
