/*
 * Holds one element's values for a standard as settable properties, with no logic of its own. Each
 * record is keyed by StandardCRMID and tied to a standard by StandardID and to a location by
 * LocationID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class StandardCRMSO
    {
        /// <summary>
        /// This value, the limits, the statistics and the formatting settings below are kept as
        /// strings, so any parsing is left to the code that reads them.
        /// </summary>
        public string CertifiedSTDDEV { get; set; }
        public string CertifiedValue { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DetectionLimit { get; set; }
        public string DigestCode { get; set; }
        public string ElementSymbol { get; set; }
        public string LastUpdateBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LCL { get; set; }
        public string MeanValue { get; set; }
        public string NominalValue { get; set; }
        public string NominalValueUnit { get; set; }
        public string NoOfDets { get; set; }
        public string ResultIncrement { get; set; }
        public string SignificantFigure { get; set; }
        public int StandardCRMID { get; set; }
        public int StandardID { get; set; }
        public string STDDEV { get; set; }
        public string UCL { get; set; }
        public string UnCertifiedValue { get; set; }
        /// <summary>
        /// This unit id and UnitID are not nullable, so either reads as 0 when unset.
        /// CertifiedValueUnitID at the end is nullable and stays null instead.
        /// </summary>
        public int UnCertifiedValueUnitID { get; set; }
        public int UnitID { get; set; }
        public int LocationID { get; set; }
        public string OxideFactor { get; set; }
        /// <summary>
        /// Level is an int and defaults to 0 when it is not set.
        /// </summary>
        public int Level { get; set; }
        public string CRMElement { get; set; }
        public int? CertifiedValueUnitID { get; set; }
    }
}
