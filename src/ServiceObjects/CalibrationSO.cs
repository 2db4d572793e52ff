/*
 * Records one calibration of an instrument, linked by InstrumentID. It holds the date, the user
 * who completed it, a status string, two target values, two achieved values and a tolerance.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class CalibrationSO
    {
        public int CalibrationID { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// The achieved and target values and the tolerance are all strings, so nothing here
        /// compares them against the tolerance.
        /// </summary>
        public string AchivedValue1 { get; set; }
        public string AchivedValue2 { get; set; }
        public DateTime? CalibrationDate { get; set; }
        public int Flags { get; set; }
        public int InstrumentID { get; set; }
        public string Status { get; set; }
        public string TargetValue1 { get; set; }
        public string TargetValue2 { get; set; }
        public string CalibrationTolerance { get; set; }
        public string CalibrationCompletedByUser { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public int RCount { get; set; }
    }
}
