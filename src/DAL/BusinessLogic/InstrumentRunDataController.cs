using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InstrumentRunDataController : DataController<InstrumentRun>
    {
        /// <summary>The runs whose column <paramref name="searchField"/> holds one of the values in the XML list and that meet extraParameter (empty adds nothing).</summary>
        public List<InstrumentRun> GetManyInstrumentRunsByField(string xml, string searchField, string extraParameter, DbTransaction dbTransaction = null)
        {
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }
    }
}
