/*
 * Data access for Order rows. Its one method forwards a batch to the inherited ProcessManyXML,
 * within the caller's transaction.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class OrderDataController : DataController<Order>
    {
        public List<Order> ProcessManyOrderXML(List<Order> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
