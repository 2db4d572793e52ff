/*
 * Carries one plotted point of a chart set: its Sequence, the measured result in several forms,
 * the sample and result it came from, rule-violation text and audit fields. Every measured form is
 * a string, so any calculation or comparison on them needs parsing first. Each raw form and its
 * formatted form are separate properties, and nothing here keeps the two in step.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ChartDataPoint
    {
        public int RCount { get; set; }
        public long ChartDataPointID { get; set; }
        /// <summary>
        /// Nullable, unlike ChartSetID: a new point has ChartDataID null but ChartSetID 0, so null
        /// is how a missing chart-data link shows.
        /// </summary>
        public long? ChartDataID { get; set; }
        public long ChartSetID { get; set; }
        public string Description { get; set; }
        public int Sequence { get; set; }
        public string Value { get; set; }
        public string FormatedValue { get; set; }
        public string TransformedValue { get; set; }
        public string FormatedTransformedValue { get; set; }
        public string PreTreatedValue { get; set; }
        public string FormatedPreTreatedValue { get; set; }
        public string DeltaValue { get; set; }
        public string FormattedDeltaValue { get; set; }
        public string PreTreatedDeltaValue { get; set; }
        public string FormattedPreTreatedDeltaValue { get; set; }
        /// <summary>
        /// ZscoreValue is the only value form here without a formatted counterpart.
        /// </summary>
        public string ZscoreValue { get; set; }
        public string EWMAValue { get; set; }
        public string FormatedEWMAValue { get; set; }
        public int ZoneTypeID { get; set; }
        public int ResultID { get; set; }
        public int SampleID { get; set; }
        public DateTime? TestedDateTime { get; set; }
        public string TestedBy { get; set; }
        public int ParentRecordID { get; set; }
        public bool IsOutlier { get; set; }
        public string AcceptanceReferenceValue { get; set; }
        public string LIMSVersion { get; set; }
        public string DataPointType { get; set; }
        public int ChartStatusID { get; set; }
        public int StandardID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string RuleViolation { get; set; }
        public string ViolationFlags { get; set; }
        public string ActionRequired { get; set; }
    }
}
