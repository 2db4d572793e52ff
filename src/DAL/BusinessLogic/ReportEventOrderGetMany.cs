namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>How ReportEventOrderDataController.GetManyByIDs matches the listed report events.</summary>
    public enum ReportEventOrderGetMany
    {
        EqualTo
    }
}
