/*
 * Holds one result of a test on a sample: the IDs that place it by location, job, sample, element
 * and test, and the raw and formatted entry. It also keeps the original, reported and Rep units,
 * the equation, detection limits and display settings, and worksheet and report order. Instrument
 * raw data, sample details and two lists of ResultAdditionalUnitSO entries complete the record.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ResultSO
    {
        /// <summary>
        /// ResultID, JobID and SampleID are long, so they can hold keys beyond int range.
        /// ResultSpecSO, ResultSpecLimitSO, ResultAdditionalUnitSO and ResultHistorySO all refer
        /// back through a long ResultID.
        /// </summary>
        public long ResultID { get; set; }
        public int LocationID { get; set; }
        public long JobID { get; set; }
        public long SampleID { get; set; }
        /// <summary>
        /// ElementID, StandardID, TestID, SampleBarcode, SampleCategoryID and ResultTypeID are
        /// nullable, so a missing link stays null rather than reading 0.
        /// </summary>
        public int? ElementID { get; set; }
        public string DigestCode { get; set; }
        public string AnalysisCode { get; set; }
        public string ElementSymbol { get; set; }
        public string Entry { get; set; }
        public int OriginalUnitID { get; set; }
        /// <summary>
        /// ReportedUnitID and RepUnitID are separate fields, as are ReportedName and
        /// RepReportedName, so setting one leaves the other as it was.
        /// </summary>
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
        public int? StandardID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public long? TestID { get; set; }
        /// <summary>
        /// CatchWeight is a nullable decimal, so an absent weight is null rather than 0.
        /// </summary>
        public decimal? CatchWeight { get; set; }
        public string SchemeElementName { get; set; }
        public string RepDetectionLimit { get; set; }
        public string RepResultIncrement { get; set; }
        public string RepSignificantFigure { get; set; }
        public int RepUnitID { get; set; }
        public string RepReportedName { get; set; }
        public string RepEntry { get; set; }
        public string RepFormatedEntry { get; set; }
        public string DisplayFormat { get; set; }
        public string ReportedFormat { get; set; }
        public string EquationText { get; set; }
        public string MinDL { get; set; }
        public string MinDLDisplay { get; set; }
        public string MaxDL { get; set; }
        public string MaxDLDisplay { get; set; }
        public int WorksheetOrder { get; set; }
        public string InstrumentRawData { get; set; }
        public string InstrumentRawDataUnit { get; set; }
        public string ActionRequired { get; set; }
        public string Text { get; set; }
        public string Tag { get; set; }
        public string ClientSampleNo { get; set; }
        public long? SampleBarcode { get; set; }
        public int? SampleCategoryID { get; set; }
        public int SampleSequence { get; set; }
        /// <summary>
        /// Both lists hold ResultAdditionalUnitSO and have no initializer, so each is null until
        /// filled and must be read with a null check.
        /// </summary>
        public System.Collections.Generic.List<ResultAdditionalUnitSO> ReportSettingAdditionalUnitList { get; set; }
        public System.Collections.Generic.List<ResultAdditionalUnitSO> AdditionalLimitList { get; set; }
        public int? ResultTypeID { get; set; }
    }
}
