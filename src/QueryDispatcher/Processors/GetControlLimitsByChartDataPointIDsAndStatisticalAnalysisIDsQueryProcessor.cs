/*
 * Looks up control limits for a set of chart data points and statistical analyses through the
 * generic JSON search "ControlLimit.Search". Both ID lists are resolved through
 * QueryProcessorHelper, so either can come from an earlier query's output in currentReturnData.
 * They are then serialized into one JSON criteria object.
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
    public class GetControlLimitsByChartDataPointIDsAndStatisticalAnalysisIDsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetControlLimitsByChartDataPointIDsAndStatisticalAnalysisIDs;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            string result = string.Empty;

            QueryParamSO statisticalAnalysisIDsParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.StatisticalAnalysisIDs);
            QueryParamSO chartDataPointIDsParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ChartDataPointIDs);

            List<long> statisticalAnalysisIDs = null;
            if (statisticalAnalysisIDsParameter != null)
            {
                QueryProcessorHelper.GetParamValues(statisticalAnalysisIDsParameter, currentReturnData, out statisticalAnalysisIDs);
            }

            List<long> chartDataPointIDs = null;
            if (chartDataPointIDsParameter != null)
            {
                QueryProcessorHelper.GetParamValues(chartDataPointIDsParameter, currentReturnData, out chartDataPointIDs);
            }


            // Both keys are always present, as empty lists when a parameter is missing. Nothing
            // returns early, so the search still runs when both lists are empty.
            var queryCriteria = new Dictionary<string, object>
            {
                { "ChartDataPointIDs", chartDataPointIDs ?? new List<long>()},
                { "StatisticalAnalysisIDs", statisticalAnalysisIDs ?? new List<long>()}                   
            };
                    
            // With IDs [10, 11] and no analysis parameter, the JSON carries "ChartDataPointIDs":
            // [10, 11] and "StatisticalAnalysisIDs": [].
            string jsonSearchCriteria = JsonConvert.SerializeObject(queryCriteria, Formatting.Indented);            
            CommonService commonService = new CommonService();
            return commonService.GenericSearchByJsonWithoutCompression("ControlLimit.Search", jsonSearchCriteria);
        }
    }
}
