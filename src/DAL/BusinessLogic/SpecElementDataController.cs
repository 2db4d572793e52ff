using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecElementDataController : DataController<SpecElement>
    {
        /// <summary>The rows whose column, as <paramref name="by"/> names it, holds one of the ids in the XML list.</summary>
        public List<SpecElement> GetManyByIDs(string xml, SpecElementGetMany by, DbTransaction dbTransaction = null)
        {
            switch (by)
            {
                case SpecElementGetMany.SpecTable: return GetManyByField(xml, "SpecID", dbTransaction);
                default: throw new System.ArgumentOutOfRangeException("by");
            }
        }
    }
}
