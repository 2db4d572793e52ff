using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ResultAdditionalUnitDataController : DataController<ResultAdditionalUnit>
    {
        public List<ResultAdditionalUnit> ProcessManyResultAdditionalUnitXML(List<ResultAdditionalUnit> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose column <paramref name="searchField"/> holds one of the values in the XML list and that meet extraParameter ("BelongsTo=SchemeElement"; empty adds nothing).</summary>
        public List<ResultAdditionalUnit> GetManyResultAdditionalUnitsByField(string xml, string searchField, string extraParameter, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }
    }
}
