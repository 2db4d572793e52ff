/*
 * Links one source sample to the sample made for it under a sub-contract. SubContractID refers to
 * the owning SubContractSO, SourceSampleID and SubContractSampleID name the two samples, and
 * SubContractTestDetailSOs holds the test details below this entry.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SubContractSampleDetailSO
    {
        public int RCount { get; set; }
        public long SubContractSampleDetailID { get; set; }
        public long? SubContractID { get; set; }
        public long? SourceSampleID { get; set; }
        public long? SubContractSampleID { get; set; }
        public long? SampleContainerID { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    
        public SampleSO SubContractSample { get; set; }
        public SampleSO OriginalSample { get; set; }
        public System.Collections.Generic.List<SubContractTestDetailSO> SubContractTestDetailSOs { get; set; }
        /// <summary>
        /// Containers and storage regimes each appear twice, once for the source sample and once
        /// for the sub-contract sample, and each list stays null until set.
        /// </summary>
        public System.Collections.Generic.List<SampleContainerSO> SourceSampleContainerSOs { get; set; }
        public System.Collections.Generic.List<JobStorageRegimeSO> SourceJobStorageRegimeSOs { get; set; }
        public System.Collections.Generic.List<SampleContainerSO> SubContractSampleContainerSOs { get; set; }
        public System.Collections.Generic.List<JobStorageRegimeSO> SubContractJobStorageRegimeSOs { get; set; }
        /// <summary>
        /// ExternalSampleID is nullable, but OriginalSampleID is a plain long that reads 0 when
        /// unset. Both are separate from SourceSampleID.
        /// </summary>
        public long? ExternalSampleID { get; set; }
        public long OriginalSampleID { get; set; }
    }
}
