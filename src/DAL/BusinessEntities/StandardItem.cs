/*
 * Holds one element value of a standard: certified, mean, nominal and standard values and a
 * standard deviation, all strings, ordered by StandardOrder.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StandardItem
    {
        public int RCount { get; set; }
        public string CertifiedValue { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DigestCode { get; set; }
        public int ElementID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string MeanValue { get; set; }
        public string NominalValue { get; set; }
        /// <summary>
        /// ReportedUnitsID and CertifiedUnitsID are two separate unit IDs, each 0 when unset.
        /// Nothing here converts between them.
        /// </summary>
        public int ReportedUnitsID { get; set; }
        public string StandardDeviation { get; set; }
        public int StandardItemID { get; set; }
        public int StandardOrder { get; set; }
        public string StandardValue { get; set; }
        public int StandardID { get; set; }
        public int CertifiedUnitsID { get; set; }
        /// <summary>
        /// ElementSymbol is a separate string beside ElementID, and nothing ties the two together.
        /// </summary>
        public string ElementSymbol { get; set; }
    }
}
