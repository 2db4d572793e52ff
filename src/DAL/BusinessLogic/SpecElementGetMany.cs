namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which SpecElementDataController.GetManyByIDs looks rows up.</summary>
    public enum SpecElementGetMany
    {
        SpecTable
    }
}
