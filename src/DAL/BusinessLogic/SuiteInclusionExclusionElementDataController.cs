/*
 * Reads suite inclusion and exclusion elements for several jobs at once. The string form parses a
 * comma-separated id list and delegates to the enumerable form.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SuiteInclusionExclusionElementDataController : DataController<SuiteInclusionExclusionElement>
    {
        public List<SuiteInclusionExclusionElement> GetSuiteInclusionExclusionElementByJobIDs(IEnumerable<long> jobIDs, DbTransaction dbTransaction = null)
        {
            // A null list becomes an empty array, so the query returns no rows. Rows come grouped
            // by job, then in report order.
            return Query("select * from suiteinclusionexclusionelement where jobid = any(@ids) order by jobid, reportorder, suiteinclusionexclusionelementid",
                new { ids = (jobIDs ?? new long[0]).ToArray() }, dbTransaction);
        }

        /// <summary>The rows of the jobs listed in the comma-separated string ("12,40").</summary>
        public List<SuiteInclusionExclusionElement> GetSuiteInclusionExclusionElementFromManyJobID(string jobIDs, DbTransaction dbTransaction = null)
        {
            // Entries are trimmed before long.Parse.
            return GetSuiteInclusionExclusionElementByJobIDs((jobIDs ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => long.Parse(i.Trim())), dbTransaction);
        }
    }
}
