namespace BraveNor.LIMS.ServicesLibrary.Reports
{
    /// <summary>The name value set type of the production worksheet reports (its number is this part's own choice).</summary>
    public enum NameValueSetType
    {
        ReportsReportTemplate = 10
    }
}
