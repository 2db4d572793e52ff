/*
 * Stores sub items through the DataController base. ProcessManySubItemsXML only forwards the list
 * and optional transaction to ProcessManyXML and returns its result.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SubItemsDataController : DataController<SubItems>
    {
        public List<SubItems> ProcessManySubItemsXML(List<SubItems> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
