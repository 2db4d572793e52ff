/*
 * Stores work center details through the DataController base. ProcessManyWorkCenterDetailXML hands
 * its list and optional transaction to ProcessManyXML and returns that result.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkCenterDetailDataController : DataController<WorkCenterDetail>
    {
        public List<WorkCenterDetail> ProcessManyWorkCenterDetailXML(List<WorkCenterDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
