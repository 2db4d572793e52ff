/*
 * Holds one prep log entry as plain properties that tie a job, a sub-job and a MillsID to a date.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class PrepLogSO
    {
        public int PrepLogID { get; set; }
        public int JobID { get; set; }
        public int SubJobID { get; set; }
        public DateTime? PrepLogDate { get; set; }
        public int MillsID { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// Value is a string, so any numeric use needs parsing.
        /// </summary>
        public string Value { get; set; }
        public string CostCode { get; set; }
        public int Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
