using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// Carries one group rule of a spec with its sub-groups, element rules, expressions and
    /// comments as lists, with no logic. All four lists are null until assigned.
    /// </summary>
    public class SpecGroupRuleSO
    {
        public int RCount { get; set; }
        public int SpecGroupRuleID { get; set; }
        public int SpecID { get; set; }
        public string Name { get; set; }
        public int DisplayOrder { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>
        /// Each child also holds its own SpecGroupRuleID; nothing keeps those equal to this
        /// object's SpecGroupRuleID.
        /// </summary>
        public List<SpecSubGroupRuleSO> SpecSubGroupRuleSOs { get; set; }
        public List<SpecElementRuleSO> SpecElementRuleSOs { get; set; }
        public List<SpecElementRuleExpressionSO> SpecElementRuleExpressionSOs { get; set; }
        public List<SpecElementRuleCommentSO> SpecElementRuleCommentSOs { get; set; }
    }
}
