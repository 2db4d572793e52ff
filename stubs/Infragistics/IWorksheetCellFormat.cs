// Stands in for Infragistics.Documents.Excel.IWorksheetCellFormat (Infragistics' Excel library, not served): a cell format that can be copied from another.
namespace Infragistics.Documents.Excel
{
    public interface IWorksheetCellFormat
    {
        string FormatString { get; set; }

        void SetFormatting(IWorksheetCellFormat source);
    }

    internal class WorksheetCellFormat : IWorksheetCellFormat
    {
        public string FormatString { get; set; }

        public void SetFormatting(IWorksheetCellFormat source)
        {
            FormatString = source?.FormatString;
        }
    }
}
