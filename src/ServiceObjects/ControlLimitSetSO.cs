/*
 * Groups control limits for one chart; it carries long ChartID, ChartDataID and
 * StatisticalAnalysisID, matching the long keys of ChartSO, plus chart type, sequence and group.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ControlLimitSetSO
    {
        public int RCount { get; set; }
        public long ControlLimitSetID { get; set; }
        public long ChartID { get; set; }
        public long ChartDataID { get; set; }
        public int ChartTypeID { get; set; }
        public string Description { get; set; }
        public long StatisticalAnalysisID { get; set; }
        public int Sequence { get; set; }
        /// <summary>
        /// Sequence and GroupID are ints that default to 0, so an unset instance reads 0 for both.
        /// </summary>
        public int GroupID { get; set; }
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
