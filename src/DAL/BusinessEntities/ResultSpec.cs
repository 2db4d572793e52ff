/*
 * Holds the outcome of checking one result against one spec limit: the spec and version, the
 * element's condition with alias, colour, comment and reason, the same for its subgroup, and the
 * limit's operators and operands. Clone gives a shallow copy of all of it.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ResultSpec
    {
        public int RCount { get; set; }
        public long ResultSpecID { get; set; }
        public long ResultID { get; set; }
        public int SpecID { get; set; }
        public string SpecVersionNo { get; set; }
        public string SpecName { get; set; }
        public int SpecElementLimitID { get; set; }
        public string ElementCondition { get; set; }
        public string ElementConditionAlias { get; set; }
        public string ElementConditionColour { get; set; }
        public string ElementComment { get; set; }
        public string ElementReason { get; set; }
        public int SubGroupID { get; set; }
        public string GroupCondition { get; set; }
        public string GroupConditionAlias { get; set; }
        public string GroupConditionColour { get; set; }
        public string GroupComment { get; set; }
        public string GroupReason { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ReportFormat { get; set; }
        /// <summary>
        /// Operator1 with Operand1 and Operator2 with Operand2 form two pairs kept as text; nothing
        /// here evaluates them.
        /// </summary>
        public string Operator1 { get; set; }
        public string Operand1 { get; set; }
        public string Operator2 { get; set; }
        public string Operand2 { get; set; }
        public int UnitID { get; set; }
        public string ActionRequired { get; set; }

        /// <summary>A copy of the row, to be stored as a new one.</summary>
        public object Clone()
        {
            // MemberwiseClone copies each value, ResultSpecID and ResultID included, so a caller
            // storing the copy as a new row must set those itself; every property is a value type
            // or a string, so the copy and source cannot change each other.
            return MemberwiseClone();
        }
    }
}
