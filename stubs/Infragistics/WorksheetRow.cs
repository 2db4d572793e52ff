// Stands in for Infragistics.Documents.Excel.WorksheetRow and its cell collection (Infragistics' Excel library, not served), over ClosedXML.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace Infragistics.Documents.Excel
{
    public class WorksheetRow
    {
        private readonly IXLRow row;

        internal WorksheetRow(IXLRow row)
        {
            this.row = row;
            Cells = new WorksheetCellCollection(row);
        }

        /// <summary>The row's 0-based index.</summary>
        public int Index => row.RowNumber() - 1;

        public WorksheetCellCollection Cells { get; }
    }

    /// <summary>A row's cells: enumerating gives the cells in use; the indexer takes a 0-based column index.</summary>
    public class WorksheetCellCollection : IEnumerable<WorksheetCell>
    {
        private readonly IXLRow row;

        internal WorksheetCellCollection(IXLRow row)
        {
            this.row = row;
        }

        public WorksheetCell this[int index] => new WorksheetCell(row.Cell(index + 1));

        public IEnumerator<WorksheetCell> GetEnumerator()
        {
            return row.CellsUsed().Select(c => new WorksheetCell(c)).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
