// Stands in for Microsoft.Reporting.WinForms (the ReportViewer report renderer), which these machines lack; this file only makes the namespace exist.
namespace Microsoft.Reporting.WinForms
{
    public static class ReportingNamespace
    {
    }
}
