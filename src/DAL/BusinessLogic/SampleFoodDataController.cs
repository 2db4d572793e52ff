/*
 * Reads and saves SampleFood rows through the generic DataController. Food rows carry no job of
 * their own, so the job lookup joins the sample table. Search reuses that lookup when the second
 * big-integer search slot holds a job: it collects the job's sample ids, runs the base search with
 * that slot cleared, and keeps only the rows whose SampleID is in the job's set.
 */
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class SampleFoodDataController : DataController<SampleFood>
    {
        public List<SampleFood> ProcessManySampleFoodXML(List<SampleFood> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }

        /// <summary>The job's SampleFood samples, in sequence (the job and sequence are the sample rows': a Food row keeps only its own fields).</summary>
        public List<SampleFood> GetManyByJobID(long jobID, DbTransaction dbTransaction = null)
        {
            return Query("select k.* from samplefood k join sample s on s.sampleid = k.sampleid where s.jobid = @jobID order by s.samplesequence, k.sampleid", new { jobID }, dbTransaction);
        }

        /// <summary>
        /// Slot 1 is named JobID; slot 0 names no column.
        /// </summary>
        protected override string[] SearchBigIntColumns { get { return new[] { null, "JobID" }; } }

        /// <summary>SearchBigInts[1], the job, is matched on the sample rows (GetManyByJobID), the rest as named.</summary>
        public override List<SampleFood> Search(WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            long?[] bigInts = parameter == null ? null : parameter.SearchBigInts;
            if (bigInts == null || bigInts.Length < 2 || bigInts[1] == null)
                return base.Search(parameter, dbTransaction);
            var ofJob = new HashSet<long>(GetManyByJobID(bigInts[1].Value, dbTransaction).Select(s => s.SampleID));
            // The array is cloned so clearing slot 1 leaves the caller's parameter unchanged and
            // the base search does not get the job.
            long?[] rest = (long?[])bigInts.Clone();
            rest[1] = null;
            List<SampleFood> rows = base.Search(new WCFSearchParameter { SearchInts = parameter.SearchInts, SearchBigInts = rest, SearchStrings = parameter.SearchStrings,
                SearchDates = parameter.SearchDates, SearchObjects = parameter.SearchObjects }, dbTransaction).Where(r => ofJob.Contains(r.SampleID)).ToList();
            // RCount is the filtered count: 5 base rows of which 2 belong to the job give RCount 2
            // on each.
            rows.ForEach(r => r.RCount = rows.Count);
            return rows;
        }
    }
}
