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

        /// <summary>The rows whose column <paramref name="searchField"/> holds one of the values in the XML list.</summary>
        public List<ResultSpec> GetManyResultSpecsByField(string xml, string searchField, string extraParameter, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, searchField, dbTransaction);
        }

        /// <summary>GetManyResultSpecsByField with no further condition.</summary>
        public List<ResultSpec> GetManyResultSpecsByField(string xml, string searchField, DbTransaction dbTransaction)
        {
            return GetManyResultSpecsByField(xml, searchField, "", dbTransaction);
        }
    }
}
