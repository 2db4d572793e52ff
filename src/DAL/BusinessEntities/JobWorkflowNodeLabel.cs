/*
 * Holds one label for a job workflow node: a label type, two lines of text and a
 * WorkflowNodeLabelID, with flags, location and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorkflowNodeLabel
    {
        public int RCount { get; set; }
        public int JobWorkflowNodeLabelID { get; set; }
        public int WorkflowNodeLabelID { get; set; }
        public int JobWorkflowNodeID { get; set; }
        public int LabelTypeID { get; set; }
        public string Line1Text { get; set; }
        public string Line2Text { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
