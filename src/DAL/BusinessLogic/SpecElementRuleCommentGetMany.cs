namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which SpecElementRuleCommentDataController.GetManyByIDs looks rows up.</summary>
    public enum SpecElementRuleCommentGetMany
    {
        GetManyBySpecGroupRuleID,
        GetManyBySpecID
    }
}
