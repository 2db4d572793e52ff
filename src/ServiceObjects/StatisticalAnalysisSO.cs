/*
 * Carries one statistical analysis result tied to a chart set and a chart data row, both long IDs.
 * Every computed figure is held as a string, so callers must parse it before any arithmetic. No
 * range is checked here, and DataCount is the only numeric count.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class StatisticalAnalysisSO
    {
        public int RCount { get; set; }
        public long StatisticalAnalysisID { get; set; }
        public long ChartSetID { get; set; }
        public long ChartDataID { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Mean through ADMRValue are strings, so a figure that was never set reads null rather
        /// than 0, and "0" and a missing value stay distinguishable.
        /// </summary>
        public string Mean { get; set; }
        public string SigmaRMS { get; set; }
        public int DataCount { get; set; }
        public string DFValue { get; set; }
        public string DeltaAverage { get; set; }
        public string DeltaSigma { get; set; }
        public string Reproducibility { get; set; }
        public string Repeatability { get; set; }
        public string PRValue { get; set; }
        public string TPIValue { get; set; }
        public string TPIevaluation { get; set; }
        public string XtwoActual { get; set; }
        public string XtwoCritical { get; set; }
        public string ADRMSValue { get; set; }
        public string ADMRValue { get; set; }
        /// <summary>
        /// Each evaluation string is paired with a figure only by name: XtwoActualEvaluation with
        /// XtwoActual, ADRMSEvaluation with ADRMSValue, FEvaluation with FValue, and TPIevaluation
        /// with TPIValue. Nothing here keeps a figure and its evaluation consistent.
        /// </summary>
        public string XtwoActualEvaluation { get; set; }
        public int StatusID { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ADRMSEvaluation { get; set; }
        public string ADMREvaluation { get; set; }
        public string SitePrecision { get; set; }
        public string FValue { get; set; }
        public string FCritical { get; set; }
        public string TValue { get; set; }
        public string TCritical { get; set; }
        public string FEvaluation { get; set; }
        public string TEvaluation { get; set; }
        public string ActionRequired { get; set; }
    }
}
