namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which SpecElementLimitDataController.GetManyByIDs looks rows up.</summary>
    public enum SpecElementLimitGetMany
    {
        SpecElementID,
        SpecID
    }
}
