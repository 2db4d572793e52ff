/*
 * Sends WorkOrderDetail rows and an optional transaction to the inherited ProcessManyXML in one
 * call and returns its resulting list.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkOrderDetailDataController : DataController<WorkOrderDetail>
    {
        public List<WorkOrderDetail> ProcessManyWorkOrderDetailXML(List<WorkOrderDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
