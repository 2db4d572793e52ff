/*
 * Tracks one job at one work center step, linking type, center, routing and analysis location by
 * integer ID. Sequence is an int order value and IsValid a flag, and neither is enforced here.
 * ConnectingString is kept as an uninterpreted string.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkCenterJobTracking
    {
        public int RCount { get; set; }
        public int WorkCenterJobTrackingID { get; set; }
        public int WorkCenterTypeID { get; set; }
        public int WorkCenterID { get; set; }
        public int WorkCenterRoutingID { get; set; }
        public int AnalysisLocationID { get; set; }
        public int JobID { get; set; }
        public string ConnectingString { get; set; }
        public int Sequence { get; set; }
        public bool IsValid { get; set; }
        public int Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
