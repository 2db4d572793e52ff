/*
 * Carries one charge against a job: cost item, description, quantity, price and total, tied to an
 * invoice and an invoice group. Qty and Total are strings while Price is decimal?, so a total from
 * a Qty of "2" and a Price of 7.50 needs "2" parsed first and gives 15.00.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobCharge
    {
        public int RCount { get; set; }
        public int JobChargeID { get; set; }
        /// <summary>
        /// JobID is long, matching Job.JobID, so it copies across without a cast.
        /// </summary>
        public long JobID { get; set; }
        public int CostItemID { get; set; }
        public string Description { get; set; }
        public string Qty { get; set; }
        public decimal? Price { get; set; }
        /// <summary>
        /// LocationId ends in a lowercase d, unlike LocationID elsewhere, and C# names are
        /// case-sensitive, so code must use this spelling.
        /// </summary>
        public int LocationId { get; set; }
        public string Total { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public int InvoiceID { get; set; }
        public int InvoiceGroupID { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public string ActionRequired { get; set; }
    }
}
