/*
 * Holds one detail row of a pre-formed header, tied by PreFormedHeaderID and typed by
 * PreFormedHeaderDetailTypeID, with product, invoicing, test and retest fields as plain
 * properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class PreFormedHeaderDetail
    {
        public int RCount { get; set; }
        public string BelongsTo { get; set; }
        public string DigestCode { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int PreFormedHeaderDetailID { get; set; }
        public int PreFormedHeaderDetailTypeID { get; set; }
        public int PreFormedHeaderID { get; set; }
        public int RecordID { get; set; }
        /// <summary>
        /// CatchWeight is a nullable decimal, so an absent weight is null rather than 0, whereas
        /// SequenceNo and StandardRevNo are strings and RetestCount starts at 0.
        /// </summary>
        public decimal? CatchWeight { get; set; }
        public string Product { get; set; }
        public int InvoiceGroupID { get; set; }
        public string InvoiceBasis { get; set; }
        public string DetailDesc { get; set; }
        public string StandardRevNo { get; set; }
        public string SequenceNo { get; set; }
        public int RetestCount { get; set; }
        public string ActionRequired { get; set; }

        public int ObjectToCaveatID { get; set; }

        public string TestCode { get; set; }
    }
}
