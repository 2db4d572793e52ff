/*
 * Reports where a job stands in priority tracking: the analysis location, tracking process,
 * current workflow detail and status, with who updated it and when.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobPriorityTrackingStatusSO
    {
        public int AnalysisLocationID { get; set; }
        public int TrackingProcessID { get; set; }
        public int CurrentJobTrackingWorkflowDetailID { get; set; }
        public int StatusID { get; set; }
        public string StatusName { get; set; }
        public string TrackingProcessName { get; set; }
        public string ConnectingString { get; set; }
        public int JobID { get; set; }
        public string UpdatedBy { get; set; }
        public DateTime? UpdatedOn { get; set; }
    }
}
