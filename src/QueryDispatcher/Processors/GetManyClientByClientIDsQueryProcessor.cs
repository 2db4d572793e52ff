using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using System.Linq;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Processes queries of type QueryMethodEnum.GetManyClientByClientIDs.
    /// </summary>
    public class GetManyClientByClientIDsQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// QueryMethod supported by this query processor.
        /// </summary>
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetManyClientByClientIDs;

        /// <summary>
        /// Processes the query for fetching many client by client ids.
        /// </summary>
        /// <param name="queryModel">An instance of QuerySO containing query parameters.</param>
        /// <param name="currentReturnData">Dictionary containing previously processed query return data.</param>
        /// <returns>List of ClientSO objects.</returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // Every early exit returns this empty list rather than null.
            List<ClientSO> results = new List<ClientSO>();

            var clientIDParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.VALUE);
            if (clientIDParam == null || string.IsNullOrEmpty(clientIDParam.Value))
                return results;

            // The IDs may come from earlier return data and must all read as ints.
            if (!QueryProcessorHelper.GetParamValues(clientIDParam, currentReturnData, out List<int> clientIDList))
                return results;

            // The service takes a single comma-separated string; for IDs 4, 9 and 12 it receives
            // "4,9,12".
            return new ClientService().GetManyClientsByClientIDsString(string.Join(",", clientIDList));
        }
    }
}
