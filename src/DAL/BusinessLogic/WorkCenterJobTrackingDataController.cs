/*
 * Exposes a batch call for WorkCenterJobTracking rows that hands the list and optional transaction
 * to the inherited ProcessManyXML and returns its result.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkCenterJobTrackingDataController : DataController<WorkCenterJobTracking>
    {
        public List<WorkCenterJobTracking> ProcessManyWorkCenterJobTrackingXML(List<WorkCenterJobTracking> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
