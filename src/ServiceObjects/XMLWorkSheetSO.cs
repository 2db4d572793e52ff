using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>One sheet of an Excel export template (1-based index), the data source that fills it and how
    /// ("RowByRow" from StartRowIndex down, or "SpecificCell" at each output's own row).</summary>
    public class XMLWorkSheetSO
    {
        public int WorkSheetIndex { get; set; }
        public string DataSourceName { get; set; }
        public string DataExportStrategy { get; set; }
        public int? StartRowIndex { get; set; }
        public List<XMLOutputSO> Outputs { get; set; } = new List<XMLOutputSO>();
    }
}
