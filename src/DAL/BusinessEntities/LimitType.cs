/*
 * Holds a limit type: its name, the name it is reported under, a condition with a colour, what it
 * applies to, and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LimitType
    {
        public int RCount { get; set; }
        public int LimitTypeID { get; set; }
        public string LimitTypeName { get; set; }
        /// <summary>
        /// Condition, ConditionColour and AppliesTo are free strings; nothing here checks their
        /// format.
        /// </summary>
        public string Condition { get; set; }
        public string ConditionColour { get; set; }
        public string AppliesTo { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ReportedName { get; set; }
    }
}
