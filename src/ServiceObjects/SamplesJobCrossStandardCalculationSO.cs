/*
 * Holds one row of identifiers with audit fields and no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SamplesJobCrossStandardCalculationSO
    {
        public int RCount { get; set; }
        public int SamplesJobCrossStandardCalculationID { get; set; }
        public int CrossStandardCalculationTemplateID { get; set; }
        /// <summary>
        /// JobID and SampleID are long, wider than the int IDs beside them, so they cannot go into
        /// int variables without an explicit cast.
        /// </summary>
        public long JobID { get; set; }
        public long SampleID { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
