namespace BraveNor.LIMS.ServicesLibrary.Constants
{
    /// <summary>The name value set types of the reports' lists (as Enumerators.NameValueSet).</summary>
    public enum NameValueSetTypeSystemLOV
    {
        ReportLayout = 11,
        ReportOrder = 12
    }
}
