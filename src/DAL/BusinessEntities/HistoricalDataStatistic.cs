/*
 * Records one result that feeds a historical-data profile, linked by the long HistoricalDataID. It
 * names the job and sample and keeps the entry in several forms. Each form is paired with its unit
 * ID where one applies.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class HistoricalDataStatistic
    {
        public int RCount { get; set; }
        public long HistoricalDataStatisticID { get; set; }
        public long HistoricalDataID { get; set; }
        public int ResultID { get; set; }
        public string JobName { get; set; }
        public string SampleName { get; set; }
        /// <summary>
        /// ResultEntry is paired with ResultOrignalUnitID, and ResultRepFormatedEntry with
        /// ResultReportedUnitID. ResultFormatedEntry and ConvertedEntry have no unit field of their
        /// own. All four values are strings, so none of them is checked as numeric here.
        /// </summary>
        public string ResultEntry { get; set; }
        public int ResultOrignalUnitID { get; set; }
        public string ResultFormatedEntry { get; set; }
        public int ResultReportedUnitID { get; set; }
        public string ResultRepFormatedEntry { get; set; }
        public string ConvertedEntry { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
