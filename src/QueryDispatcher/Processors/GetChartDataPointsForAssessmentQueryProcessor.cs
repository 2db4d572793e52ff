/*
 * Fetches chart data points for an assessment through the generic JSON search. It collects up to
 * three optional parameters into a criteria dictionary, serializes that dictionary to indented
 * JSON, and passes it to CommonService under the fixed search name
 * "ChartDataPoint.GetChartDataPointsForAssessment". The service's response is returned unchanged.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using log4net.Repository.Hierarchy;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetChartDataPointsForAssessmentQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetChartDataPointsForAssessment;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            string result = string.Empty;

            QueryParamSO statisticalAnalysisIDsParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.StatisticalAnalysisIDs);
            QueryParamSO chartSetIdParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ChartSetId);
            QueryParamSO chartSetIdsParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ChartSetIds);

            List<long> statisticalAnalysisIDs = null;
            if (statisticalAnalysisIDsParameter != null)
            {
                // The analysis IDs can come from the parameter itself or from an earlier query's
                // output in currentReturnData; GetParamValues resolves which one applies.
                QueryProcessorHelper.GetParamValues(statisticalAnalysisIDsParameter, currentReturnData, out statisticalAnalysisIDs);
            }

            // LastStatisticalAnalysisIDs is always written, as an empty list when the parameter is
            // absent, so the JSON always holds that key.
            var jsonCriteria = new Dictionary<string, object>
            {
                { "LastStatisticalAnalysisIDs", statisticalAnalysisIDs ?? new List<long>() }
            };

            if (chartSetIdParameter != null)
            {
                // A ChartSetId value that is not a valid long is silently dropped, and the
                // ChartSetID key is then left out.
                if (long.TryParse(chartSetIdParameter.Value, out long chartSetId))
                {
                    jsonCriteria["ChartSetID"] = chartSetId;
                }
            }

            if (!string.IsNullOrEmpty(chartSetIdsParameter?.Value))
            {
                // The value must be a JSON array string such as "[4,8]". Malformed JSON throws
                // from JsonConvert, and nothing here catches it.
                jsonCriteria["ChartSetIDs"] = JsonConvert.DeserializeObject<List<long>>(chartSetIdsParameter.Value);
            }

            string jsonSearchCriteria = JsonConvert.SerializeObject(jsonCriteria, Formatting.Indented);
            CommonService commonService = new CommonService();
            return commonService.GenericSearchByJsonWithoutCompression("ChartDataPoint.GetChartDataPointsForAssessment", jsonSearchCriteria);
        }
    }
}
