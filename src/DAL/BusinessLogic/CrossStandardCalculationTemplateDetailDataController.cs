/*
 * Adds to the inherited operations a lookup of template details by a list of IDs in any named
 * column.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CrossStandardCalculationTemplateDetailDataController : DataController<CrossStandardCalculationTemplateDetail>
    {
        /// <summary>The details whose column <paramref name="fieldName"/> holds one of the comma-separated IDs.</summary>
        public List<CrossStandardCalculationTemplateDetail> GetManyCrossStandardCalculationTemplateDetailsByFieldIDs(string fieldIDs, string fieldName, DbTransaction dbTransaction = null)
        {
            // The split IDs are wrapped as one escaped ID element each inside a Root element, the
            // list form GetManyByField takes. Escaping keeps an ID holding XML characters from
            // breaking the list. The values compare as text, so the name of the element does not
            // matter.
            return GetManyByField("<Root>" + string.Concat(IdList.Split(fieldIDs).Select(id => "<ID>" + System.Security.SecurityElement.Escape(id) + "</ID>")) + "</Root>", fieldName, dbTransaction);
        }
    }
}
