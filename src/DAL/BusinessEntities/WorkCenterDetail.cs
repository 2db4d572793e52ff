/*
 * Holds one detail line under a work center, tied to it by WorkCenterID and to digest and analysis
 * codes by string. Capacity is a string here, as on WorkCenter, so it is not treated as a number.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkCenterDetail
    {
        public int RCount { get; set; }
        public int WorkCenterDetailID { get; set; }
        public string WorkCenterDetailName { get; set; }
        public int WorkCenterID { get; set; }
        public string DigestCode { get; set; }
        public string AnalysisCode { get; set; }
        public string Capacity { get; set; }
        public int Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
