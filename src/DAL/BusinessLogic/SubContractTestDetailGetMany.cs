namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column that SubContractTestDetailDataController.GetManyByIDs matches the listed ids against.</summary>
    public enum SubContractTestDetailGetMany
    {
        /// <summary>By the sub-contract's id (SubContractID).</summary>
        ByID,
        BySubContractTestDetailID,
        BySubContractSampleDetailID
    }
}
