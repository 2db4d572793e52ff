namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>How EquationDataController.GetManyByIDs looks equations up: AllLessData, by EquationID.</summary>
    public enum EquationGetMany
    {
        AllLessData
    }
}
