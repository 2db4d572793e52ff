using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class DryCalSampleResultDataController : DataController<DryCalSampleResult>
    {
        /// <summary>The service's rows carry no action: each is inserted when it has no key, updated otherwise.</summary>
        public List<DryCalSampleResult> ProcessManyDryCalSampleResultsXML(List<DryCalSampleResult> items, DbTransaction dbTransaction = null)
        {
            items.ForEach(item => item.ActionRequired = item.ActionRequired ?? "Update");
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows of the XML, processed as ProcessManyXML does.</summary>
        public List<DryCalSampleResult> ProcessManyDryCalSampleResultsXMLString(string xml, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(XmlRows.Read<DryCalSampleResult>(xml), dbTransaction);
        }
    }
}
