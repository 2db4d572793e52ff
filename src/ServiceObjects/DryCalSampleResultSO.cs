/*
 * Holds one sample result row from an external system, identified by ExternalSystemID and samID,
 * with the sample's readings kept as strings, links to an instrument and a result, and a status
 * with an error message.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class DryCalSampleResultSO
    {
        public int RCount { get; set; }
        public int DryCalSampleResultID { get; set; }
        public int ExternalSystemID { get; set; }
        public int samID { get; set; }
        public string SamSample { get; set; }
        /// <summary>
        /// samDate is a nullable DateTime while samTIME is a separate string, so the date and time
        /// are stored apart and nothing here joins them.
        /// </summary>
        public DateTime? samDate { get; set; }
        public string samTIME { get; set; }
        /// <summary>
        /// The sam-prefixed readings, IGN and UsedCal are all strings, so this class accepts any
        /// text, including empty or non-numeric values.
        /// </summary>
        public string samWEIGHT { get; set; }
        public string samSPIKE { get; set; }
        public string samCV { get; set; }
        public string samSPIKECV { get; set; }
        public string samStatus { get; set; }
        public string samType { get; set; }
        public string samCAL { get; set; }
        public string samBOMB { get; set; }
        public string samFactor { get; set; }
        public string IGN { get; set; }
        public string UsedCal { get; set; }
        public string ServerName { get; set; }
        public int InstrumentID { get; set; }
        public string Status { get; set; }
        public string ErrorMessage { get; set; }
        public int ResultID { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// InstrumentName and ElementSymbol sit beside InstrumentID, and nothing here keeps them
        /// consistent with it.
        /// </summary>
        public string InstrumentName { get; set; }
        public string ElementSymbol { get; set; }
    }
}
