/*
 * Offers a typed batch call for WorkOrderScheduleAction rows that forwards the list and optional
 * transaction to the inherited ProcessManyXML and returns its result.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkOrderScheduleActionDataController : DataController<WorkOrderScheduleAction>
    {
        public List<WorkOrderScheduleAction> ProcessManyWorkOrderScheduleActionXML(List<WorkOrderScheduleAction> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
