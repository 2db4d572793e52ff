/*
 * Links one sample in a job to a spec, carrying the spec's name and the usual audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleToSpec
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

        /// <summary>A copy of the row, to be stored as a new one.</summary>
        public object Clone()
        {
            // MemberwiseClone makes a shallow copy with every key unchanged; the result is typed
            // object, so callers cast it back.
            return MemberwiseClone();
        }
    }
}
