/*
 * Bundles the lists that the sub-contract screens load in one call. Each list is independent and
 * stays null until set, so every list needs a null check before use. The lists hold no links to
 * each other; related rows are matched through their own ID fields.
 */
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>The data items that the sub-contract screens load in one call.</summary>
    public class SubContractDataItemWrapperSO
    {
        /// <summary>
        /// Tests, containers and storage regimes each come in two parallel lists.
        /// AllSampleTestSOList sits beside SubContractTestSOList, SampleContainerSOList beside
        /// SubContractSampleContainerSOList, and JobStorageRegimeSOList beside
        /// SubContractJobStorageRegimeSOList.
        /// </summary>
        public List<TestSO> AllSampleTestSOList { get; set; }
        public List<UnitSO> CapacityUnitSOList { get; set; }
        public List<JobStorageRegimeSO> JobStorageRegimeSOList { get; set; }
        public List<SampleContainerSO> SampleContainerSOList { get; set; }
        public List<SampleToSpecSO> SampleToSpecSOList { get; set; }
        public List<SourceSystemSO> SourceSystemSOs { get; set; }
        public List<ObjectToCaveatSO> SourceTestObjectToCaveatSOList { get; set; }
        public List<JobSO> SubContractJobSOList { get; set; }
        public List<JobStorageRegimeSO> SubContractJobStorageRegimeSOList { get; set; }
        public List<CaveatSO> SubContractReasonCaveatSOList { get; set; }
        public List<NameValueSetDetailSO> SubContractReportTemplateSettingNVSDSOs { get; set; }
        public List<SubContractSO> SubContractSOList { get; set; }
        public List<SampleContainerSO> SubContractSampleContainerSOList { get; set; }
        public List<SubContractSampleDetailSO> SubContractSampleDetailSOList { get; set; }
        public List<SampleSO> SubContractSampleSOList { get; set; }
        public List<NoteSO> SubContractTestNoteSOList { get; set; }
        public List<TestSO> SubContractTestSOList { get; set; }
        public List<PrepAdminSO> SubContractorEmailSOList { get; set; }
        public List<VendorSO> VendorSOList { get; set; }
        public List<EmailTemplateSO> EmailTemplateSOList { get; set; }
    }
}
