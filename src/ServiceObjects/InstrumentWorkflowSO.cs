/*
 * Ties one instrument to a workflow manager and a file parser by their int ids, with a
 * description, active flag and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InstrumentWorkflowSO
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int InstrumentWorkFlowID { get; set; }
        /// <summary>
        /// InstrumentWorkflowManagerID is spelled as in InstrumentWorkflowManagerSO, while
        /// InstrumentRunSO uses InstrumentWorkFlowManagerID.
        /// </summary>
        public int InstrumentWorkflowManagerID { get; set; }
        public int InstrumentID { get; set; }
        public int FileParserID { get; set; }
        public string InstrumentWorkflowDescription { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
    }
}
