namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>How ReportEventItemDataController.GetManyByIDs finds items by their report event.</summary>
    public enum ReportEventItemGetMany
    {
        ByReportEventID
    }
}
