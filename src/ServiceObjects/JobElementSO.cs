/*
 * Describes one element measured on a job: its analysis and digest codes, detection limits,
 * reporting name and order, significant figures, unit, equation, scheme and sign-off state. It
 * also holds a DigestSO object alongside the DigestCode text.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobElementSO
    {
        public bool AllowNegatives { get; set; }
        public string AnalysisCode { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        /// <summary>
        /// DetectionLimit, MinDL, MaxDL, ResultIncrement and SignificantFigure are strings, so
        /// numeric checks need parsing first.
        /// </summary>
        public string DetectionLimit { get; set; }
        public string DigestCode { get; set; }
        public int ElementID { get; set; }
        public string ElementName { get; set; }
        public string ElementSymbol { get; set; }
        public int EquationID { get; set; }
        public int? Flags { get; set; }
        public int JobElementID { get; set; }
        public int JobID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public bool PrintWorkSheet { get; set; }
        public string Reported { get; set; }
        public string ReportedName { get; set; }
        public int ReportOrder { get; set; }
        public string ResultIncrement { get; set; }
        public string SignificantFigure { get; set; }
        public int UnitID { get; set; }
        public string WeightColumn { get; set; }
        /// <summary>
        /// Sign-off is spread over IsSignedOff, SignedOn and SignedBy, and nothing here keeps the
        /// three in step.
        /// </summary>
        public bool IsSignedOff { get; set; }
        public DateTime? SignedOn { get; set; }
        public string SignedBy { get; set; }
        public decimal? CatchWeight { get; set; }
        public string Equation { get; set; }
        public int DisplayOrder { get; set; }
        public string MinDL { get; set; }
        public string MaxDL { get; set; }
        public int SchemeID { get; set; }
        public int SuiteReplicateCount { get; set; }
        /// <summary>
        /// Not created here, so it is null until set.
        /// </summary>
        public DigestSO DigestSO { get; set; }
    }
}
