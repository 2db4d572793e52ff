/*
 * Describes one sample entry of a contract: product and grade, sampling point, sample type, client
 * sample number, description, source, method and accreditation. The links are int IDs that read 0
 * when unset, and the descriptive fields are free text.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ContractSample
    {
        public int RCount { get; set; }
        public int ContractSampleID { get; set; }
        public int ContractID { get; set; }
        public int ProductID { get; set; }
        public int ProductGradeID { get; set; }
        public string ClientSampleNo { get; set; }
        public string Description { get; set; }
        public int SamplingPointID { get; set; }
        public int SampleTypeID { get; set; }
        public string Source { get; set; }
        public string SampleMethod { get; set; }
        public string Accreditation { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
