/*
 * Reads and updates a job's digest rows in the controller's Table. It also answers two cross
 * lookups that join digests to jobs: which digest codes a client's jobs use, and which clients
 * have jobs with a given digest code. The two search methods read their filter from the first slot
 * of the WCFSearchParameter arrays.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobDigestDataController : DataController<JobDigest>
    {
        public List<JobDigest> GetJobDigestByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Rows come back in digest id order; a job with no digests gives an empty list.
            return Query("select * from " + Table + " where jobid = @jobID order by jobdigestid", new { jobID }, dbTransaction);
        }

        /// <summary>The distinct digest codes of the jobs of the client in SearchInts[0] (all clients when null).</summary>
        public List<JobDigest> GetDigestCodeByClientSearch(ServiceObjects.WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            // When SearchInts is null or empty, clientID stays null and the SQL's null test lets
            // every client through.
            int? clientID = parameter.SearchInts != null && parameter.SearchInts.Length > 0 ? parameter.SearchInts[0] : null;
            // DISTINCT means each code appears once, even when many jobs or clients share it.
            return Query("select distinct d.digestcode from " + Table + " d join job j on j.jobid = d.jobid where (@clientID is null or j.clientid = @clientID) order by d.digestcode",
                new { clientID }, dbTransaction);
        }

        /// <summary>The clients of the jobs that have the digest code in SearchStrings[0].</summary>
        public List<Client> GetClientByDigestCodeSearch(ServiceObjects.WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            // When no string is given, digestCode is null, and "= null" matches no row in SQL, so
            // the result is empty rather than every client.
            string digestCode = parameter.SearchStrings != null && parameter.SearchStrings.Length > 0 ? parameter.SearchStrings[0] : null;
            // Calls Dapper directly, because the rows are Client rather than this controller's
            // JobDigest; the IN subquery returns a client once, however many of its jobs carry the
            // code.
            return Database.Run(dbTransaction, c => Dapper.SqlMapper.Query<Client>(c, "select * from client where clientid in (select j.clientid from job j join " + Table
                + " d on d.jobid = j.jobid where d.digestcode = @digestCode) order by clientid", new { digestCode }, dbTransaction).ToList());
        }

        public void UpdateJobDigestStage(int jobDigestID, int? stage, DbTransaction dbTransaction = null)
        {
            // A null stage clears the column; an unknown id updates nothing and raises no error.
            Execute("update " + Table + " set stage = @stage where jobdigestid = @jobDigestID", new { jobDigestID, stage }, dbTransaction);
        }

        public void DeleteJobDigestByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Removes every digest of the job, so it must run before the job row itself is deleted
            // wherever a foreign key requires that order.
            Execute("delete from " + Table + " where jobid = @jobID", new { jobID }, dbTransaction);
        }
    }
}
