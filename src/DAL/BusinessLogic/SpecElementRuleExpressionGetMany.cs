namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which SpecElementRuleExpressionDataController.GetManyByIDs looks rows up.</summary>
    public enum SpecElementRuleExpressionGetMany
    {
        BySpecGroupRuleID,
        BySpecID
    }
}
