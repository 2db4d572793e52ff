using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class BatchDataController : DataController<Batch>
    {
        /// <summary>SearchInts[13]: StatusID (JobSamplePreparationService looks for status 8).</summary>
        protected override string[] SearchIntColumns { get { return new[] { null, null, null, null, null, null, null, null, null, null, null, null, null, "StatusID" }; } }
        /// <summary>SearchObjects[0]: Active.</summary>
        protected override string[] SearchObjectColumns { get { return new[] { "Active" }; } }

        /// <summary>
        /// Search by the named positions; SearchStrings[7], when given, keeps the batches that hold
        /// samples (or tests) of a job of that name.
        /// </summary>
        public override List<Batch> Search(ServiceObjects.WCFSearchParameter parameter, DbTransaction dbTransaction = null)
        {
            List<Batch> batches = base.Search(parameter, dbTransaction);
            string jobName = parameter != null && parameter.SearchStrings != null && parameter.SearchStrings.Length > 7 ? parameter.SearchStrings[7] : null;
            if (string.IsNullOrEmpty(jobName)) return batches;
            var held = new HashSet<long>(Database.Run(dbTransaction, connection => Dapper.SqlMapper.Query<long>(connection,
                "select o.batchid from batchobjects o left join test t on o.objecttype = 'Test' and t.testid = o.objectid"
                + " join sample s on s.sampleid = coalesce(o.sampleid, t.sampleid, case when o.objecttype = 'Sample' then o.objectid end)"
                + " join job j on j.jobid = s.jobid where j.jobname = @jobName", new { jobName }, dbTransaction)));
            batches = batches.Where(b => held.Contains(b.BatchID)).ToList();
            batches.ForEach(b => b.RCount = batches.Count);
            return batches;
        }

        /// <summary>The batch, when it holds tests of the scheme (any batch of that ID when the scheme is null).</summary>
        public List<Batch> GetBatchByBatchIDAndSchemeID(long batchID, int? schemeID, DbTransaction dbTransaction = null)
        {
            return Query("select b.* from batch b where b.batchid = @batchID and (@schemeID::integer is null or exists (select 1 from batchobjects o join test t on t.testid = o.objectid"
                + " where o.batchid = b.batchid and o.objecttype = 'Test' and t.suiteid = @schemeID)) order by b.batchid", new { batchID, schemeID }, dbTransaction);
        }

        /// <summary>The batches of that name that hold tests of the scheme (all of that name when the scheme is null).</summary>
        public List<Batch> GetBatchByBatchNameAndSchemeID(string batchName, int? schemeID = null, DbTransaction dbTransaction = null)
        {
            return Query("select b.* from batch b where b.name = @batchName and (@schemeID::integer is null or exists (select 1 from batchobjects o join test t on t.testid = o.objectid"
                + " where o.batchid = b.batchid and o.objecttype = 'Test' and t.suiteid = @schemeID)) order by b.batchid", new { batchName, schemeID }, dbTransaction);
        }
    }
}
