/*
 * Inventory data access on DataController<Inventory>, adding one named wrapper.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InventoryDataController : DataController<Inventory>
    {
        public List<Inventory> ProcessManyInventoryXML(List<Inventory> items, DbTransaction dbTransaction = null)
        {
            // The list and transaction go unchanged to the inherited ProcessManyXML.
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
