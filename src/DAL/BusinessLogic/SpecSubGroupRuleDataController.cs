/*
 * Data access for SpecSubGroupRule rows: a typed pass-through to the base batch XML processing,
 * and a lookup where an enum value chooses the column that GetManyByField filters on.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecSubGroupRuleDataController : DataController<SpecSubGroupRule>
    {
        public List<SpecSubGroupRule> ProcessManySpecSubGroupRuleXML(List<SpecSubGroupRule> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose column, as <paramref name="by"/> names it, holds one of the ids in the XML list.</summary>
        public List<SpecSubGroupRule> GetManyByIDs(string xml, SpecSubGroupRuleGetMany by, DbTransaction dbTransaction = null)
        {
            // BySpecGroupRuleID filters on the SpecGroupRuleID column and BySpecID on SpecID; a
            // value outside these two, e.g. (SpecSubGroupRuleGetMany)2, throws
            // ArgumentOutOfRangeException naming by.
            switch (by)
            {
                case SpecSubGroupRuleGetMany.BySpecGroupRuleID: return GetManyByField(xml, "SpecGroupRuleID", dbTransaction);
                case SpecSubGroupRuleGetMany.BySpecID: return GetManyByField(xml, "SpecID", dbTransaction);
                default: throw new System.ArgumentOutOfRangeException("by");
            }
        }
    }
}
