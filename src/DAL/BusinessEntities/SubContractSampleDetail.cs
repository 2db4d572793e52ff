/*
 * Links a subcontract to a source sample, the sample created for the subcontract and a sample
 * container. Every link is a nullable long, so any of them can be unset.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SubContractSampleDetail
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
    }
}
