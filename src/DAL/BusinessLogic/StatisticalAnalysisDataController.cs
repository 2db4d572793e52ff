/*
 * Saves StatisticalAnalysis batches through the base ProcessManyXML and lists a chart set's
 * analyses in ascending statisticalanalysisid order.
 */
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class StatisticalAnalysisDataController : DataController<StatisticalAnalysis>
    {
        public List<StatisticalAnalysis> ProcessManyStatisticalAnalysisXML(List<StatisticalAnalysis> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }


        /// <summary>The statistical analyses of a chart set.</summary>
        public List<StatisticalAnalysis> SearchByChartSetID(long chartSetID, DbTransaction dbTransaction = null)
        {
            // Ordering by id keeps the results for the same chart set in a stable order between
            // calls.
            return Query("select * from statisticalanalysis where chartsetid = @chartSetID order by statisticalanalysisid", new { chartSetID }, dbTransaction);
        }
    }
}
