/*
 * Data access for SpecTestItemVariant rows: a typed pass-through to the base batch XML processing,
 * and a lookup where an enum value chooses the column that GetManyByField filters on.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecTestItemVariantDataController : DataController<SpecTestItemVariant>
    {
        public List<SpecTestItemVariant> ProcessManySpecTestItemVariantXML(List<SpecTestItemVariant> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose column, as <paramref name="by"/> names it, holds one of the ids in the XML list.</summary>
        public List<SpecTestItemVariant> GetManyByIDs(string xml, SpecTestItemVariantGetMany by, DbTransaction dbTransaction = null)
        {
            // BySpecTestItemCheckRuleID, the only defined value, filters variants on the
            // SpecTestItemCheckRuleID column; any other value throws ArgumentOutOfRangeException
            // naming by.
            switch (by)
            {
                case SpecTestItemVariantGetMany.BySpecTestItemCheckRuleID: return GetManyByField(xml, "SpecTestItemCheckRuleID", dbTransaction);
                default: throw new System.ArgumentOutOfRangeException("by");
            }
        }
    }
}
