namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column that SubContractSampleDetailDataController.GetManyByIDs matches the listed ids against.</summary>
    public enum SubContractSampleDetailGetMany
    {
        BySubContractSampleDetailID,
        BySubContractID,
        BySourceSampleID,
        BySubContractSampleID
    }
}
