/*
 * Carries one comment under a spec rule, with no logic. It repeats the IDs of the rule levels
 * above it (SpecID, SpecGroupRuleID, SpecSubGroupRuleID, SpecElementRuleID), and nothing here
 * checks that they agree.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SpecElementRuleCommentSO
    {
        public int RCount { get; set; }
        public int SpecElementRuleCommentID { get; set; }
        public int SpecSubGroupRuleID { get; set; }
        public int SpecGroupRuleID { get; set; }
        public int SpecID { get; set; }
        public int SpecElementRuleID { get; set; }
        /// <summary>
        /// Ordering by DisplayOrder is left to callers; an unset value reads 0.
        /// </summary>
        public int DisplayOrder { get; set; }
        public string Condition { get; set; }
        public string Comment { get; set; }
        public string ConditionColour { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
