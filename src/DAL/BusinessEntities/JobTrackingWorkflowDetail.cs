/*
 * Records one status update on a tracking workflow step, with who made it and when, a validity
 * flag and a Flag string.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTrackingWorkflowDetail
    {
        public int JobTrackingWorkflowDetailID { get; set; }
        public int JobTrackingWorkflowID { get; set; }
        public int StatusID { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public bool IsValid { get; set; }
        public string Flag { get; set; }
    }
}
