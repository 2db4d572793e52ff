namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>Which column the IDs given to StandardCertDataController.GetManyByIDs match.</summary>
    public enum StandardCertGetMany
    {
        ByStandardCertID,
        ByStandardID
    }
}
