/*
 * Carries one expression of a spec element rule, with no logic; like the comment carrier it
 * repeats the IDs of each rule level above it without checking them.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SpecElementRuleExpressionSO
    {
        public int RCount { get; set; }
        public int SpecElementRuleExpressionID { get; set; }
        public int SpecSubGroupRuleID { get; set; }
        public int SpecGroupRuleID { get; set; }
        public int SpecID { get; set; }
        public int SpecElementRuleID { get; set; }
        public int DisplayOrder { get; set; }
        /// <summary>
        /// ColumnID and ColumnName are both stored, and nothing here keeps them consistent.
        /// </summary>
        public int ColumnID { get; set; }
        public string ColumnName { get; set; }
        /// <summary>
        /// Operator, Operand and OperatorBitwise are plain strings, unvalidated here.
        /// </summary>
        public string Operator { get; set; }
        public string Operand { get; set; }
        public string OperatorBitwise { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
