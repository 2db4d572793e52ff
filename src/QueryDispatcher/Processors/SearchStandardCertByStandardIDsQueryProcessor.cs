/*
 * Fetches standard certificates for a set of standards, taking the IDs from an earlier query's
 * chart-configuration results or from a JSON array parameter. The deduplicated IDs are wrapped in
 * a JSON object and sent to a named generic search, and its JSON text is deserialized into
 * certificate objects.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class SearchStandardCertByStandardIDsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.SearchStandardCertByStandardIDs;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<StandardCertSO>();
            var standardIDs = new List<string>();
            #region Get Params
            var paramSO = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ParamStandardId);

            #region Look for standardIDs from dependenDataName
            // A dependent return name wins over Value; a missing or null dependent result returns
            // the empty list.
            if (!string.IsNullOrEmpty(paramSO?.DependentReturnName))
            {
                if (currentReturnData == null || !currentReturnData.TryGetValue(paramSO.DependentReturnName, out var dependentData)
                    || dependentData.Data == null)
                {
                    return result;
                }
                
                // Results that are not a chart-configuration list leave no IDs, so no search runs.
                var listChartConfigurationSOs = dependentData.Data as List<ChartConfigurationSO>;
                if (listChartConfigurationSOs != null)
                {
                    standardIDs = listChartConfigurationSOs
                            .Where(x => x.StandardSOs != null)
                            .SelectMany(x => x.StandardSOs)
                            .Select(x => x.StandardID)
                            .Distinct()
                            .Select(x => x.ToString())
                            .ToList();
                }
            }
            #endregion

            #region Look for standardIDs from parameter
            else if (!string.IsNullOrEmpty(paramSO?.Value))
            {
                // Value must be a JSON number array; for example, "[4,4,6]" gives "4" and "6".
                standardIDs = JsonConvert.DeserializeObject<List<long>>(paramSO?.Value)
                    .Distinct()
                    .Select(x => x.ToString())
                    .ToList();
            }
            #endregion
            #endregion
            #region Search Standard Cert
            if (standardIDs.Count <= 0)
            {
                return result;
            }

            // The request body has the form {"StandardIDs": ["4", "6"]}, indented.
            var standardIDsJsonString = JsonConvert.SerializeObject(new Dictionary<string, object>() { { "StandardIDs", standardIDs ?? new List<string>() } }, Formatting.Indented);
            // The search name picks the lookup, and the returned text is parsed as a JSON array of
            // certificates.
            result = JsonConvert.DeserializeObject<List<StandardCertSO>>(
                new CommonService().GenericSearchByJsonWithoutCompression("StandardCert.GetStandardCertByStandardIDs", standardIDsJsonString));
            #endregion
            return result;
        }
    }
}
