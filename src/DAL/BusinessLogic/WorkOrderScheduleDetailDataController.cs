/*
 * Offers a typed batch call for WorkOrderScheduleDetail rows that forwards the list and optional
 * transaction to the inherited ProcessManyXML and returns its result.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkOrderScheduleDetailDataController : DataController<WorkOrderScheduleDetail>
    {
        public List<WorkOrderScheduleDetail> ProcessManyWorkOrderScheduleDetailXML(List<WorkOrderScheduleDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
