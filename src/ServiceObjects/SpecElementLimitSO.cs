/*
 * Carries one limit for a spec element, with no logic: SpecID, SpecElementID and SpecLimitTypeID
 * locate it, and the condition itself is held as text.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SpecElementLimitSO
    {
        public int RCount { get; set; }
        public int SpecElementLimitID { get; set; }
        public int SpecID { get; set; }
        public int SpecElementID { get; set; }
        public int SpecLimitTypeID { get; set; }
        /// <summary>
        /// Two operator/operand pairs plus OperatorBitwise, all strings, with Operand1Type and
        /// Operand2Type as string tags; nothing here checks or evaluates them.
        /// </summary>
        public string Operator1 { get; set; }
        public string Operand1 { get; set; }
        public string Operand1Type { get; set; }
        public string OperatorBitwise { get; set; }
        public string Operator2 { get; set; }
        public string Operand2 { get; set; }
        public string Operand2Type { get; set; }
        public int UnitID { get; set; }
        public string Comment { get; set; }
        public string Equation { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ReportFormat { get; set; }
        /// <summary>
        /// A plain int, so an unset priority reads 0.
        /// </summary>
        public int ReportFormatPriority { get; set; }
        public string ConditionAlias { get; set; }
    }
}
