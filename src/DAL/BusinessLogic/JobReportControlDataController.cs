/*
 * Reads a job's report-control rows, deletes them by job and batch-processes them, on top of the
 * DataController base.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobReportControlDataController : DataController<JobReportControl>
    {
        public void DeleteJobReportControlByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Removes every report-control row of the job in one statement. The affected count is
            // discarded, so a job with no rows is not treated as an error.
            Execute("delete from jobreportcontrol where jobid = @jobID", new { jobID }, dbTransaction);
        }

        public List<JobReportControl> GetJobReportControlJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Sorted by jobreportcontrolid, so callers get the rows in a stable key order.
            return Query("select * from " + Table + " where jobid = @jobID order by jobreportcontrolid", new { jobID }, dbTransaction);
        }

        public List<JobReportControl> ProcessManyJobReportControlXML(List<JobReportControl> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }
    }
}
