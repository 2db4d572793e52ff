/*
 * Data access for SpecTestItemCheckRule rows: a typed pass-through to the base batch XML
 * processing, and a lookup of rows by the SpecID values in an XML list.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SpecTestItemCheckRuleDataController : DataController<SpecTestItemCheckRule>
    {
        public List<SpecTestItemCheckRule> ProcessManySpecTestItemCheckRuleXML(List<SpecTestItemCheckRule> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The check rules of the specs whose ids the XML list holds.</summary>
        public List<SpecTestItemCheckRule> GetManyByIDs(string xml, DbTransaction dbTransaction = null)
        {
            // With no selector enum, the filtered column is always SpecID, so no argument can
            // raise an out-of-range error here.
            return GetManyByField(xml, "SpecID", dbTransaction);
        }
    }
}
