/*
 * Holds one job's preparation status row as plain properties with no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class PreparationStatusSO
    {
        public long JobID { get; set; }
        public string JobName { get; set; }
        public bool SamplePrepSizingComplete { get; set; }
        /// <summary>
        /// SamplePrepPcComplete is a plain int with no range check.
        /// </summary>
        public int SamplePrepPcComplete { get; set; }
        /// <summary>
        /// DateReceived is non-nullable, so an unset value reads DateTime.MinValue. Age is an int
        /// here, while ProductionListSO stores Age as a string.
        /// </summary>
        public DateTime DateReceived { get; set; }
        public int Age { get; set; }
        public int ClientID { get; set; }
        public string ClientName { get; set; }
        public int SampleCount { get; set; }
        public int Fire { get; set; }
    }
}
