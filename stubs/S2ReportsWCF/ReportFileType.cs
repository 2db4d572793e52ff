// Part of the report server's client contract (with BraveNor.S2ReportsWCF.GeneralReporting), which these machines lack.
namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>The file type a report is rendered to.</summary>
    public enum ReportFileType
    {
        PDF
    }
}
