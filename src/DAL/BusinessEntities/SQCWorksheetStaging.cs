/*
 * Holds one staged pairing of a sample with a chart configuration, and the outcome of handling it:
 * IsProcessed, when and by whom, and a response message, beside the usual audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SQCWorksheetStaging
    {
        public int RCount { get; set; }
        public long SQCWorksheetStagingID { get; set; }
        public int SampleID { get; set; }
        public long ChartConfigurationID { get; set; }
        public string ResponseMessage { get; set; }
        public bool IsProcessed { get; set; }
        /// <summary>
        /// Null until a time is set; IsProcessed is a separate bool, and this class does not keep
        /// the two in step.
        /// </summary>
        public DateTime? ProcessedOn { get; set; }
        public string ProcessedBy { get; set; }
        public string ExtraSetting { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
