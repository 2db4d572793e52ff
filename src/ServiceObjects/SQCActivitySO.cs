/*
 * Holds one SQC activity entry as plain settable properties with no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SQCActivitySO
    {
        public int RCount { get; set; }
        /// <summary>
        /// SQCActivityID and ChartSetID are long while SampleID is int, so values copied between
        /// them must fit the smaller range.
        /// </summary>
        public long SQCActivityID { get; set; }
        public long ChartSetID { get; set; }
        public int SampleID { get; set; }
        public string ActivityType { get; set; }
        public string AlertAgent { get; set; }
        /// <summary>
        /// AlertAgentIDs is held as one string; this type does not split or check it.
        /// </summary>
        public string AlertAgentIDs { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
