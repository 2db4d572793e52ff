using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using System.Linq;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher;
using BraveNor.LIMS.ServicesLibrary.Services;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Processes queries of type QueryMethodEnum.SearchChartData.
    /// </summary>
    public class SearchChartDataQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// QueryMethod supported by this query processor.
        /// </summary>
        public QueryMethodEnum QueryMethod => QueryMethodEnum.SearchChartData;

        /// <summary>
        /// Processes the query for fetching chart data.
        /// </summary>
        /// <param name="queryModel">An instance of QuerySO containing query parameters.</param>
        /// <param name="currentReturnData">Dictionary containing previously processed query return data.</param>
        /// <returns>List of ChartDataSO objects.</returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // This list is never returned; the method always returns the service search result.
            List<ChartDataSO> results = new List<ChartDataSO>();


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

            ChartDataService cdp = new ChartDataService();
            // The service reads its filters by array position, so the chart set ID must stay in
            // the second slot of SearchBigInts and the flag first in SearchObjects; the int and
            // string arrays are sized but left empty.
            return cdp.ChartDataSearch(new WCFSearchParameter { SearchObjects = new object[] { showInNavTree }, SearchInts = new int?[19], SearchStrings = new string[11], SearchBigInts = new long?[] { null, ChartSetID } });
        }
    }
}
