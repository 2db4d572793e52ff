/*
 * Describes one analysis attached to a job workflow node, with its scheme, instruction and
 * location, and holds its configurations as a nested list.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobWorkflowNodeAnalysisSO
    {
        public int RCount { get; set; }
        public int JobWorkflowNodeAnalysisID { get; set; }
        public int WorkflowNodeAnalysisID { get; set; }
        public int JobID { get; set; }
        public int JobWorkflowNodeID { get; set; }
        public int SchemeID { get; set; }
        public string Instruction { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// The list stays null until assigned, so code that iterates it needs a null check or an
        /// empty list first.
        /// </summary>
        public List<JobWorkflowNodeAnalysisConfigurationSO> JobAnalysisConfigurationList { get; set; }
    }
}
