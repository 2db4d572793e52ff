/*
 * Holds one spec limit as applied to a result through the long ResultID. It carries the spec, its
 * version and element limit, and two operator and operand pairs with their types and an
 * OperatorBitwise string between them. It also holds the unit, comment, equation, limit type,
 * report format with priority and condition alias. CopyFrom fills every property from another
 * limit.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ResultSpecLimitSO
    {
        public int RCount { get; set; }
        public int ResultSpecLimitID { get; set; }
        public long ResultID { get; set; }
        public int SpecID { get; set; }
        public string SpecVersionNo { get; set; }
        public string SpecName { get; set; }
        public int SpecElementLimitID { get; set; }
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
        public int LimitTypeID { get; set; }
        public string ReportFormat { get; set; }
        public int ReportFormatPriority { get; set; }
        public string ConditionAlias { get; set; }
        public string ActionRequired { get; set; }

        /// <summary>Takes every value of the other limit (a copy to be stored as a new row).</summary>
        public void CopyFrom(ResultSpecLimitSO other)
        {
            // A null source leaves every property of this limit as it was and throws nothing.
            if (other == null) return;
            // Walks the public properties of ResultSpecLimitSO itself, not the runtime type, and
            // copies each one with both a getter and a setter. Each property is a string, an int
            // or a nullable DateTime, so plain assignment leaves the two objects independent. For
            // example, a source with Operator1 ">=" and Operand1 "5" leaves this limit with the
            // same two values. ResultSpecLimitID is copied too, so the copy carries the source's
            // key until the caller resets it.
            foreach (System.Reflection.PropertyInfo property in typeof(ResultSpecLimitSO).GetProperties())
                if (property.CanRead && property.CanWrite)
                    property.SetValue(this, property.GetValue(other));
        }
    }
}
