using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Turns chart data point rows in JSON (an earlier JsonSearch result named by DataName, or the
    /// JSON text itself) into a list of ChartDataPointSO, leaving the earlier result unchanged.
    /// </summary>
    public class GetManyChartDataPointSOsFromChartDataPointJsonDataQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetManyChartDataPointSOsFromChartDataPointJsonData;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<ChartDataPointSO>();

            var dataParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.DataName);
            if (dataParam == null)
            {
                return result;
            }

            string json = dataParam.Value;
            if (!string.IsNullOrEmpty(dataParam.DependentReturnName))
            {
                // The earlier result must hold the JSON text; anything else gives an empty list.
                if (currentReturnData == null || !currentReturnData.TryGetValue(dataParam.DependentReturnName, out var data) || !(data?.Data is string text))
                {
                    return result;
                }
                json = text;
            }

            if (string.IsNullOrEmpty(json))
            {
                return result;
            }

            return JsonConvert.DeserializeObject<List<ChartDataPointSO>>(json) ?? result;
        }
    }
}
