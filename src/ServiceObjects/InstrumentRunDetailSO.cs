/*
 * Carries one step of an instrument run, linked by InstrumentRunID, with its process step id,
 * sequence number, status, mode, file names and active flag.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InstrumentRunDetailSO
    {
        public int RCount { get; set; }
        public int Flags { get; set; }
        public int InstrumentRunDetailID { get; set; }
        public int InstrumentRunID { get; set; }
        public int ProcessStepID { get; set; }
        /// <summary>
        /// SequenceNo is a string, and nothing here sorts the steps.
        /// </summary>
        public string SequenceNo { get; set; }
        public int StatusID { get; set; }
        public string FileName { get; set; }
        public string ProcessStepMode { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ProcessFile { get; set; }
        /// <summary>
        /// ProcessStep is null until a caller fills it, and is not kept in step with ProcessStepID.
        /// </summary>
        public ProcessStepSO ProcessStep { get; set; }
    }
}
