/*
 * Holds one row of weight statistics for a job's samples in one WeightGroup. It carries the count,
 * total, minimum, maximum and average, along with job and client names.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class WeightDistributionSO
    {
        public long JobID { get; set; }
        public string JobName { get; set; }
        public string JobDescription { get; set; }
        public int ClientID { get; set; }
        public string ClientName { get; set; }
        public int WeightGroup { get; set; }
        public int SampleCount { get; set; }
        /// <summary>
        /// These figures are stored values, not computed ones. Nothing here checks that
        /// GroupAverage equals GroupTotal divided by SampleCount.
        /// </summary>
        public decimal GroupTotal { get; set; }
        public decimal GroupMin { get; set; }
        public decimal GroupMax { get; set; }
        public decimal GroupAverage { get; set; }
        public int ClientAndSplitSampleCount { get; set; }
    }
}
