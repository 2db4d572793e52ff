/*
 * Data access for OrderItem rows. Its one method forwards a batch to the inherited ProcessManyXML,
 * sharing the caller's transaction.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class OrderItemDataController : DataController<OrderItem>
    {
        public List<OrderItem> ProcessManyOrderItemXML(List<OrderItem> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
