/*
 * Stores work centers through the DataController base. The batch method forwards its list and
 * transaction to ProcessManyXML unchanged.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class WorkCenterDataController : DataController<WorkCenter>
    {
        public List<WorkCenter> ProcessManyWorkCenterXML(List<WorkCenter> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
