/*
 * Gathers customer IDs from a single-ID parameter and from a JSON-array parameter, then runs one
 * chart-configuration search per customer and concatenates the results. An optional JSON array of
 * type strings is passed to every search as a filter. With no customer IDs the query returns an
 * empty list and runs no search.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class SearchChartConfigurationQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.SearchChartConfiguration;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<ChartConfigurationSO>();
            #region Get Params
            var listCustomerIDs = new List<long>();

            // customer id
            var paramSO = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ParamCustomerId);
            // When the parameter is absent, TryParse receives a null Value and simply fails.
            if (long.TryParse(paramSO?.Value, out var customerIdValue))
            {
                listCustomerIDs.Add(customerIdValue);
            }

            // multiple customer ids
            paramSO = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ParamCustomerIds);
            if (!string.IsNullOrEmpty(paramSO?.Value))
            {
                listCustomerIDs.AddRange(JsonConvert.DeserializeObject<List<long>>(paramSO?.Value));
                // Duplicates from both sources are removed: ID "5" plus "[5,7]" gives 5 and 7.
                listCustomerIDs = listCustomerIDs.Distinct().ToList();
            }

            if (listCustomerIDs.Count <= 0)
            {
                return result;
            }

            var listTypeEnum = new List<string>();
            paramSO = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.ParamStandardSOType == x.Name);
            if (!string.IsNullOrEmpty(paramSO?.Value))
            {
                // With no type parameter the filter list stays empty.
                listTypeEnum = JsonConvert.DeserializeObject<List<string>>(paramSO.Value);
            }
            #endregion
            #region Search Chart configuration
            foreach (var customerID in listCustomerIDs)
            {
                var chartConfigurationService = new ChartConfigurationService();
                // A fresh service and parameter object are made for each customer; only
                // SearchBigInts carries a value, the customer ID, while the other arrays are empty
                // slots of fixed size.
                var searchParam = new WCFSearchParameter()
                {
                    SearchObjects = new object[1],
                    SearchInts = new int?[15],
                    SearchStrings = new string[6],
                    SearchBigInts = new long?[] { customerID },
                };
                result.AddRange(chartConfigurationService.ChartConfigurationSearch(searchParam, listTypeEnum));
            }
            #endregion
            return result;
        }
    }
}
