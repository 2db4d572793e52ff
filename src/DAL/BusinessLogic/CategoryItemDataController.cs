/*
 * Gives category items the inherited data access and a named bulk method forwarding to
 * ProcessManyXML unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class CategoryItemDataController : DataController<CategoryItem>
    {
        public List<CategoryItem> ProcessManyCategoryItemXML(List<CategoryItem> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
