/*
 * Reads and writes OP jobs as a Job row joined to its own OP row by JobID, through
 * JobPartDataController. It adds search filters on JobID and JobName, batch XML processing through
 * the base, and a lookup of a location's newest jobs by source-system job name.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobOPDataController : JobPartDataController<JobOP>
    {
        /// <summary>
        /// In the joined Search, SearchBigInts[0] filters on JobID and SearchStrings[0] filters on
        /// JobName, a column of the job row.
        /// </summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "JobID" }; } }
        protected override string[] SearchStringColumns { get { return new[] { "JobName" }; } }

        public List<JobOP> ProcessManyJobOPXML(List<JobOP> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The first <paramref name="top"/> OP jobs of the location with the source system's job name, newest first.</summary>
        public List<JobOP> SearchJobByLocationAndSourceSystemJobname(int locationID, string sourceSystemJobName, int? sourceSystemID, int top, DbTransaction dbTransaction = null)
        {
            // The test "is not distinct from" lets a null sourceSystemID match rows whose
            // sourcesystemid is null, which = would not. Sorting by jobid descending with limit
            // @top keeps the newest jobs; for example, top 1 returns only the job with the highest
            // JobID.
            return Query("select * from " + Joined + " where locationid = @locationID and sourcesystemjobname = @sourceSystemJobName"
                + " and sourcesystemid is not distinct from @sourceSystemID order by jobid desc limit @top",
                new { locationID, sourceSystemJobName, sourceSystemID, top }, dbTransaction);
        }
    }
}
