using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A Word export template's description: its data sources.</summary>
    public class XMLDocBookSO
    {
        public List<XMLDataSourceSO> DataSources { get; set; } = new List<XMLDataSourceSO>();
    }
}
