/*
 * Data access for SpecElementRuleComment rows: a typed pass-through to the base batch XML
 * processing, and a lookup where an enum value picks the column that the base GetManyByField
 * filters on.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecElementRuleCommentDataController : DataController<SpecElementRuleComment>
    {
        public List<SpecElementRuleComment> ProcessManySpecElementRuleCommentXML(List<SpecElementRuleComment> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose column, as <paramref name="by"/> names it, holds one of the ids in the XML list.</summary>
        public List<SpecElementRuleComment> GetManyByIDs(string xml, SpecElementRuleCommentGetMany by, DbTransaction dbTransaction = null)
        {
            // GetManyBySpecGroupRuleID maps to the SpecGroupRuleID column and GetManyBySpecID to
            // SpecID; any other value, such as an integer cast to the enum, throws
            // ArgumentOutOfRangeException naming by before any query runs.
            switch (by)
            {
                case SpecElementRuleCommentGetMany.GetManyBySpecGroupRuleID: return GetManyByField(xml, "SpecGroupRuleID", dbTransaction);
                case SpecElementRuleCommentGetMany.GetManyBySpecID: return GetManyByField(xml, "SpecID", dbTransaction);
                default: throw new System.ArgumentOutOfRangeException("by");
            }
        }
    }
}
