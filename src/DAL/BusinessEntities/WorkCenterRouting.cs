/*
 * Describes one routing step for a work center, with RoutingName and RoutingStep as strings,
 * digest and analysis codes, and a TrackingProcessID. Since RoutingStep is a string, nothing here
 * checks it as a number.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkCenterRouting
    {
        public int RCount { get; set; }
        public int WorkCenterRoutingID { get; set; }
        public int WorkCenterID { get; set; }
        public int WorkCenterTypeID { get; set; }
        public string RoutingName { get; set; }
        public string RoutingStep { get; set; }
        public int LocationID { get; set; }
        public string DigestCode { get; set; }
        public string AnalysisCode { get; set; }
        public int Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public int TrackingProcessID { get; set; }
        public string ActionRequired { get; set; }
    }
}
