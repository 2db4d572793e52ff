/*
 * Holds one label attached to a workflow node, with a label type and two text lines, plus flags,
 * location and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkflowNodeLabel
    {
        public int RCount { get; set; }
        public int WorkflowNodeLabelID { get; set; }
        public int WorkflowNodeID { get; set; }
        public int LabelTypeID { get; set; }
        public string Line1Text { get; set; }
        public string Line2Text { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }

        /// <summary>
        /// Leaves every property at its default, for use with new() and an object initializer.
        /// </summary>
        public WorkflowNodeLabel() { }

        /// <summary>
        /// Copies all eleven arguments to their properties and leaves RCount at 0. Because string
        /// and date audit arguments alternate, swapping createdBy with createdOn will not compile,
        /// but swapping line1Text and line2Text will, and would silently exchange the two lines.
        /// </summary>
        public WorkflowNodeLabel(int workflowNodeLabelID, int workflowNodeID, int labelTypeID, string line1Text, string line2Text, int flags, int locationID, string createdBy, DateTime? createdOn, string lastUpdatedBy, DateTime? lastUpdatedOn)
        {
            WorkflowNodeLabelID = workflowNodeLabelID;
            WorkflowNodeID = workflowNodeID;
            LabelTypeID = labelTypeID;
            Line1Text = line1Text;
            Line2Text = line2Text;
            Flags = flags;
            LocationID = locationID;
            CreatedBy = createdBy;
            CreatedOn = createdOn;
            LastUpdatedBy = lastUpdatedBy;
            LastUpdatedOn = lastUpdatedOn;
        }
    }
}
