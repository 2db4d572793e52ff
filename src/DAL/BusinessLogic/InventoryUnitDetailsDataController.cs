/*
 * InventoryUnitDetails data access on DataController<InventoryUnitDetails>, adding one named
 * wrapper.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class InventoryUnitDetailsDataController : DataController<InventoryUnitDetails>
    {
        public List<InventoryUnitDetails> ProcessManyInventoryUnitDetailsXML(List<InventoryUnitDetails> items, DbTransaction dbTransaction = null)
        {
            // Hands the list and transaction to the inherited ProcessManyXML and returns its
            // result.
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
