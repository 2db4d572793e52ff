using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecRuleDataController : DataController<SpecRule>
    {
        /// <summary>The rows whose column, as <paramref name="by"/> names it, holds one of the ids in the XML list.</summary>
        public List<SpecRule> GetManyByIDs(string xml, SpecRuleGetMany by, DbTransaction dbTransaction = null)
        {
            switch (by)
            {
                case SpecRuleGetMany.BySpecID: return GetManyByField(xml, "SpecID", dbTransaction);
                default: throw new System.ArgumentOutOfRangeException("by");
            }
        }
    }
}
