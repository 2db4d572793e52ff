/*
 * Holds the default values for one element of a standard as settable properties, with no logic of
 * its own. Each record is keyed by StandardCRMDefaultID and tied to a standard by StandardID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class StandardCRMDefaultSO
    {
        /// <summary>
        /// This value, the limits and the statistics below are kept as strings, so any parsing or
        /// number formatting is left to the code that reads them.
        /// </summary>
        public string CertifiedSTDDEV { get; set; }
        public string CertifiedValue { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DigestCode { get; set; }
        public string ElementSymbol { get; set; }
        public string LastUpdateBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LCL { get; set; }
        public int StandardCRMDefaultID { get; set; }
        public string UCL { get; set; }
        public string UnCertifiedValue { get; set; }
        /// <summary>
        /// This unit id is not nullable, so an unset unit reads as 0. CertifiedValueUnitID below is
        /// nullable and stays null when unset.
        /// </summary>
        public int UnCertifiedValueUnitID { get; set; }
        public string PrecissionType { get; set; }
        /// <summary>
        /// Unlike the string-typed statistics around it, this count is an int and defaults to 0.
        /// </summary>
        public int CertifiedCount { get; set; }
        public string STDError { get; set; }
        public string TestMethodR { get; set; }
        public string Repeatability { get; set; }
        public string PTR { get; set; }
        public string TPI { get; set; }
        public string AD { get; set; }
        public string PrecisionPerformance { get; set; }
        public string NormalityAssessment { get; set; }
        public int? CertifiedValueUnitID { get; set; }
        public int StandardID { get; set; }
        public string ActionRequired { get; set; }
    }
}
