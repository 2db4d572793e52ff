using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class DryCalSampleResultDataController : DataController<DryCalSampleResult>
    {
        public List<DryCalSampleResult> ProcessManyDryCalSampleResultsXML(List<DryCalSampleResult> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows of the XML (each with its ActionRequired), processed as ProcessManyXML does.</summary>
        public List<DryCalSampleResult> ProcessManyDryCalSampleResultsXMLString(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(XmlRows.Read<DryCalSampleResult>(xml), dbTransaction);
        }
    }
}
