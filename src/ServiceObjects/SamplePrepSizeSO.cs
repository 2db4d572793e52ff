/*
 * Holds one sample preparation sizing record as plain settable properties with no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SamplePrepSizeSO
    {
        public int SamplePrepSizeID { get; set; }
        /// <summary>
        /// SampleID and JobID are long, while SamplePrepSizeID is int.
        /// </summary>
        public long SampleID { get; set; }
        public long JobID { get; set; }
        /// <summary>
        /// The completion and report values are strings, not bools, so nothing here parses them.
        /// </summary>
        public string SamplePrepPCComplete { get; set; }
        public string SamplePrepSizingComplete { get; set; }
        public string SamplePrepSizingPcReport { get; set; }
        public string SamplePrepSizeSampleNo { get; set; }
        public DateTime? SamplePrepSizeDate { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
