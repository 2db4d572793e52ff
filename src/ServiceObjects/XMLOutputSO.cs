namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>An output field of a template: its name and data type, and where a sheet puts it
    /// (column letters, and for "SpecificCell" the row number).</summary>
    public class XMLOutputSO
    {
        public string FieldName { get; set; }
        public string FieldDataType { get; set; }
        public string ColumnNumber { get; set; }
        public int? RowIndex { get; set; }
    }
}
