/*
 * Holds one suite inclusion or exclusion for a job. IsInclusion picks which of the two it is, and
 * the other fields carry the header, invoice grouping, reporting unit, instruction and ordering.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SuiteInclusionExclusionSO
    {
        public int SuiteInclusionExclusionID { get; set; }
        public int PreFormedHeaderID { get; set; }
        public string BelongsTo { get; set; }
        public int SuiteID { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string SpecType { get; set; }
        public bool IsInclusion { get; set; }
        public long JobID { get; set; }
        public int InvoiceGroupID { get; set; }
        public string InvoiceBasis { get; set; }
        public int ReportingUnitID { get; set; }
        /// <summary>
        /// Trials is a nullable short, so a null value is distinct from 0; Sequence is a plain int
        /// that reads 0 when unset.
        /// </summary>
        public short? Trials { get; set; }
        public string ElementName { get; set; }
        public string PreFormedHeaderName { get; set; }
        public string Instruction { get; set; }
        public int Flags { get; set; }
        public int Sequence { get; set; }
        public string ActionRequired { get; set; }

        /// <summary>
        /// SourceSystemTestID is held as text, not as a number.
        /// </summary>
        public string SourceSystemTestID { get; set; }
    }
}
