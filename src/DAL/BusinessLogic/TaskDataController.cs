/*
 * Stores tasks through the DataController base. ProcessManyTaskXML forwards the list and
 * transaction to ProcessManyXML unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class TaskDataController : DataController<Task>
    {
        public List<Task> ProcessManyTaskXML(List<Task> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
