using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecSampleCheckRuleDataController : DataController<SpecSampleCheckRule>
    {
        public List<SpecSampleCheckRule> ProcessManySpecSampleCheckRuleXML(List<SpecSampleCheckRule> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose column, as <paramref name="by"/> names it, holds one of the ids in the XML list.</summary>
        public List<SpecSampleCheckRule> GetManyByIDs(string xml, SpecSampleCheckRuleGetMany by, DbTransaction dbTransaction = null)
        {
            switch (by)
            {
                case SpecSampleCheckRuleGetMany.BySpecID: return GetManyByField(xml, "SpecID", dbTransaction);
                default: throw new System.ArgumentOutOfRangeException("by");
            }
        }
    }
}
