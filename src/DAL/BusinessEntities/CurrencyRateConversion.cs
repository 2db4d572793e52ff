/*
 * Holds one conversion entry between two currencies, referenced by their int IDs, as a plain data
 * object with no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class CurrencyRateConversion
    {
        public int RCount { get; set; }
        public int CurrencyRateConversionID { get; set; }
        public int FromCurrencyID { get; set; }
        public int ToCurrencyID { get; set; }
        /// <summary>
        /// Ratio is stored as a string, so any arithmetic with it needs parsing first.
        /// </summary>
        public string Ratio { get; set; }
        /// <summary>
        /// Both ends of the date range are nullable, and nothing here checks that StartDate comes
        /// before EndDate.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int Flags { get; set; }
    }
}
