/*
 * Forwards a WorkOrder list and optional transaction to the inherited ProcessManyXML, returning
 * the list it gives back.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkOrderDataController : DataController<WorkOrder>
    {
        public List<WorkOrder> ProcessManyWorkOrderXML(List<WorkOrder> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
