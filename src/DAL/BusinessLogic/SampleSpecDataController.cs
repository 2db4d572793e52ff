using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleSpecDataController : DataController<SampleSpec>
    {
        public List<SampleSpec> ProcessManySampleSpecXML(List<SampleSpec> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose column field holds one of the values in the XML list, kept to those matching extraParameter's "Column=Value" pairs.</summary>
        public List<SampleSpec> GetManySampleSpecsByField(string xml, string field, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, field, extraParameter, dbTransaction);
        }
    }
}
