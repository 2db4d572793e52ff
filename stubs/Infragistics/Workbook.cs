// Stands in for Infragistics.Documents.Excel.Workbook (Infragistics' Excel library, not served): a real .xlsx read and written through ClosedXML.
using System.IO;
using ClosedXML.Excel;

namespace Infragistics.Documents.Excel
{
    public class Workbook
    {
        internal XLWorkbook XL { get; }

        private Workbook(XLWorkbook xl)
        {
            XL = xl;
            Worksheets = new WorksheetCollection(this);
        }

        public WorksheetCollection Worksheets { get; }

        /// <summary>True between SuspendCalculations and ResumeCalculations: formulas are left to Excel to recalculate on opening.</summary>
        public bool CalculationsSuspended { get; private set; }

        public static Workbook Load(string fileName)
        {
            return new Workbook(new XLWorkbook(fileName));
        }

        public static Workbook Load(Stream stream)
        {
            return new Workbook(new XLWorkbook(stream));
        }

        public void Save(string fileName)
        {
            XL.SaveAs(fileName);
        }

        public void Save(Stream stream)
        {
            XL.SaveAs(stream);
        }

        public void SuspendCalculations()
        {
            CalculationsSuspended = true;
        }

        public void ResumeCalculations()
        {
            CalculationsSuspended = false;
        }

        public IWorksheetCellFormat CreateNewWorksheetCellFormat()
        {
            return new WorksheetCellFormat();
        }
    }
}
