/*
 * Holds one contract for a client, with its number, name, dates, terms, contacts, currency, tax
 * and discount and audit fields; ContractDetailSO and the other contract rows carry the same int
 * ContractID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ContractSO
    {
        public int RCount { get; set; }
        public int ContractID { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// ParentContractID is a plain int, so a contract with no parent reads 0 rather than null.
        /// </summary>
        public int ParentContractID { get; set; }
        public int ClientID { get; set; }
        public int ClientAddressID { get; set; }
        public string ContractNumber { get; set; }
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public string PaymentTerms { get; set; }
        public string Description { get; set; }
        public string SalesContact { get; set; }
        public string LabContact { get; set; }
        public string MinimumCharge { get; set; }
        /// <summary>
        /// GST is int? while MinimumCharge and Discount are strings, so only GST can be null and
        /// only GST holds a number directly.
        /// </summary>
        public int? GST { get; set; }
        public int CurrencyID { get; set; }
        public string CurrencyType { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string TAT { get; set; }
        public string InvoicePreRequisites { get; set; }
        public int CostItemCategoryID { get; set; }
        public string ContractName { get; set; }
        public int DivisionID { get; set; }
        /// <summary>
        /// ClientName and ClientAddress are text beside ClientID and ClientAddressID, and this
        /// class does not keep them in step.
        /// </summary>
        public string ClientName { get; set; }
        public string Discount { get; set; }
        public string DiscountType { get; set; }
        public string ClientAddress { get; set; }
        public string TaxRateCode { get; set; }
    }
}
