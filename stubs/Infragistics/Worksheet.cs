// Stands in for Infragistics.Documents.Excel.Worksheet and its row collection (Infragistics' Excel library, not served), over ClosedXML.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace Infragistics.Documents.Excel
{
    public class Worksheet
    {
        internal IXLWorksheet XL { get; }

        internal Worksheet(IXLWorksheet xl)
        {
            XL = xl;
            Rows = new WorksheetRowCollection(xl);
        }

        public string Name => XL.Name;

        public WorksheetRowCollection Rows { get; }

        /// <summary>The cell at an A1-style reference such as "B7".</summary>
        public WorksheetCell GetCell(string address)
        {
            return new WorksheetCell(XL.Cell(address));
        }
    }

    /// <summary>A sheet's rows: enumerating gives the rows in use; the indexer takes a 0-based row index.</summary>
    public class WorksheetRowCollection : IEnumerable<WorksheetRow>
    {
        private readonly IXLWorksheet sheet;

        internal WorksheetRowCollection(IXLWorksheet sheet)
        {
            this.sheet = sheet;
        }

        public WorksheetRow this[int index] => new WorksheetRow(sheet.Row(index + 1));

        public IEnumerator<WorksheetRow> GetEnumerator()
        {
            return sheet.RowsUsed().Select(r => new WorksheetRow(r)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
