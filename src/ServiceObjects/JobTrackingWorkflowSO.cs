/*
 * Describes one tracking-workflow entry for a job at an analysis location, with its process,
 * parent and input process ids, sequence, work center, scheme and a BelongsTo and RecordID pair.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobTrackingWorkflowSO
    {
        public int JobTrackingWorkflowID { get; set; }
        public int AnalysisLocationID { get; set; }
        public int JobID { get; set; }
        public int TrackingProcessID { get; set; }
        public int ParentTrackingProcessID { get; set; }
        public string ConnectingString { get; set; }
        public int InputFromTrackingProcessID { get; set; }
        public int Sequence { get; set; }
        public bool IsValid { get; set; }
        /// <summary>
        /// Every id here is a non-nullable int, so an unset id reads 0 and cannot be told apart
        /// from an explicit 0.
        /// </summary>
        public int CurrentJobTrackingWorkflowDetailID { get; set; }
        public int WorkCenterID { get; set; }
        public int SchemeID { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public int Flags { get; set; }
        public string ActionRequired { get; set; }
    }
}
