/*
 * Reads the lab sections attached to jobs, either for one job or for many. It also builds a
 * per-test report row that links each test to its suite's scheme, that scheme's lab section and
 * the test's status. The multi-job queries bind the ids as an array to "= any(@ids)".
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class JobLabSectionDataController : DataController<JobLabSection>
    {
        public List<JobLabSection> GetManyByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            // Returns rows in id order; a job with no sections gives an empty list.
            return Query("select * from joblabsection where jobid = @jobID order by joblabsectionid", new { jobID }, dbTransaction);
        }

        public JobLabSection GetJobLabSectionByJobIDAndByLabSectionID(long jobID, int labSectionID, DbTransaction dbTransaction = null)
        {
            // If a job has the same lab section more than once, the row with the lowest id is
            // returned; if there is none, the result is null.
            return Query("select * from " + Table + " where jobid = @jobID and labsectionid = @labSectionID order by joblabsectionid", new { jobID, labSectionID }, dbTransaction).FirstOrDefault();
        }

        public List<JobLabSection> GetManyByManyJobID(List<long> ids, DbTransaction dbTransaction = null)
        {
            // An empty id list becomes an empty array, which any() matches against nothing, so the
            // result is an empty list.
            return Query("select * from " + Table + " where jobid = any(@ids) order by joblabsectionid", new { ids = ids.ToArray() }, dbTransaction);
        }

        /// <summary>
        /// For each of the jobs' tests, its lab section (through the scheme of its suite), scheme and
        /// status, with its approval date and whether it is reportable.
        /// </summary>
        public List<JobLabSectionAnalysis> GetLabSectionAnalysisByManyJobID(List<long> ids, DbTransaction dbTransaction = null)
        {
            // The inner join to scheme drops tests whose suite has no scheme row. The left joins
            // keep tests that lack a lab section or status and leave those fields null. Reportable
            // is "Yes" exactly when reportedon is set.
            return Database.Run(dbTransaction, c => Dapper.SqlMapper.Query<JobLabSectionAnalysis>(c,
                "select l.labsectionid, t.jobid, l.labsectionname, s.schemename, st.statusname, t.dateapproved,"
                + " case when t.reportedon is null then 'No' else 'Yes' end as reportable"
                + " from test t join scheme s on s.schemeid = t.suiteid left join labsection l on l.labsectionid = s.labsectionid"
                + " left join status st on st.statusid = t.statusid where t.jobid = any(@ids) order by t.jobid, l.labsectionname, s.schemename",
                new { ids = ids.ToArray() }, dbTransaction).ToList());
        }
    }
}
