/*
 * Data access for PrepLog rows keyed by job. One query reads the entries of several jobs from a
 * comma-separated id string, and one statement deletes all entries of a single job, both on the
 * controller's Table.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class PrepLogDataController : DataController<PrepLog>
    {
        /// <summary>The prep log entries of the jobs listed comma-separated ("12,40,7").</summary>
        public List<PrepLog> GetManyPrepLogsByJobIDs(string jobIDs, DbTransaction dbTransaction = null)
        {
            // "12,40,7" gives [12, 40, 7]. jobIDs must not be null, and each entry must parse as a
            // long after trimming, or long.Parse throws.
            long[] ids = jobIDs.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => long.Parse(s.Trim())).ToArray();
            return Query("select * from " + Table + " where jobid = any(@ids) order by preplogid", new { ids }, dbTransaction);
        }

        /// <summary>Deletes the job's preparation log entries.</summary>
        public void DeleteJobPreparationByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Removes every entry of the job. The affected row count is discarded, so a job with
            // no entries passes without notice.
            Execute("delete from " + Table + " where jobid = @jobID", new { jobID }, dbTransaction);
        }
    }
}
