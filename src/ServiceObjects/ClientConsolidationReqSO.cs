/*
 * Holds a client's named consolidation request; ConsolidationType and ConsolidationBasis are free
 * strings, and the work types it covers sit in separate detail rows keyed by the same
 * ClientConsolidationReqID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ClientConsolidationReqSO
    {
        public int RCount { get; set; }
        public int ClientConsolidationReqID { get; set; }
        public int ClientID { get; set; }
        public string ClientConsolidationReqName { get; set; }
        public string ConsolidationType { get; set; }
        public string ConsolidationBasis { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
