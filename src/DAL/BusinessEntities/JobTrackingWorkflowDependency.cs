/*
 * Records one dependency of a tracking workflow step: a status, the record it refers to through
 * BelongsTo and RecordID, a description and who created it.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTrackingWorkflowDependency
    {
        public int RCount { get; set; }
        public int JobTrackingWorkflowDependencyID { get; set; }
        public int JobTrackingWorkflowID { get; set; }
        public int StatusID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string Description { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
