/*
 * Reads a job's sample configurations and deletes them by JobID, over the DataController base.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobSampleConfigurationDataController : DataController<JobSampleConfiguration>
    {
        public List<JobSampleConfiguration> GetJobSampleConfigurationByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Sorted by jobsamplesequence, with jobsampleconfigurationid breaking ties between
            // rows of the same sequence.
            return Query("select * from " + Table + " where jobid = @jobID order by jobsamplesequence, jobsampleconfigurationid", new { jobID }, dbTransaction);
        }

        public void DeleteJobConfigurationByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Removes every configuration row of the job in one statement.
            Execute("delete from " + Table + " where jobid = @jobID", new { jobID }, dbTransaction);
        }
    }
}
