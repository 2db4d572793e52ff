/*
 * Holds one vendor record as get/set properties with no behaviour. Values are neither validated
 * nor kept consistent, so AccountID and AccountNum can disagree.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Vendor
    {
        public int RCount { get; set; }
        public int VendorID { get; set; }
        public string VendorName { get; set; }
        public string VendorDescription { get; set; }
        public bool Active { get; set; }
        public int DivisionID { get; set; }
        public int AccountID { get; set; }
        public string AccountNum { get; set; }
        public string PoRequired { get; set; }
        /// <summary>
        /// Nullable, so a vendor with no limit reads null rather than 0; LimitType and
        /// LimitCurrency are free strings not tied to this amount.
        /// </summary>
        public decimal? LimitAmount { get; set; }
        public string LimitType { get; set; }
        public string LimitCurrency { get; set; }
        public string Website { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
