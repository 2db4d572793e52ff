namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which SpecSampleCheckRuleDataController.GetManyByIDs looks rows up.</summary>
    public enum SpecSampleCheckRuleGetMany
    {
        BySpecID
    }
}
