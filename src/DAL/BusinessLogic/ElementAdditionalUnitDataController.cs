/*
 * Exposes element additional unit rows through two thin wrappers over inherited DataController
 * calls, a batch ProcessManyXML and a GetManyByField lookup, each passing the caller's
 * dbTransaction on unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ElementAdditionalUnitDataController : DataController<ElementAdditionalUnit>
    {
        public List<ElementAdditionalUnit> ProcessManyElementAdditionalUnitXML(List<ElementAdditionalUnit> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The rows whose searchField holds one of the XML list's values, kept to extraParameter's "Column=Value" pairs.</summary>
        public List<ElementAdditionalUnit> GetManyElementAdditionalUnitsByField(string xml, string searchField, string extraParameter = "", DbTransaction dbTransaction = null)
        {
            // Every argument, an empty extraParameter included, goes unchanged to the inherited
            // GetManyByField, which does all the matching.
            return GetManyByField(xml, searchField, extraParameter, dbTransaction);
        }
    }
}
