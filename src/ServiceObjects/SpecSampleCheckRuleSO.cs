using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// Carries one sample check rule of a spec, with no logic; beyond the string test fields it
    /// adds Action, ActionType and an Active switch.
    /// </summary>
    public class SpecSampleCheckRuleSO
    {
        public int RCount { get; set; }
        public int SpecSampleCheckRuleID { get; set; }
        public int SpecID { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Spelled Occurance, matching SpecRuleSO.
        /// </summary>
        public string Occurance { get; set; }
        public string FieldName { get; set; }
        public string Operator { get; set; }
        public string Operand { get; set; }
        public string Condition { get; set; }
        public string Comment { get; set; }
        public string Action { get; set; }
        public string ActionType { get; set; }
        public string Equation { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// Reads false until set, so a rule built without setting it counts as inactive to any code
        /// testing Active.
        /// </summary>
        public bool Active { get; set; }
        public string ActionRequired { get; set; }
    }
}
