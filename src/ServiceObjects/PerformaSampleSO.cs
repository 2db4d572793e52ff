/*
 * Holds one sample slot of a performa as plain properties, linked to its performa through
 * PerformaID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class PerformaSampleSO
    {
        public int PerformaSampleID { get; set; }
        public int PerformaID { get; set; }
        public string SampleName { get; set; }
        /// <summary>
        /// SampleSequence is a plain int, and nothing here enforces uniqueness or order within a
        /// performa.
        /// </summary>
        public int SampleSequence { get; set; }
        public int SampleCategoryID { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// SampleNameValue is stored apart from SampleName, and nothing here keeps the two in step.
        /// </summary>
        public string SampleNameValue { get; set; }
    }
}
