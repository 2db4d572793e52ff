namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which SpecRuleDataController.GetManyByIDs looks rows up.</summary>
    public enum SpecRuleGetMany
    {
        BySpecID
    }
}
