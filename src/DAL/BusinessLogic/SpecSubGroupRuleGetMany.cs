namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which SpecSubGroupRuleDataController.GetManyByIDs looks rows up.</summary>
    public enum SpecSubGroupRuleGetMany
    {
        BySpecGroupRuleID,
        BySpecID
    }
}
