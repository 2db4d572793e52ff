/*
 * Reads clients in three ways: by a list of client IDs, by jobclient links to records of a kind,
 * or by jobclient links to one job. Search and the one-by-one reads come from the base controller,
 * which uses the column names given here.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ClientDataController : DataController<Client>
    {
        /// <summary>
        /// SearchInts by position: ClientID, LocationID, StatusID, Flags.
        /// </summary>
        protected override string[] SearchIntColumns { get { return new[] { "ClientID", "LocationID", "StatusID", "Flags" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "ClientName", "ClientZigNo", "ShortName" }; } }
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        /// <summary>The clients whose IDs the comma-separated list names; entries that are not numbers are skipped.</summary>
        public List<Client> GetManyClientByClientIds(string clientIds, DbTransaction dbTransaction = null)
        {
            var ids = new List<long>();
            // A null list is split as "", which gives one empty part that fails to parse, so no
            // IDs are collected.
            foreach (string part in (clientIds ?? "").Split(','))
            {
                long id;
                // Each part is trimmed before parsing, so " 12, x,7" gives 12 and 7 and skips "x".
                if (long.TryParse(part.Trim(), out id)) ids.Add(id);
            }
            return GetMany(ids, dbTransaction);
        }

        /// <summary>The clients linked (jobclient) to the records of a kind whose ids the comma-separated recordID lists.</summary>
        public List<Client> GetClientListByBelongsToAndRecordID(string belongsTo, string recordID, DbTransaction dbTransaction = null)
        {
            // Blank entries are dropped and the rest stay text, so "4,,5 " gives "4" and "5",
            // which are matched against recordid.
            string[] ids = (recordID ?? "").Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
            // The in-subquery returns each client once, however many jobclient rows link it.
            return Query("select * from client where clientid in (select clientid from jobclient where belongsto = @belongsTo and recordid = any(@ids)) order by clientid",
                new { belongsTo, ids }, dbTransaction);
        }

        /// <summary>The clients linked (jobclient) to the job.</summary>
        public List<Client> GetClientListByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Here too, a client linked to the job by several jobclient rows appears once.
            return Query("select * from client where clientid in (select clientid from jobclient where jobid = @jobID) order by clientid", new { jobID }, dbTransaction);
        }
    }
}
