/*
 * Holds one chart as settable properties, carrying the long ChartSetID and ChartDataID, the same
 * key types ChartData uses for its own IDs, with ChartTypeID, DataSourceID and Sequence as plain
 * ints.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Chart
    {
        public int RCount { get; set; }
        public long ChartID { get; set; }
        public long ChartDataID { get; set; }
        public long ChartSetID { get; set; }
        public string Name { get; set; }
        public int ChartTypeID { get; set; }
        public int Sequence { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int DataSourceID { get; set; }
        public string ActionRequired { get; set; }
    }
}
