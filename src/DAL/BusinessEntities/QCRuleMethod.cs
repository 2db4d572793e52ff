/*
 * Holds a QC rule method row with its name, ID, flags, active state and audit fields, as plain
 * properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class QCRuleMethod
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int Flags { get; set; }
        public string QCRuleMethodName { get; set; }
        /// <summary>
        /// Sequance is a string, so any numeric ordering by it needs parsing first.
        /// </summary>
        public string Sequance { get; set; }
        public int QCRuleMethodID { get; set; }
    }
}
