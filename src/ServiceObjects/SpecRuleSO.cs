using System;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// Carries one spec-level rule as strings (FieldName, Operator, Operand, Condition, Equation,
    /// Comment), with no logic to evaluate them.
    /// </summary>
    public class SpecRuleSO
    {
        public int RCount { get; set; }
        public int SpecRuleID { get; set; }
        public int SpecID { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// Spelled Occurance; renaming it would change the member name seen by any code or
        /// serializer bound to it.
        /// </summary>
        public string Occurance { get; set; }
        public string FieldName { get; set; }
        public string Operator { get; set; }
        public string Operand { get; set; }
        public string Condition { get; set; }
        public string Comment { get; set; }
        public string Equation { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
