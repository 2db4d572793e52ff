/*
 * Holds one named limit within a control limit set, with a limit type and a numeric value.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ControlLimitSO
    {
        public int RCount { get; set; }
        public long ControlLimitID { get; set; }
        public long ControlLimitSetID { get; set; }
        public string Name { get; set; }
        public int LimitTypeID { get; set; }
        /// <summary>
        /// Value is decimal?, so a limit without a value reads null, which is distinct from a limit
        /// of 0.
        /// </summary>
        public decimal? Value { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
