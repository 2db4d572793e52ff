/*
 * Summarises the trial results for one historical-data profile and job type. It holds a trial
 * count, first and last result dates, and min, max, outlier, standard-deviation and mean figures.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class HistoricalDataTrial
    {
        public int RCount { get; set; }
        public long HistoricalDataTrialID { get; set; }
        public long HistoricalDataID { get; set; }
        public int JobTypeID { get; set; }
        public int NoOfTrial { get; set; }
        public DateTime? FirstResultDate { get; set; }
        public DateTime? LastResultDate { get; set; }
        /// <summary>
        /// The summary figures from TotalResult to Mean are strings, so they must be parsed before
        /// any calculation.
        /// </summary>
        public string TotalResult { get; set; }
        public string MinResult { get; set; }
        public string MaxResult { get; set; }
        public string MinOutlier { get; set; }
        public string MaxOutlier { get; set; }
        public string TotalOutlier { get; set; }
        public string STDDev { get; set; }
        public string Mean { get; set; }
        public int Flags { get; set; }
        /// <summary>
        /// Only creation stamps exist here: there is no LastUpdatedOn or LastUpdatedBy pair.
        /// </summary>
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
