/*
 * Data access for NotificationQueue rows. Its one method passes a batch straight to the inherited
 * ProcessManyXML, inside the caller's transaction when one is given.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class NotificationQueueDataController : DataController<NotificationQueue>
    {
        public List<NotificationQueue> ProcessManyNotificationQueueXML(List<NotificationQueue> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
