/*
 * Links a subcontract and its sample detail row to a source test and to the test created for the
 * subcontract, all as nullable long IDs, and records the cost.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SubContractTestDetail
    {
        public int RCount { get; set; }
        public long SubContractTestDetailID { get; set; }
        public long? SubContractSampleDetailID { get; set; }
        public long? SubContractID { get; set; }
        public long? SourceTestID { get; set; }
        public long? SubContractTestID { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        /// <summary>
        /// CostAmount is a nullable decimal but CurrencyID is a plain int, so an unset currency
        /// reads 0 even when an amount is present.
        /// </summary>
        public decimal? CostAmount { get; set; }
        public int CurrencyID { get; set; }
        public string ActionRequired { get; set; }
    }
}
