/*
 * Holds one rule under a control limit, with an evaluation order, a limit type, an operator, an
 * operand and up to two values; the operator, operand and values are all strings.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ControlLimitRuleSO
    {
        public int RCount { get; set; }
        public long ControlLimitRuleID { get; set; }
        public long ControlLimitID { get; set; }
        /// <summary>
        /// EvaluartionOrder is an int with no uniqueness check, so two rules with the same value
        /// under one ControlLimitID are not ordered by anything here.
        /// </summary>
        public int EvaluartionOrder { get; set; }
        public int LimitTypeID { get; set; }
        public string Operator { get; set; }
        public string Operand { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
