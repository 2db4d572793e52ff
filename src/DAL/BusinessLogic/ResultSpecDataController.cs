using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ResultSpecDataController : DataController<ResultSpec>
    {
        public List<ResultSpec> ProcessManyResultSpecXML(List<ResultSpec> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>
        /// The rows whose column <paramref name="searchField"/> holds one of the values in the XML list;
        /// by SampleID (which a result spec has not), those of the listed samples' results.
        /// </summary>
        public List<ResultSpec> GetManyResultSpecsByField(string xml, string searchField, string extraParameter, DbTransaction dbTransaction = null)
        {
            if (string.Equals(searchField, "SampleID", System.StringComparison.OrdinalIgnoreCase))
                return Query("select rs.* from resultspec rs join result r on r.resultid = rs.resultid where r.sampleid::text = any(@values) order by rs.resultspecid",
                    new { values = FieldCondition.Values(xml) }, dbTransaction);
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }

        /// <summary>GetManyResultSpecsByField with no further condition.</summary>
        public List<ResultSpec> GetManyResultSpecsByField(string xml, string searchField, DbTransaction dbTransaction)
        {
            return GetManyResultSpecsByField(xml, searchField, "", dbTransaction);
        }
    }
}
