// Stands in for Infragistics.Documents.Excel.WorksheetCell (Infragistics' Excel library, not served): a cell's position and value, over ClosedXML.
using System;
using ClosedXML.Excel;

namespace Infragistics.Documents.Excel
{
    public class WorksheetCell
    {
        private readonly IXLCell cell;

        internal WorksheetCell(IXLCell cell)
        {
            this.cell = cell;
        }

        /// <summary>The cell's 0-based column index.</summary>
        public int ColumnIndex => cell.Address.ColumnNumber - 1;

        public int RowIndex => cell.Address.RowNumber - 1;

        /// <summary>The value: null for an empty cell, else a double, string, bool, DateTime or TimeSpan;
        /// set from any of those or another number (stored as a number), null empties the cell.</summary>
        public object Value
        {
            get
            {
                XLCellValue v = cell.Value;
                switch (v.Type)
                {
                    case XLDataType.Blank: return null;
                    case XLDataType.Boolean: return v.GetBoolean();
                    case XLDataType.Number: return v.GetNumber();
                    case XLDataType.Text: return v.GetText();
                    case XLDataType.DateTime: return v.GetDateTime();
                    case XLDataType.TimeSpan: return v.GetTimeSpan();
                    default: return v.ToString();
                }
            }
            set
            {
                cell.Value = XLCellValue.FromObject(value);
            }
        }
    }
}
