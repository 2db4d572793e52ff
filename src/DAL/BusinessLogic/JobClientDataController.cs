using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    /// <summary>
    /// A job client row has no key of its own: it is the job, the client, and (for a client of a
    /// sample or other record of the job) BelongsTo and RecordID. Update and delete find the row by these.
    /// </summary>
    public class JobClientDataController : DataController<JobClient>
    {
        /// <summary>A job's clients: the job in SearchBigInts[0].</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "JobID" }; } }

        private const string SameRow = " where jobid = @JobID and clientid = @ClientID and belongsto is not distinct from @BelongsTo and recordid is not distinct from @RecordID";

        public List<JobClient> ProcessManyJobClientXML(List<JobClient> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The job's own link to the client (not a sample's).</summary>
        public JobClient GetOne(long jobID, int clientID, DbTransaction dbTransaction = null)
        {
            return Query("select * from jobclient where jobid = @jobID and clientid = @clientID order by (belongsto is null) desc limit 1", new { jobID, clientID }, dbTransaction).FirstOrDefault();
        }

        public List<JobClient> GetManyByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select * from jobclient where jobid = @jobID", new { jobID }, dbTransaction);
        }

        /// <summary>The links of the records of a kind (BelongsTo) whose ids the comma-separated recordID lists.</summary>
        public List<JobClient> GetJobClientByBelongsToAndRecordID(string belongsTo, string recordID, DbTransaction dbTransaction = null)
        {
            string[] ids = (recordID ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
            return Query("select * from jobclient where belongsto = @belongsTo and recordid = any(@ids)", new { belongsTo, ids }, dbTransaction);
        }

        public void DeleteByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            Execute("delete from jobclient where jobid = @jobID", new { jobID }, dbTransaction);
        }

        public override JobClient UpdateOne(JobClient item, DbTransaction dbTransaction = null)
        {
            Execute("update jobclient set reportedclientname = @ReportedClientName, clientrefno = @ClientRefNo, reportedtitle = @ReportedTitle, flags = @Flags,"
                + " sourcesystemclientid = @SourceSystemClientID, addressid = @AddressID" + SameRow, item, dbTransaction);
            return item;
        }

        public override bool DeleteOne(JobClient item, DbTransaction dbTransaction = null)
        {
            return Execute("delete from jobclient" + SameRow, item, dbTransaction) > 0;
        }
    }
}
