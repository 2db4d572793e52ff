// Stands in for Infragistics.Documents.Excel.WorksheetCollection (Infragistics' Excel library, not served): a workbook's sheets by 0-based index or by name, over ClosedXML.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Documents.Excel
{
    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly Workbook workbook;

        internal WorksheetCollection(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count => workbook.XL.Worksheets.Count;

        /// <summary>The sheet at a 0-based position (ClosedXML counts from 1).</summary>
        public Worksheet this[int index] => new Worksheet(workbook.XL.Worksheet(index + 1));

        public Worksheet this[string name] => new Worksheet(workbook.XL.Worksheet(name));

        public IEnumerator<Worksheet> GetEnumerator()
        {
            return workbook.XL.Worksheets.Select(ws => new Worksheet(ws)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
