/*
 * Data access for SpecElementRule rows: a typed pass-through to the base batch XML processing, and
 * a lookup where an enum value chooses the column that GetManyByField filters on.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecElementRuleDataController : DataController<SpecElementRule>
    {
        public List<SpecElementRule> ProcessManySpecElementRuleXML(List<SpecElementRule> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose column, as <paramref name="by"/> names it, holds one of the ids in the XML list.</summary>
        public List<SpecElementRule> GetManyByIDs(string xml, SpecElementRuleGetMany by, DbTransaction dbTransaction = null)
        {
            // GetManyBySpecGrpRuleIDs filters on the SpecGroupRuleID column and GetManyBySpecIDs
            // on SpecID; an undefined value, e.g. (SpecElementRuleGetMany)5, throws
            // ArgumentOutOfRangeException before a query is made.
            switch (by)
            {
                case SpecElementRuleGetMany.GetManyBySpecGrpRuleIDs: return GetManyByField(xml, "SpecGroupRuleID", dbTransaction);
                case SpecElementRuleGetMany.GetManyBySpecIDs: return GetManyByField(xml, "SpecID", dbTransaction);
                default: throw new System.ArgumentOutOfRangeException("by");
            }
        }
    }
}
