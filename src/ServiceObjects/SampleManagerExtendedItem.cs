namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>The extra data items that the sample manager asks for along with its samples.</summary>
    public enum SampleManagerExtendedItem
    {
        Job,
        JobStorageRegime,
        LockedObjects,
        ObjectLocking,
        ReportLayout,
        Sample,
        SampleContainer,
        SampleFood,
        SampleJob,
        SampleMMT,
        SampleOCM,
        SampleOP,
        SampleSubContracts,
        Sample_Food,
        Sample_MMT,
        Sample_OCM,
        Sample_OP,
        SubContractSampleDetail,
        SubsetSample,
        WorksheetReport
    }
}
