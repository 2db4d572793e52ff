/*
 * Carries one instrument configuration for a location: model and manufacturer, port settings,
 * weight range, message handling values, command strings, calibration tolerance and run size, plus
 * audit stamps. Every setting but the weight range is a string, and no parsing or range check
 * happens here.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InstrumentConfigurationSO
    {
        public int RCount { get; set; }
        public int InstrumentConfigurationID { get; set; }
        public int LocationID { get; set; }
        public string Model { get; set; }
        public string Manufacturer { get; set; }
        public string BaudRate { get; set; }
        public string Parity { get; set; }
        public string StopBits { get; set; }
        public string DataBits { get; set; }
        /// <summary>
        /// LowerWeight and UpperWeight may each be null, and nothing here keeps the lower at or
        /// below the upper.
        /// </summary>
        public decimal? LowerWeight { get; set; }
        public decimal? UpperWeight { get; set; }
        public string Multiplier { get; set; }
        public string SkipBefore { get; set; }
        public string ChopAfter { get; set; }
        public string MsgSize { get; set; }
        public string GetDataImmediate { get; set; }
        public string GetDataStable { get; set; }
        public string ResetCommand { get; set; }
        public string GetSerialNO { get; set; }
        public int Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string CalibrationTolerance { get; set; }
        public string RunSize { get; set; }
    }
}
