/*
 * Holds one assessment of a chart data point against a control limit set as plain properties,
 * including a direct object reference alongside the IDs.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DataPointAssessment
    {
        public int RCount { get; set; }
        public long DataPointAssessmentID { get; set; }
        public long ChartDataPointID { get; set; }
        public long ControlLimitSetID { get; set; }
        public string Condition { get; set; }
        public string RuleViolation { get; set; }
        public int ZoneTypeID { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
        /// <summary>
        /// This reference and ControlLimitSetID are set separately, so the reference may be null
        /// even when the ID is non-zero.
        /// </summary>
        public ControlLimitSet ControlLimitSet { get; set; }
    }
}
