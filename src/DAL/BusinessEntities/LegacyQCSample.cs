/*
 * Holds one legacy QC sample's identifiers, job name and ClientID; LegacyQCSampleResult rows carry
 * the same LegacyQCSampleID value to join back to it.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LegacyQCSample
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ClientSampleNo { get; set; }
        public string SampleBarcode { get; set; }
        public string JobName { get; set; }
        public int LegacyQCSampleID { get; set; }
        public int Flags { get; set; }
        public int ClientID { get; set; }
    }
}
