namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which SpecElementRuleDataController.GetManyByIDs looks rows up.</summary>
    public enum SpecElementRuleGetMany
    {
        GetManyBySpecGrpRuleIDs,
        GetManyBySpecIDs
    }
}
