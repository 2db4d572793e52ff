// Stands in for Infragistics.Documents.Excel.Charts (part of Infragistics' Excel library, not served); this file only makes the namespace exist for callers that name it in a using line.
namespace Infragistics.Documents.Excel.Charts
{
    public static class ExcelChartsNamespace
    {
    }
}
