using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class BatchDataController : DataController<Batch>
    {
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
