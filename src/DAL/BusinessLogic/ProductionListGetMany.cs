namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>How ProductionListDataController.GetManyByIDS looks the list up: by the jobs' ids.</summary>
    public enum ProductionListGetMany
    {
        GetManyProductionListByJobIDs
    }
}
