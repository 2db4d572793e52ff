namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which SpecTestItemVariantDataController.GetManyByIDs looks rows up.</summary>
    public enum SpecTestItemVariantGetMany
    {
        BySpecTestItemCheckRuleID
    }
}
