/*
 * Reads job status history rows, either by their own key or as the latest row of a job.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobStatusHistoryDataController : DataController<JobStatusHistory>
    {
        public JobStatusHistory GetJobStatusHistoryByJobStatusHistoryID(long id, DbTransaction dbTransaction = null)
        {
            return GetOne(id, dbTransaction);
        }

        /// <summary>The job's latest status change.</summary>
        public JobStatusHistory GetJobStatusHistoryByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Sorts by newest recorddatetime first with nulls last, so a dated row beats an
            // undated one. The highest jobstatushistoryid breaks ties, limit 1 keeps one row, and
            // FirstOrDefault gives null when the job has no history.
            return Query("select * from jobstatushistory where jobid = @jobID order by recorddatetime desc nulls last, jobstatushistoryid desc limit 1", new { jobID }, dbTransaction).FirstOrDefault();
        }
    }
}
