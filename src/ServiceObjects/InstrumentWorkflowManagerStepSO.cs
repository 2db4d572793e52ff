/*
 * Carries one step of a workflow manager, linked by InstrumentWorkflowManagerID, naming a process
 * step by id with its mode, sequence number, name, description and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InstrumentWorkflowManagerStepSO
    {
        public int RCount { get; set; }
        public int InstrumentWorkflowManagerID { get; set; }
        public int InstrumentWorkflowManagerStepID { get; set; }
        public int ProcessStepID { get; set; }
        public string InstrumentWorkflowManagerStepName { get; set; }
        public string InstrumentWorkflowManagerStepDescription { get; set; }
        public string ProcessStepMode { get; set; }
        /// <summary>
        /// SequenceNo is a string, as in InstrumentRunDetailSO, so no numeric order is enforced
        /// here.
        /// </summary>
        public string SequenceNo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
        public string ActionRequired { get; set; }
    }
}
