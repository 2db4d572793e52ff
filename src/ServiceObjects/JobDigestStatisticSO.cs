/*
 * Summarises digest progress for a job, a digest code and an analysis code. It holds IN and NOTIN
 * text for results, weights and their checks, then, for each stage (pre-weighing, digest weighing,
 * digestion, fusion, analysis and QC), a text value with who updated it and when. Every value is a
 * string or a nullable date, and there is no key of its own.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobDigestStatisticSO
    {
        public string ResultsIN { get; set; }
        public string ResultsNOTIN { get; set; }
        public string WeightsIN { get; set; }
        public string WeightsNOTIN { get; set; }
        public string CheckResultsIN { get; set; }
        public string CheckResultsNOTIN { get; set; }
        public string CheckWeightsIN { get; set; }
        public string CheckWeightsNOTIN { get; set; }
        public string DigestCode { get; set; }
        public string AnalysisCode { get; set; }
        public long JobID { get; set; }
        public string Determin { get; set; }
        public DateTime? UpdatedOn { get; set; }
        /// <summary>
        /// Text here, while JobDigestSO keeps Stage as a nullable int, so moving a value between
        /// them needs a conversion.
        /// </summary>
        public string Stage { get; set; }
        public string DigestWeighing { get; set; }
        public DateTime? DigestWeighingUpdatedOn { get; set; }
        public string DigestWeighingUpdatedBy { get; set; }
        public string Digestion { get; set; }
        public DateTime? DigestionUpdatedOn { get; set; }
        public string DigestionUpdatedBy { get; set; }
        public string Fusion { get; set; }
        public DateTime? FusionUpdatedOn { get; set; }
        public string FusionUpdatedBy { get; set; }
        public string Analysis { get; set; }
        public DateTime? AnalysisUpdatedOn { get; set; }
        public string AnalysisUpdatedBy { get; set; }
        public string QC { get; set; }
        public DateTime? QCUpdatedOn { get; set; }
        public string QCUpdatedBy { get; set; }
        public string PreWeighing { get; set; }
        public DateTime? PreWeighingUpdatedOn { get; set; }
        public string PreWeighingUpdatedBy { get; set; }
    }
}
