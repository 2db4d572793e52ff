namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which SpecGroupRuleDataController.GetManyByIDs looks rows up.</summary>
    public enum SpecGroupRuleGetMany
    {
        BySpecGroupRuleID,
        BySpecID
    }
}
