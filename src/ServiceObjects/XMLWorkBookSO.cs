using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>An Excel export template's description: its data sources and the sheets they fill.</summary>
    public class XMLWorkBookSO
    {
        public List<XMLDataSourceSO> DataSources { get; set; } = new List<XMLDataSourceSO>();
        public List<XMLWorkSheetSO> WorkSheets { get; set; } = new List<XMLWorkSheetSO>();
    }
}
