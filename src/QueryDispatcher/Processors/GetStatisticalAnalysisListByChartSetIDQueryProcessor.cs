using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.Internals;
using System.Linq;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Processes queries of type QueryMethodEnum.GetStatisticalAnalysisListByChartSetID.
    /// </summary>
    public class GetStatisticalAnalysisListByChartSetIDQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// QueryMethod supported by this query processor.
        /// </summary>
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetStatisticalAnalysisListByChartSetID;

        /// <summary>
        /// Processes the query for fetching statistical analysis list by chart set ID.
        /// </summary>
        /// <param name="queryModel">An instance of QuerySO containing query parameters.</param>
        /// <param name="currentReturnData">Dictionary containing previously processed query return data.</param>
        /// <returns>List of StatisticalAnalysisSO objects.</returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // Returned only when the chart set ID is missing or not a valid long.
            var results = new List<StatisticalAnalysisSO>();

            long ChartSetID;
            // The chart set ID is required here, unlike the chart and chart data searches where it
            // is optional.
            if (!long.TryParse(queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.CHARTSETID)?.Value, out ChartSetID))
                return results;

            results = new StatisticalAnalysisService().SearchByChartSetID(ChartSetID);
            return results;
        }
    }
}
