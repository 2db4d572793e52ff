using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.Internals;
using System.Linq;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Processes queries of type QueryMethodEnum.GetChartDataPointByChartSetID.
    /// </summary>
    public class GetChartDataPointByChartSetIDQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// QueryMethod supported by this query processor.
        /// </summary>
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetChartDataPointByChartSetID;

        /// <summary>
        /// Processes the query for fetching chart data points by chart set ID.
        /// </summary>
        /// <param name="queryModel">An instance of QuerySO containing query parameters.</param>
        /// <param name="currentReturnData">Dictionary containing previously processed query return data.</param>
        /// <returns>List of ChartDataPointSO objects.</returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // Returned only when neither ID can be read.
            var results = new List<ChartDataPointSO>();

            long? ChartSetID = null;
            // Each ID is optional; a missing or non-numeric value stays null.
            if (long.TryParse(queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.CHARTSETID)?.Value, out var ChartSetIDTemp))
            {
                ChartSetID = ChartSetIDTemp;
            }

            long? ChartID = null;
            if (long.TryParse(queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.CHARTID)?.Value, out var ChartIDTemp))
            {
                ChartID = ChartIDTemp;
            }

            // At least one of the two IDs must be present; either alone is enough to run the
            // search.
            if (!ChartID.HasValue && !ChartSetID.HasValue)
                return results;

            return new ChartDataPointService().SearchByChartSetID(ChartSetID, ChartID);
        }
    }
}
