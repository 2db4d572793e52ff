/*
 * Data access for SpecGroupRule rows: a typed pass-through to the base batch XML processing, and a
 * lookup where an enum value chooses the column that GetManyByField filters on.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecGroupRuleDataController : DataController<SpecGroupRule>
    {
        public List<SpecGroupRule> ProcessManySpecGroupRuleXML(List<SpecGroupRule> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose column, as <paramref name="by"/> names it, holds one of the ids in the XML list.</summary>
        public List<SpecGroupRule> GetManyByIDs(string xml, SpecGroupRuleGetMany by, DbTransaction dbTransaction = null)
        {
            // BySpecGroupRuleID filters on the SpecGroupRuleID column and BySpecID on SpecID; any
            // other enum value, such as one cast from an integer, throws
            // ArgumentOutOfRangeException naming by.
            switch (by)
            {
                case SpecGroupRuleGetMany.BySpecGroupRuleID: return GetManyByField(xml, "SpecGroupRuleID", dbTransaction);
                case SpecGroupRuleGetMany.BySpecID: return GetManyByField(xml, "SpecID", dbTransaction);
                default: throw new System.ArgumentOutOfRangeException("by");
            }
        }
    }
}
