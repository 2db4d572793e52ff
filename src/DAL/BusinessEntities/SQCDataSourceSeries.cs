/*
 * Holds one series of an SQC data source, tied by SQCDataSourceID: a name, a data point type and a
 * ColumnName string, plus a Flags integer and audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SQCDataSourceSeries
    {
        public int RCount { get; set; }
        public int SQCDataSourceSeriesID { get; set; }
        public int SQCDataSourceID { get; set; }
        public string Name { get; set; }
        public int DataPointTypeID { get; set; }
        public string ColumnName { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
