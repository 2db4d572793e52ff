/*
 * Groups one list per kind of sample-manager data so a single object can carry them together.
 */
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>The data items of the sample manager screen for a set of samples.</summary>
    public class SampleManagerDataItemWrapperSO
    {
        /// <summary>
        /// Every list is null until assigned, so readers must handle null as well as empty.
        /// </summary>
        public List<JobStorageRegimeSO> JobStorageRegimeSOList { get; set; }
        /// <summary>
        /// ReportLayoutSOList and WorksheetReportNVSDetailSOList share the type
        /// NameValueSetDetailSO, so only the property tells their contents apart.
        /// </summary>
        public List<NameValueSetDetailSO> ReportLayoutSOList { get; set; }
        public List<SampleContainerSO> SampleContainerSOList { get; set; }
        /// <summary>
        /// The food, MMT, OCM and OP lists hold SampleSO subclasses kept apart from SampleSOList;
        /// nothing here links an entry in one list to an entry in another.
        /// </summary>
        public List<SampleFoodSO> SampleFoodSOList { get; set; }
        public List<JobSO> SampleJobSOList { get; set; }
        public List<SampleMMTSO> SampleMMTSOList { get; set; }
        public List<SampleOCMSO> SampleOCMSOList { get; set; }
        public List<SampleOPSO> SampleOPSOList { get; set; }
        public List<ObjectLockingSO> SampleObjectLockingSOList { get; set; }
        public List<SampleSO> SampleSOList { get; set; }
        public List<UserToRoleSO> SignatureSOList { get; set; }
        public List<SubContractSampleDetailSO> SubContractSampleDetailSOList { get; set; }
        public List<NameValueSetDetailSO> WorksheetReportNVSDetailSOList { get; set; }
        public List<SubsetSampleSO> SubsetSampleSOList { get; set; }
        public List<ReportingTemplateSO> ReportingTemplateSOList { get; set; }
        public List<EmailTemplateSO> EmailTemplateSOList { get; set; }
    }
}
