/*
 * Bundles the data for one job or batch into auto-properties, mostly lists of service objects plus
 * single BatchSO, TemplateBatchSO and JobSO objects and a note count. Several element types recur
 * in lists with different roles, so a consumer picks data by property, not by type. Only
 * StandardCRMSampleSOList is created on construction; every other list is null until assigned, so
 * reading an unassigned one gives null rather than an empty list.
 */
using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>The data items of a job or batch that the client screens load in one call.</summary>
    public class CommonDataItemWrapperSO
    {
        public List<string> AnalysisCodes { get; set; }
        /// <summary>
        /// NameValueSetDetailSO fills two lists, for basis conversion and for result change
        /// reasons, which are kept apart only by property.
        /// </summary>
        public List<NameValueSetDetailSO> BasisConversionNameValueSetDetailSOList { get; set; }
        public List<BatchObjectsSO> BatchObjectsSOList { get; set; }
        /// <summary>
        /// BatchSO and TemplateBatchSO share one type and are assigned separately; nothing here
        /// links one to the other.
        /// </summary>
        public BatchSO BatchSO { get; set; }
        /// <summary>
        /// BatchSampleAllTestSOList and TestSOList both hold TestSO; they are filled separately,
        /// and nothing here keeps them in step.
        /// </summary>
        public List<TestSO> BatchSampleAllTestSOList { get; set; }
        public List<BatchTemplateAnalysisSO> BatchTemplateAnalysisSOList { get; set; }
        /// <summary>
        /// Three SchemeElementSO lists sit side by side: the batch template's elements, its
        /// overwritten elements, and SchemeElementSOList further down.
        /// </summary>
        public List<SchemeElementSO> BatchTemplateOverWrittenSchemeElementsSOList { get; set; }
        public List<SchemeElementSO> BatchTemplateSchemeElementsSOList { get; set; }
        public List<NoteSO> ClientMessageNoteSOList { get; set; }
        public List<CrossStandardCalculationTemplateDetailSO> CrossStandardCalculationTemplateDetailSOList { get; set; }
        public List<CrossStandardCalculationTemplateSO> CrossStandardCalculationTemplateSOList { get; set; }
        public List<ObjectXMLSO> FreeTypeOnSettingList { get; set; }
        public List<JobClientSO> JobClientSOList { get; set; }
        public List<JobElementSO> JobElementSOList { get; set; }
        public List<JobLocationSO> JobLocationSOList { get; set; }
        public JobSO JobSO { get; set; }
        public List<JobStorageRegimeSO> JobStorageRegimeSOList { get; set; }
        public List<SubContractSO> JobSubContractSOList { get; set; }
        /// <summary>
        /// SampleSO appears in four lists here: originator, main, standard CRM and subcontract
        /// samples.
        /// </summary>
        public List<SampleSO> OriginatorSampleSOList { get; set; }
        public List<PreFormedHeaderSO> PreFormedHeaderSOList { get; set; }
        public List<ResultAdditionalUnitSO> ResultAdditionalUnitSOList { get; set; }
        public List<NameValueSetDetailSO> ResultChangeReasonNameValueSetDetailSOList { get; set; }
        public List<ResultSO> ResultSOList { get; set; }
        public List<ResultSpecLimitSO> ResultSpecLimitSOList { get; set; }
        public List<SampleContainerSO> SampleContainerSOList { get; set; }
        public List<SampleFoodSO> SampleFoodSOList { get; set; }
        public List<SampleMMTSO> SampleMMTSOList { get; set; }
        public List<SampleOPSO> SampleOPSOList { get; set; }
        public List<ObjectLockingSO> SampleObjectLockingSOList { get; set; }
        public List<SampleSO> SampleSOList { get; set; }
        public List<SamplesJobCrossStandardCalculationSO> SamplesJobCrossStandardCalculationSOList { get; set; }
        public List<SchemeElementSO> SchemeElementSOList { get; set; }
        public List<SchemeSO> SchemeSOList { get; set; }
        /// <summary>Starts empty: GetCommonDataItemByBatchID adds each CRM sample to it.</summary>
        public List<SampleSO> StandardCRMSampleSOList { get; set; } = new List<SampleSO>();
        public List<StorageItemSO> StorageItemSOList { get; set; }
        public List<StorageSecondaryItemSO> StorageSecondaryItemSOList { get; set; }
        public List<JobStorageRegimeSO> SubContractJobStorageRegimeSOList { get; set; }
        /// <summary>
        /// The ForOriginator lists use the same element types as SubContractSOList and
        /// SubContractSampleDetailSOList but are held apart.
        /// </summary>
        public List<SubContractSO> SubContractSOForOriginatorList { get; set; }
        public List<SubContractSO> SubContractSOList { get; set; }
        public List<SampleContainerSO> SubContractSampleConteinerSOList { get; set; }
        public List<SubContractSampleDetailSO> SubContractSampleDetailSOForOriginatorList { get; set; }
        public List<SubContractSampleDetailSO> SubContractSampleDetailSOList { get; set; }
        public List<SampleSO> SubContractSampleSOList { get; set; }
        public List<SuiteInclusionExclusionElementSO> SuiteInclusionExclusionElementSOList { get; set; }
        public BatchSO TemplateBatchSO { get; set; }
        public List<ObjectToCaveatSO> TestObjectToCaveatSOList { get; set; }
        public List<TestSO> TestSOList { get; set; }
        /// <summary>
        /// BatchNoteCountSO is a count, not a list; a new instance reads 0, which looks the same as
        /// a batch with no notes.
        /// </summary>
        public int BatchNoteCountSO { get; set; }
        public List<ObjectMappingSO> ObjectMappingDataSOList { get; set; }
        public List<TrackingProcessTemplateSO> TrackingProcessTemplateSOList { get; set; }
        public List<TrackingProcessWorkflowSO> TrackingProcessWorkflowSOList { get; set; }
        public List<JobDigestSO> JobDigestSOList { get; set; }
        public List<JobTrackingWorkflowDetailSO> JobTrackingWorkflowDetailSOList { get; set; }
        public List<JobTrackingWorkflowSO> JobTrackingWorkflowSOList { get; set; }
    }
}
