/*
 * Runs a caller-chosen generic JSON search. The SearchType parameter names the search, and
 * JsonSearchCriteria supplies the criteria text. When the criteria parameter names a dependent
 * return, the criteria are instead rebuilt from IDs found in an earlier query's output. A missing
 * search type, or a dependent lookup that fails, returns an empty string without searching.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class JsonSearchQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.JsonSearch;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            string result = string.Empty;

            QueryParamSO searchTypeParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.SearchType);
            if (searchTypeParameter == null || string.IsNullOrEmpty(searchTypeParameter.Value))
            {
                return result;
            }

            QueryParamSO jsonSearchCriteriaParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.JsonSearchCriteria);
            // With no criteria parameter, an empty string is sent as the criteria.
            string jsonSearchCriteria = string.Empty;
            if (jsonSearchCriteriaParameter != null)
            {
                jsonSearchCriteria = jsonSearchCriteriaParameter.Value;

                // When DependentReturnName is set, the literal Value is replaced by JSON built
                // from the resolved IDs.
                if (!string.IsNullOrWhiteSpace(jsonSearchCriteriaParameter.DependentReturnName))
                {
                    List<long> supportValues;
                    if (!QueryProcessorHelper.GetParamValues(jsonSearchCriteriaParameter, currentReturnData, out supportValues))
                    {
                        return result;
                    }

                    QueryParamSO jsonSearchCriteriaSupportTypeParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.JsonSearchCriteriaSupportType);
                    if (!string.IsNullOrEmpty(jsonSearchCriteriaSupportTypeParameter?.Value))
                    {
                        // Duplicates are removed first. With support type "IDs" and values [5, 5,
                        // 9], the criteria become {"IDs": [5, 9]}.
                        jsonSearchCriteria = JsonConvert.SerializeObject(new Dictionary<string, object> { { jsonSearchCriteriaSupportTypeParameter.Value, supportValues.Distinct() } }, Formatting.Indented);
                    }
                    else
                    {
                        // Without a support type, the same values serialize as a bare array: [5,
                        // 9].
                        jsonSearchCriteria = JsonConvert.SerializeObject(supportValues.Distinct());
                    }
                }
            }

            CommonService commonService = new CommonService();
            result = commonService.GenericSearchByJsonWithoutCompression(searchTypeParameter.Value, jsonSearchCriteria);
            return result;
        }
    }
}
