/*
 * Records one seal on a job's sample, with seal and counter-seal numbers and info, a sample
 * description and the witness, as settable strings; the seal and counter-seal values are not
 * checked against each other here.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobVerifuelSealSO
    {
        public int RCount { get; set; }
        public int JobVerifuelSealID { get; set; }
        public long JobID { get; set; }
        public string SealNumber { get; set; }
        public string CounterSealNumber { get; set; }
        public string SampleDescription { get; set; }
        public string WitnessedBy { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string SealInfo { get; set; }
        public string CounterSealInfo { get; set; }
        public string ActionRequired { get; set; }
    }
}
