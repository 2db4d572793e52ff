/*
 * Keeps a job's suite inclusion and exclusion rows. Batches pass to ProcessManyXML, and
 * GetManyByJobID reads one job's rows in sequence order. DeleteAndInsertSuite swaps a set of rows
 * for new ones inside one transaction.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using System;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SuiteInclusionExclusionDataController : DataController<SuiteInclusionExclusion>
    {
        public List<SuiteInclusionExclusion> ProcessManySuiteInclusionExclusionXML(List<SuiteInclusionExclusion> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        public List<SuiteInclusionExclusion> GetManyByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select * from suiteinclusionexclusion where jobid = @jobID order by sequence, suiteinclusionexclusionid", new { jobID }, dbTransaction);
        }

        /// <summary>
        /// Deletes the rows whose ids the comma-separated string lists ("4,9"), inserts the given
        /// ones, in one transaction (the caller's, or one of its own), and returns those inserted.
        /// </summary>
        public List<SuiteInclusionExclusion> DeleteAndInsertSuite(string suiteInclusionExclusionIDs, List<SuiteInclusionExclusion> inserts, DbTransaction dbTransaction = null)
        {
            // Without a transaction, the method reruns itself inside one from
            // DatabaseTransactionDataController.Execute, so the delete and the insert commit or
            // fail together.
            if (dbTransaction == null)
                return DatabaseTransactionDataController.Execute(null, (data, transaction) => DeleteAndInsertSuite(suiteInclusionExclusionIDs, inserts, transaction));
            // Null or empty input gives an empty array, so nothing is deleted. "4, 9" gives [4,
            // 9]. A non-numeric entry makes int.Parse throw before any delete runs.
            int[] ids = (suiteInclusionExclusionIDs ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(i => int.Parse(i.Trim())).ToArray();
            Execute("delete from suiteinclusionexclusion where suiteinclusionexclusionid = any(@ids)", new { ids }, dbTransaction);
            return InsertMany(inserts ?? new List<SuiteInclusionExclusion>(), dbTransaction);
        }
    }
}
