using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PrecisionParameterDataController : DataController<PrecisionParameter>
    {
        public List<PrecisionParameter> ProcessManyPrecisionParameterXML(List<PrecisionParameter> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose column <paramref name="searchField"/> holds one of the values in the XML list and that meet extraParameter ("BelongsTo=SchemeElement"; empty adds nothing).</summary>
        public List<PrecisionParameter> GetManyPrecisionParametersByField(string xml, string searchField, string extraParameter, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }
    }
}
