/*
 * Gives batch template analyses the inherited data access plus a read of one batch's rows in
 * order.
 */
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class BatchTemplateAnalysisDataController : DataController<BatchTemplateAnalysis>
    {
        public List<BatchTemplateAnalysis> GetBatchTemplateAnalysisByBatchID(long batchID, DbTransaction dbTransaction = null)
        {
            // The row id breaks ties so equal sequence values still come back in a fixed order.
            return Query("select * from batchtemplateanalysis where batchid = @batchID order by sequence, batchtemplateanalysisid", new { batchID }, dbTransaction);
        }
    }
}
