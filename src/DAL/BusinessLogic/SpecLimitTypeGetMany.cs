namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which SpecLimitTypeDataController.GetManyByIDs looks rows up.</summary>
    public enum SpecLimitTypeGetMany
    {
        BySpecID
    }
}
