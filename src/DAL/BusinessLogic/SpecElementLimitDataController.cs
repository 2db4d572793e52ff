using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecElementLimitDataController : DataController<SpecElementLimit>
    {
        /// <summary>The rows whose column, as <paramref name="by"/> names it, holds one of the ids in the XML list.</summary>
        public List<SpecElementLimit> GetManyByIDs(string xml, SpecElementLimitGetMany by, DbTransaction dbTransaction = null)
        {
            switch (by)
            {
                case SpecElementLimitGetMany.SpecElementID: return GetManyByField(xml, "SpecElementID", dbTransaction);
                case SpecElementLimitGetMany.SpecID: return GetManyByField(xml, "SpecID", dbTransaction);
                default: throw new System.ArgumentOutOfRangeException("by");
            }
        }
    }
}
