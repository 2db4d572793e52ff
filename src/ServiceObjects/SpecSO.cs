using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// Carries a whole spec: header fields plus lists of its parts, its check rules and its
    /// templates, with no logic. Every list is null until assigned.
    /// </summary>
    public class SpecSO
    {
        public int RCount { get; set; }
        public int SpecID { get; set; }
        public string VersionNo { get; set; }
        public string SpecName { get; set; }
        public string SpecDescription { get; set; }
        public int StatusID { get; set; }
        public int ParentSpecID { get; set; }
        public string Source { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        /// <summary>
        /// Flags is a nullable long here, wider than the int Flags on the child carriers.
        /// </summary>
        public long? Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public int GradeID { get; set; }
        public List<SpecLimitTypeSO> SpecLimitTypeSOs { get; set; }
        public List<SpecElementSO> SpecElementSOs { get; set; }
        /// <summary>
        /// These flat lists hold the same item types that SpecElementSO and SpecGroupRuleSO can
        /// hold nested; nothing here keeps the two shapes in step.
        /// </summary>
        public List<SpecElementLimitSO> SpecElementLimitSOs { get; set; }
        public List<SpecGroupRuleSO> SpecGroupRuleSOs { get; set; }
        public List<SpecSubGroupRuleSO> SpecSubGroupRuleSOs { get; set; }
        public List<SpecElementRuleSO> SpecElementRuleSOs { get; set; }
        public List<SpecElementRuleExpressionSO> SpecElementRuleExpressionSOs { get; set; }
        public List<SpecElementRuleCommentSO> SpecElementRuleCommentSOs { get; set; }
        public List<SpecRuleSO> SpecRuleSOs { get; set; }
        /// <summary>
        /// Named SampleCheckRuleSOs, without the Spec prefix its item type has.
        /// </summary>
        public List<SpecSampleCheckRuleSO> SampleCheckRuleSOs { get; set; }
        public List<SpecTestItemCheckRuleSO> SpecTestItemCheckRuleSOs { get; set; }
        public List<ResultSpecLimitSO> ResultSpecLimitSOs { get; set; }
        public List<LinkTableSO> TemplateSpecLinkTableSOs { get; set; }
        /// <summary>
        /// A list of the same type, so a spec can nest template specs of its own.
        /// </summary>
        public List<SpecSO> TemplateSpecSOs { get; set; }
    }
}
