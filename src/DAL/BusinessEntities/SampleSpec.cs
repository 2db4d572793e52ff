/*
 * Links one sample to one spec, keeping the spec's version and name as text, the rule ID, and a
 * condition with its colour, a comment and a reason, plus audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SampleSpec
    {
        public int RCount { get; set; }
        public int SampleSpecID { get; set; }
        public long SampleID { get; set; }
        public int SpecID { get; set; }
        /// <summary>
        /// Text, so version values compare as strings, not numbers.
        /// </summary>
        public string SpecVersionNo { get; set; }
        public string SpecName { get; set; }
        public int SpecRuleID { get; set; }
        public string Condition { get; set; }
        public string ConditionColour { get; set; }
        public string Comment { get; set; }
        public string Reason { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
