/*
 * Carries one job's sample-number settings: prefix, suffix, first and last numbers, increments,
 * digit count, decimal places and the cycle, blank, standard, duplicate and split settings. All of
 * these are strings, so numeric use needs parsing, and the cycle fields share names and type with
 * those on Job, so they copy across without conversion.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobSampleConfiguration
    {
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int JobID { get; set; }
        public int JobSampleConfigurationID { get; set; }
        public string CycleSize { get; set; }
        public string ExtraBlankAt { get; set; }
        public string FirstSampleNumber { get; set; }
        public string FixedDuplicateAt { get; set; }
        public string FixedStandardAt { get; set; }
        public string IncrementBetween { get; set; }
        public string LastSampleNumber { get; set; }
        public string NumberInRanges { get; set; }
        public string Prefix { get; set; }
        public string RandomDuplicatePerCycle { get; set; }
        public string RandomSplitPerCycle { get; set; }
        public string RandomStandardPerCycle { get; set; }
        public string Suffix { get; set; }
        public string SampleNumber { get; set; }
        public string IncrementWithin { get; set; }
        public string DecimalPlaces { get; set; }
        public string NoofDigits { get; set; }
        public int Flags { get; set; }
        /// <summary>
        /// JobSampleSequence is an int that reads 0 until set, and JobID above is int, not long as
        /// on Job.
        /// </summary>
        public int JobSampleSequence { get; set; }
    }
}
