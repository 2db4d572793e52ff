/*
 * Names one analysis type, with a location and audit fields. AnalysisTypeID has the same name as
 * the type field on AnalysisSO.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class AnalysisTypeSO
    {
        public int RCount { get; set; }
        public int AnalysisTypeID { get; set; }
        public bool Active { get; set; }
        public string AnalysisTypeName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
    }
}
