// Stands in for Infragistics.Documents.Excel.Serialization (part of Infragistics' Excel library, not served); this file only makes the namespace exist for callers that name it in a using line.
namespace Infragistics.Documents.Excel.Serialization
{
    public static class ExcelSerializationNamespace
    {
    }
}
