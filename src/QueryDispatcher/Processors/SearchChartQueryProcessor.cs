using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using System.Linq;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher;
using BraveNor.LIMS.ServicesLibrary.Services; 

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Processes queries of type QueryMethodEnum.SearchChart.
    /// </summary>
    public class SearchChartQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// QueryMethod supported by this query processor.
        /// </summary>
        public QueryMethodEnum QueryMethod => QueryMethodEnum.SearchChart;

        /// <summary>
        /// Processes the query for fetching charts.
        /// </summary>
        /// <param name="queryModel">An instance of QuerySO containing query parameters.</param>
        /// <param name="currentReturnData">Dictionary containing previously processed query return data.</param>
        /// <returns>List of ChartSO objects.</returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // This list is never returned; the method always returns the service search result.
            List<ChartSO> results = new List<ChartSO>();


            long? ChartSetID = null;
            // A missing or non-numeric chart set ID leaves the filter null rather than ending the
            // query.
            if (long.TryParse(queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.CHARTSETID)?.Value, out long ChartSetIDTemp))
            {
                ChartSetID = ChartSetIDTemp;
            }

            bool? showInNavTree = null;
            // Only text that bool.TryParse accepts sets the flag; anything else leaves it null.
            if (bool.TryParse(queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.SHOWINNAVTREE)?.Value, out bool showInNavTreeTemp))
            {
                showInNavTree = showInNavTreeTemp;
            }

            ChartService cs = new ChartService();
            // The service reads its filters by array position; here the chart set ID sits in the
            // third slot of SearchBigInts, not the second as in the chart data search.
            return cs.ChartSearch(new WCFSearchParameter { SearchObjects = new object[] { showInNavTree }, SearchInts = new int?[9], SearchStrings = new string[2], SearchBigInts = new long?[] { null, null, ChartSetID } });
        }
    }
}
