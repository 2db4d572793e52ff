/*
 * Holds per-element settings under a scheme and a job: symbol, detection limits, increment,
 * significant figures, units, reported name and display formats, with a print switch and a report
 * order.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SuiteInclusionExclusionElement
    {
        public int RCount { get; set; }
        public int SuiteInclusionExclusionElementID { get; set; }
        public int SchemeID { get; set; }
        public long JobID { get; set; }
        public string SpecType { get; set; }
        public string ElementSymbol { get; set; }
        /// <summary>
        /// Limits, increment and significant figures are strings, so any numeric check on them
        /// needs parsing first.
        /// </summary>
        public string DetectionLimit { get; set; }
        public string ResultIncrement { get; set; }
        public string SignificantFigure { get; set; }
        /// <summary>
        /// UnitID is nullable, but ReportedUnitID below is a plain int that reads 0 when unset.
        /// </summary>
        public int? UnitID { get; set; }
        public string ReportedName { get; set; }
        public string Reported { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// This class uses ModifiedOn and ModifiedBy instead of the LastUpdated pair found on most
        /// other entities.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
        public string DisplayFormat { get; set; }
        public string ReportedDisplayFormat { get; set; }
        public string MinDLDisplay { get; set; }
        public string MaxDLDisplay { get; set; }
        public int ReportedUnitID { get; set; }
        public string MinDL { get; set; }
        public string MaxDL { get; set; }
        public bool PrintWorkSheet { get; set; }
        public int ReportOrder { get; set; }
    }
}
