/*
 * Holds one named configuration under a job workflow node analysis, keeping its job-level id
 * alongside WorkflowNodeAnalysisConfigurationID; unset ids read 0 and the timestamps may be null.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobWorkflowNodeAnalysisConfigurationSO
    {
        public int RCount { get; set; }
        public int JobWorkflowNodeAnalysisConfigurationID { get; set; }
        public int WorkflowNodeAnalysisConfigurationID { get; set; }
        public int JobWorkflowNodeAnalysisID { get; set; }
        public int JobID { get; set; }
        public string ConfigurationName { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
