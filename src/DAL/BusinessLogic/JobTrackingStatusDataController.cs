/*
 * Reads job priority tracking status rows for one location from a database function, not from a
 * table.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobTrackingStatusDataController : DataController<JobPriorityTrackingStatus>
    {
        /// <summary>Where each job's tracking stands at the laboratory (procedure GetPriorityJobTracking).</summary>
        public List<JobPriorityTrackingStatus> GetPriorityJobTracking(int locationID, DbTransaction dbTransaction = null)
        {
            // GetPriorityJobTracking is queried as a set-returning function in the from clause,
            // with the location as its only argument.
            return Query("select * from GetPriorityJobTracking(@locationID)", new { locationID }, dbTransaction);
        }
    }
}
