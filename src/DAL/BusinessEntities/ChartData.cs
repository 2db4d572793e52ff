/*
 * Holds one chart data entry, keyed by the long ChartDataID within ChartSetID, with the element,
 * digest, scheme and unit it draws on and display format strings for raw, transformed, PT, delta
 * and EWMA values.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ChartData
    {
        public int RCount { get; set; }
        public long ChartDataID { get; set; }
        public long ChartSetID { get; set; }
        public string DataName { get; set; }
        public int Sequence { get; set; }
        public string ReportedName { get; set; }
        public string ElementSymbol { get; set; }
        public string DigestCode { get; set; }
        public int SchemeID { get; set; }
        /// <summary>
        /// Spelled DiplayValueFormat, unlike the Display members below; JSON must use this spelling
        /// or the member counts as unknown when the host scores overloads.
        /// </summary>
        public string DiplayValueFormat { get; set; }
        public int UnitID { get; set; }
        public string DisplayTransformValueFormat { get; set; }
        public string DisplayPTValueFormat { get; set; }
        public string DisplayDeltaValueFormat { get; set; }
        public string DisplayEWMAValueFormat { get; set; }
        public string DataInstance { get; set; }
        /// <summary>
        /// Named TransformationExpression on ChartConfigurationTestItem, so JSON written for one
        /// does not fill the other.
        /// </summary>
        public string TransformExpression { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
