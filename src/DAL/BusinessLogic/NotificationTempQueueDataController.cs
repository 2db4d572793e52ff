/*
 * Data access for NotificationTempQueue rows. Its one method passes a batch unchanged to the
 * inherited ProcessManyXML, inside the caller's transaction when one is given.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class NotificationTempQueueDataController : DataController<NotificationTempQueue>
    {
        public List<NotificationTempQueue> ProcessManyNotificationTempQueueXML(List<NotificationTempQueue> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
