/*
 * InventoryActivity data access on DataController<InventoryActivity>, adding one named wrapper.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InventoryActivityDataController : DataController<InventoryActivity>
    {
        public List<InventoryActivity> ProcessManyInventoryActivityXML(List<InventoryActivity> items, DbTransaction dbTransaction = null)
        {
            // Hands the list and transaction to the inherited ProcessManyXML and returns its
            // result.
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
