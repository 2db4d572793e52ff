/*
 * Holds the sample-numbering setup of a job template at a location: first and last numbers,
 * prefix, suffix, digit count, increments and ranges.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplateSampleConfiguration
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string FirstSampleNumber { get; set; }
        public int Flags { get; set; }
        public string IncrementBetween { get; set; }
        public string IncrementWithin { get; set; }
        public int JobTemplateID { get; set; }
        public int JobTemplateSampleConfigurationID { get; set; }
        public string LastSampleNumber { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// NoofDigits, IncrementBetween, IncrementWithin and NumberInRanges are strings, so code
        /// that generates numbers must parse them first.
        /// </summary>
        public string NoofDigits { get; set; }
        public string NumberInRanges { get; set; }
        public string Prefix { get; set; }
        public string SampleNumber { get; set; }
        public string Suffix { get; set; }
    }
}
