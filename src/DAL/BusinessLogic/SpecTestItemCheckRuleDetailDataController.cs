/*
 * Data access for SpecTestItemCheckRuleDetail rows: a typed pass-through to the base batch XML
 * processing, and a lookup where an enum value chooses the column that GetManyByField filters on.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecTestItemCheckRuleDetailDataController : DataController<SpecTestItemCheckRuleDetail>
    {
        public List<SpecTestItemCheckRuleDetail> ProcessManySpecTestItemCheckRuleDetailXML(List<SpecTestItemCheckRuleDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose column, as <paramref name="by"/> names it, holds one of the ids in the XML list.</summary>
        public List<SpecTestItemCheckRuleDetail> GetManyByIDs(string xml, SpecTestItemCheckRuleDetailGetMany by, DbTransaction dbTransaction = null)
        {
            // BySpecTestItemCheckRuleID is the only defined value and filters on the
            // SpecTestItemCheckRuleID column; any other value, such as an integer cast to the
            // enum, throws ArgumentOutOfRangeException naming by.
            switch (by)
            {
                case SpecTestItemCheckRuleDetailGetMany.BySpecTestItemCheckRuleID: return GetManyByField(xml, "SpecTestItemCheckRuleID", dbTransaction);
                default: throw new System.ArgumentOutOfRangeException("by");
            }
        }
    }
}
