namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>Which column the IDs given to ResultSpecLimitDataController.GetManyByIDs match.</summary>
    public enum ResultSpecLimitGetMany
    {
        BySpecID,
        ByResultSpecLimitID,
        BySampleID,
        ByResultID,
        BySpecElementLimitID
    }
}
