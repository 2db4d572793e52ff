/*
 * Reads job standards by digest code and job, and deletes all of a job's standards, over the
 * DataController base.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobStandardDataController : DataController<JobStandard>
    {
        public List<JobStandard> GetOneByDigestCodeAndJobID(string digestCode, long jobID, DbTransaction dbTransaction = null)
        {
            // Although the name says GetOne, this returns every standard that matches both the
            // digest code and the job, in id order.
            return Query("select * from " + Table + " where digestcode = @digestCode and jobid = @jobID order by jobstandardid", new { digestCode, jobID }, dbTransaction);
        }

        public void DeleteJobStandardsByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Removes every standard row of the job in one statement.
            Execute("delete from " + Table + " where jobid = @jobID", new { jobID }, dbTransaction);
        }
    }
}
