/*
 * Per-client totals: the client's ID and name with counts of samples and jobs, and no audit
 * fields.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ClientPrebookSummarySO
    {
        public int ClientID { get; set; }
        public string ClientName { get; set; }
        public int SampleCount { get; set; }
        public int JobCount { get; set; }
    }
}
