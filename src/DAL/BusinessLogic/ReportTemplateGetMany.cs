namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>The column by which ReportTemplateDataController.GetManyByIDs looks templates up.</summary>
    public enum ReportTemplateGetMany
    {
        ReportTemplateID
    }
}
