/*
 * Passes a WorkCenterType list and optional transaction to the inherited ProcessManyXML and
 * returns that call's list without change.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkCenterTypeDataController : DataController<WorkCenterType>
    {
        public List<WorkCenterType> ProcessManyWorkCenterTypeXML(List<WorkCenterType> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
