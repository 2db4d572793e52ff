/*
 * Holds one scheduler entry as plain properties with no logic; values are exactly what a caller
 * assigns.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class OblavanSchedulerSO
    {
        public int RCount { get; set; }
        public int OblavanSchedulerID { get; set; }
        public string ProgramName { get; set; }
        public string ProgramDescription { get; set; }
        /// <summary>
        /// Frequency and RepetitionSetting are free text; nothing here parses them or checks them
        /// against RepetitionTypeID.
        /// </summary>
        public string Frequency { get; set; }
        public int MaxThreads { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string ResponseMessage { get; set; }
        public string ExecutedBy { get; set; }
        public DateTime? ExecutedOn { get; set; }
        public string RepetitionSetting { get; set; }
        /// <summary>
        /// StartDateTime and EndDateTime are nullable, and nothing here checks that the start comes
        /// before the end.
        /// </summary>
        public DateTime? StartDateTime { get; set; }
        public DateTime? EndDateTime { get; set; }
        public int MaxRuns { get; set; }
        public int RepetitionTypeID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
