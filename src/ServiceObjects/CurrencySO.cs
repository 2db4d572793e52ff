/*
 * Holds one currency: a name, a symbol, an ISO code, a description, an Active switch and Flags,
 * with audit fields; CurrencyRateConversionSO refers to currencies by this CurrencyID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class CurrencySO
    {
        public int RCount { get; set; }
        public int CurrencyID { get; set; }
        public string CurrencyName { get; set; }
        public string CurrencySymbol { get; set; }
        public string ISOCode { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    }
}
