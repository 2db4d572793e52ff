/*
 * A limit attached to the record named by BelongsTo and RecordID, typed by LimitTypeID. It is
 * built from up to two operator and operand pairs with a unit, plus outcome text and colour.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ObjectLimitSO
    {
        public int RCount { get; set; }
        public int ObjectLimitID { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public int LimitTypeID { get; set; }
        public string Operator1 { get; set; }
        /// <summary>
        /// Operands are strings, so numeric limits need parsing before any comparison.
        /// </summary>
        public string Operand1 { get; set; }
        public string Operator2 { get; set; }
        public string Operand2 { get; set; }
        public int UnitID { get; set; }
        public string Outcome { get; set; }
        public string OutcomeColour { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
