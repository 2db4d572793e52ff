/*
 * Holds one invoice header with its client and ship-to client, status fields, numbering, files and
 * merge details. It carries amounts and tax, currency and rate data, discount, due date and
 * payment terms, approval and finalisation stamps, export and fetch times, and its detail lines.
 * Money totals are nullable decimals, while rates, discount and GST figures are strings that must
 * be parsed before any calculation.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Invoice
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int ClientID { get; set; }
        public string CurrencyType { get; set; }
        public int InvoiceConfigID { get; set; }
        public DateTime? InvoiceDate { get; set; }
        public string InvoiceFileName { get; set; }
        public string InvoiceFilePath { get; set; }
        public int InvoiceID { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// InvoiceStatus is an int, while MergeStatus and PaymentStatus are strings. The three are
        /// independent fields, with no rule tying them together here.
        /// </summary>
        public int InvoiceStatus { get; set; }
        public string InvoiceType { get; set; }
        public int LocationID { get; set; }
        public DateTime? MergeDate { get; set; }
        public string MergeInvoiceFileName { get; set; }
        public string MergeInvoiceFilePath { get; set; }
        public string MergeInvoiceNumber { get; set; }
        public string MergeStatus { get; set; }
        public DateTime? StorageCutOffDate { get; set; }
        /// <summary>
        /// TotalAmount, GrossAmount and GSTAmount are nullable decimals. This class does not
        /// recompute or check that gross plus GST matches the total.
        /// </summary>
        public decimal? TotalAmount { get; set; }
        /// <summary>
        /// ParentJobID is a long, unlike the int IDs elsewhere on this class.
        /// </summary>
        public long ParentJobID { get; set; }
        public int Flags { get; set; }
        public string Address { get; set; }
        public string ShipAddress { get; set; }
        public string SiteName { get; set; }
        public string InvoiceHeader { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public decimal? GrossAmount { get; set; }
        public decimal? GSTAmount { get; set; }
        /// <summary>
        /// ExportedToZIGG is an int rather than a bool, and ExportedToZIGGOn is a separate nullable
        /// time. Nothing here sets one when the other changes.
        /// </summary>
        public int ExportedToZIGG { get; set; }
        public DateTime? ExportedToZIGGOn { get; set; }
        public int InvoiceGroupID { get; set; }
        /// <summary>
        /// CurrencyID and TargetCurrencyID are int keys, while TargetCurrencyRate, TargetRateValue,
        /// GlobalCurrencyRate and GlobalRateValue are strings. Any conversion must parse them and
        /// cope with empty text.
        /// </summary>
        public int CurrencyID { get; set; }
        public int TargetCurrencyID { get; set; }
        public string TargetCurrencyRate { get; set; }
        public string TargetRateValue { get; set; }
        public string GlobalCurrencyRate { get; set; }
        public string GlobalRateValue { get; set; }
        /// <summary>
        /// Discount, DiscountType, DiscountValue and GST are all strings, so applying a discount or
        /// tax requires parsing and choosing by DiscountType outside this class.
        /// </summary>
        public string Discount { get; set; }
        public string DiscountType { get; set; }
        public string DiscountValue { get; set; }
        public string GST { get; set; }
        public DateTime? InvoiceDueDate { get; set; }
        public string TaxRateCode { get; set; }
        public string PaymentTerms { get; set; }
        /// <summary>
        /// Each approval and finalisation step is a name plus a nullable time, filled in
        /// independently.
        /// </summary>
        public string ApprovedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        public string FinalisedBy { get; set; }
        public DateTime? FinalisedOn { get; set; }
        public string PaymentStatus { get; set; }
        public DateTime? LastProcessedOn { get; set; }
        public DateTime? LastFetchedOn { get; set; }
        public string FlexInvoiceNumber { get; set; }
        public int ShipClientID { get; set; }
        /// <summary>
        /// InvoiceDetails has no initializer, so it is null until set, and code that adds lines
        /// must create the list first.
        /// </summary>
        public List<InvoiceDetail> InvoiceDetails { get; set; }
    }
}
