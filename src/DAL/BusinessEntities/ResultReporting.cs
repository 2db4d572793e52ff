/*
 * Holds a result row shaped for reporting: most fields share names with Result, with the sample's
 * flags kept as a string, a SampleSequence and a second formatted entry added.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ResultReporting
    {
        /// <summary>
        /// Every ID here is a plain int, where Result uses long for ResultID, JobID and SampleID
        /// and nullable ints for ElementID, StandardID and SampleCategoryID; values above
        /// 2,147,483,647 cannot be held, and a missing ID reads 0, not null.
        /// </summary>
        public int ResultReportingID { get; set; }
        public int LocationID { get; set; }
        public int JobID { get; set; }
        public int SampleID { get; set; }
        public int ElementID { get; set; }
        public string DigestCode { get; set; }
        public string AnalysisCode { get; set; }
        public string ElementSymbol { get; set; }
        public string Entry { get; set; }
        public int OriginalUnitID { get; set; }
        public int ReportedUnitID { get; set; }
        public string FormatedEntry { get; set; }
        public int EquationID { get; set; }
        public string ElementName { get; set; }
        public string ReportedName { get; set; }
        public string Reportable { get; set; }
        public string DetectionLimit { get; set; }
        public string ResultIncrement { get; set; }
        public string SignificantFigure { get; set; }
        public bool PrintWorkSheet { get; set; }
        public string WeightColumn { get; set; }
        public bool AllowNegatives { get; set; }
        public int ReportOrder { get; set; }
        public int Flags { get; set; }
        public string AppliedEquation { get; set; }
        public int StatusID { get; set; }
        public int StandardID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ClientSampleNo { get; set; }
        public int OldResultID { get; set; }
        public int SampleCategoryID { get; set; }
        /// <summary>
        /// SampleFlags is text, while Result.Flags and the ResultEntityFlags enum are numeric;
        /// nothing in this class converts between them.
        /// </summary>
        public string SampleFlags { get; set; }
        public int SampleSequence { get; set; }
        /// <summary>
        /// FormatedEntry2 is a second formatted form of the entry beside FormatedEntry; this class
        /// does not fill it.
        /// </summary>
        public string FormatedEntry2 { get; set; }
    }
}
