/*
 * Carries one rule tying a SpecElementID to a SpecGroupRuleID within a spec, with no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SpecElementRuleSO
    {
        public int RCount { get; set; }
        public int SpecElementRuleID { get; set; }
        public int SpecGroupRuleID { get; set; }
        public int SpecID { get; set; }
        public int SpecElementID { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// UpdateCondition and UpdateComment are free text; nothing here parses or checks them.
        /// </summary>
        public string UpdateCondition { get; set; }
        public string UpdateComment { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
