/*
 * Data access for SpecElementRuleExpression rows: a typed pass-through to the base batch XML
 * processing, and a lookup where an enum value chooses the column that GetManyByField filters on.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecElementRuleExpressionDataController : DataController<SpecElementRuleExpression>
    {
        /// <summary>
        /// The items and transaction go to ProcessManyXML unchanged; a null transaction is passed
        /// on as null.
        /// </summary>
        public List<SpecElementRuleExpression> ProcessManySpecElementRuleExpressionXML(List<SpecElementRuleExpression> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose column, as <paramref name="by"/> names it, holds one of the ids in the XML list.</summary>
        public List<SpecElementRuleExpression> GetManyByIDs(string xml, SpecElementRuleExpressionGetMany by, DbTransaction dbTransaction = null)
        {
            // BySpecGroupRuleID filters on SpecGroupRuleID and BySpecID on SpecID; any value
            // outside these two throws ArgumentOutOfRangeException naming by.
            switch (by)
            {
                case SpecElementRuleExpressionGetMany.BySpecGroupRuleID: return GetManyByField(xml, "SpecGroupRuleID", dbTransaction);
                case SpecElementRuleExpressionGetMany.BySpecID: return GetManyByField(xml, "SpecID", dbTransaction);
                default: throw new System.ArgumentOutOfRangeException("by");
            }
        }
    }
}
