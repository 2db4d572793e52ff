/*
 * Data access for Port rows. Its one method forwards a batch to the inherited ProcessManyXML
 * within the caller's transaction.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PortDataController : DataController<Port>
    {
        public List<Port> ProcessManyPortXML(List<Port> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
