using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>The rows one data source of a Word template returned.</summary>
    public class XMLDocBookDataSourceSO
    {
        public string DataSourceName { get; set; }
        public List<XMLDocBookDataRowSO> DataList { get; set; }
    }
}
