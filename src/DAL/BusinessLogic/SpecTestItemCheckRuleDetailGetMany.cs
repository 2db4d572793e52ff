namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which SpecTestItemCheckRuleDetailDataController.GetManyByIDs looks rows up.</summary>
    public enum SpecTestItemCheckRuleDetailGetMany
    {
        BySpecTestItemCheckRuleID
    }
}
