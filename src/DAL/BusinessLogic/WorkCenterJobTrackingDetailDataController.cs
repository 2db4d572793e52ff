/*
 * Gives WorkCenterJobTrackingDetail rows one batch entry point, passing the list and optional
 * transaction straight to the inherited ProcessManyXML and returning its result.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkCenterJobTrackingDetailDataController : DataController<WorkCenterJobTrackingDetail>
    {
        public List<WorkCenterJobTrackingDetail> ProcessManyWorkCenterJobTrackingDetailXML(List<WorkCenterJobTrackingDetail> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
