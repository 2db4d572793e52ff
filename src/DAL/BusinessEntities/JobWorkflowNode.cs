/*
 * Represents one node of a job's workflow, with links to its parent and next node by ID, its
 * stage, sequence, sample type, fraction data and instruction, and three child lists holding the
 * node's analyses, labels and cost items. The lists are auto-properties with no initialiser, so
 * they stay null until whoever builds the node assigns them, and code that adds to them must
 * create each list first.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorkflowNode
    {
        public int RCount { get; set; }
        public int JobWorkflowNodeID { get; set; }
        public int JobID { get; set; }
        public int WorkflowNodeID { get; set; }
        public string WorkflowNodeName { get; set; }
        /// <summary>
        /// ParentWorkflowNodeID and NextWorkflowNodeID are non-nullable ints, so a missing link
        /// reads 0.
        /// </summary>
        public int ParentWorkflowNodeID { get; set; }
        public int WorkflowID { get; set; }
        public string SampleType { get; set; }
        public string FlowName { get; set; }
        public string UpperFraction { get; set; }
        public string LowerFraction { get; set; }
        public string Instruction { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public int NextWorkflowNodeID { get; set; }
        public string Stage { get; set; }
        public int Sequence { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string WorkflowNodeDescription { get; set; }
        public int NodeTypeID { get; set; }
        public int CompositeID { get; set; }
        public int JobWorkflowStageID { get; set; }
        public string SizeFraction { get; set; }
        public List<JobWorkflowNodeAnalysis> JobWorkflowNodeAnalysisList { get; set; }
        public List<JobWorkflowNodeLabel> JobWorkflowNodeLabelList { get; set; }
        public List<JobWorkflowNodeCostItem> JobWorkflowNodeCostItemList { get; set; }
    }
}
