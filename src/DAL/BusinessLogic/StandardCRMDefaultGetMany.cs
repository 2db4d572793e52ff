namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>Which column the IDs given to StandardCRMDefaultDataController.GetManyByIDs match.</summary>
    public enum StandardCRMDefaultGetMany
    {
        ByStandardCRMDefaultID,
        ByStandardID
    }
}
