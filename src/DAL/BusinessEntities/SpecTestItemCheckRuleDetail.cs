/*
 * Holds one detail line of a test item check rule. It has Source, FieldName, Operator, Operand,
 * Condition, Equation and Comment strings, an OperatorBitwise string, and the SpecElementID it
 * refers to.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SpecTestItemCheckRuleDetail
    {
        public int RCount { get; set; }
        public int SpecTestItemCheckRuleDetailID { get; set; }
        public int SpecTestItemCheckRuleID { get; set; }
        public int SpecID { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// OperatorBitwise is a string stored next to DisplayOrder. How the lines are combined is
        /// decided outside this class.
        /// </summary>
        public string OperatorBitwise { get; set; }
        public string Source { get; set; }
        public string FieldName { get; set; }
        public string Operator { get; set; }
        public string Operand { get; set; }
        public string Condition { get; set; }
        public string Equation { get; set; }
        public string Comment { get; set; }
        public int Flags { get; set; }
        /// <summary>
        /// SpecElementID is a plain int, so a line not tied to any element reads 0.
        /// </summary>
        public int SpecElementID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
