/*
 * Holds one client record, with its name and numbers, tax codes, rating, status, billing and split
 * settings and audit fields; other client service objects carry the same int ClientID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ClientSO
    {
        public int RCount { get; set; }
        public int ClientID { get; set; }
        public bool Active { get; set; }
        public string ClientZigNo { get; set; }
        public int Flags { get; set; }
        public string ClientName { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// SplitSuffix is a string and MakeSplitStandardCount an int, set independently; a new
        /// instance reads a count of 0.
        /// </summary>
        public string SplitSuffix { get; set; }
        public int MakeSplitStandardCount { get; set; }
        public bool IncludeSubJobPLog { get; set; }
        public string SieveSpecification { get; set; }
        /// <summary>
        /// CashClient, InvoiceMerge and IncludeSubJobPLog all read false on a new instance, like
        /// Active.
        /// </summary>
        public bool CashClient { get; set; }
        public bool InvoiceMerge { get; set; }
        /// <summary>
        /// TAT is held as a string here, as it is in ContractSO.
        /// </summary>
        public string TAT { get; set; }
        public string ShortName { get; set; }
        public string ResponsibleUnit { get; set; }
        public string TaxCode { get; set; }
        public string ClientFlexNo { get; set; }
        public string TaxCode2 { get; set; }
        public string Rating { get; set; }
        public int StatusID { get; set; }
    }
}
