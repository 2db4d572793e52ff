/*
 * Describes one workflow applied to a job for a client, with its program name, approval stamps and
 * the job's workflow nodes.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobWorkflowSO
    {
        public int RCount { get; set; }
        public int JobWorkflowID { get; set; }
        public int WorkflowID { get; set; }
        public int JobID { get; set; }
        public string WorkflowName { get; set; }
        public int ClientID { get; set; }
        public string ProgramName { get; set; }
        public int Flags { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// Because this is typed as IEnumerable, a deferred query assigned here runs again on each
        /// enumeration; it is also null until set.
        /// </summary>
        public IEnumerable<JobWorkflowNodeSO> JobWorkflowNodes { get; set; }
    }
}
