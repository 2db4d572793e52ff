/*
 * Gives JobCharge rows the base DataController's data access, plus a named entry point for batch
 * saves.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobChargeDataController : DataController<JobCharge>
    {
        public List<JobCharge> ProcessManyJobChargeXML(List<JobCharge> items, DbTransaction dbTransaction = null)
        {
            // Passes the list and the caller's transaction, or null, on to ProcessManyXML
            // unchanged.
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
