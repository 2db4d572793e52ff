/*
 * Holds one status entry of a job's work-center tracking record, with a validity switch, flags and
 * an update stamp.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class WorkCenterJobTrackingDetailSO
    {
        public int RCount { get; set; }
        public int WorkCenterJobTrackingDetailID { get; set; }
        public int WorkCenterJobTrackingID { get; set; }
        public int StatusID { get; set; }
        /// <summary>
        /// IsValid defaults to false until it is set.
        /// </summary>
        public bool IsValid { get; set; }
        public int Flags { get; set; }
        public DateTime? UpdatedOn { get; set; }
        public string UpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
