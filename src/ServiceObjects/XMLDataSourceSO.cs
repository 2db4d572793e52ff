using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A template's data source: a stored procedure with its inputs and output fields, or, with no
    /// procedure, output fields taken straight from the given inputs.</summary>
    public class XMLDataSourceSO
    {
        public string DataSourceName { get; set; }
        public string StoreProcedure { get; set; }
        public List<XMLInputSO> Inputs { get; set; } = new List<XMLInputSO>();
        public List<XMLOutputSO> Outputs { get; set; } = new List<XMLOutputSO>();
    }
}
