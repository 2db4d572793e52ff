/*
 * Holds one sample configuration as plain settable properties with no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleConfigurationSO
    {
        /// <summary>
        /// Every configuration value is a string; nothing here parses them into numbers or checks
        /// ranges, and there are no audit fields.
        /// </summary>
        public string CycleSize { get; set; }
        public string ExtraBlank { get; set; }
        public string FixedDupsAt { get; set; }
        public string FixedStandard { get; set; }
        public string IncrementBetween { get; set; }
        public int JobTypeID { get; set; }
        public int LocationID { get; set; }
        public string NumberInRanges { get; set; }
        public string RandomDups { get; set; }
        public string RandomSplits { get; set; }
        public string RandomStandardCycle { get; set; }
        public int SampleConfigurationID { get; set; }
    }
}
