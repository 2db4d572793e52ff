/*
 * Holds one staging row for SQC run conditions as plain settable properties with no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SQCRunConditionStagingSO
    {
        public int RCount { get; set; }
        public long SQCRunConditionStagingID { get; set; }
        /// <summary>
        /// SQCRunConditionStagingID and TestID are long, while the division, location, instrument
        /// and scheme ids are int.
        /// </summary>
        public long TestID { get; set; }
        /// <summary>
        /// Status is free text with no fixed set of values here.
        /// </summary>
        public string Status { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public string DigestCode { get; set; }
        public int InstrumentID { get; set; }
        /// <summary>
        /// ProcessedBy and ProcessedOn are set independently; nothing here keeps them in step, so
        /// either can be present without the other.
        /// </summary>
        public string ProcessedBy { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int SchemeID { get; set; }
        public string ActionRequired { get; set; }
    }
}
