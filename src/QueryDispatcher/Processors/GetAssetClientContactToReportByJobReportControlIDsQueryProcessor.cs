using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using System.Linq;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Processes queries of type QueryMethodEnum.GetAssetClientContactToReportByJobReportControlIDs.
    /// </summary>
    public class GetAssetClientContactToReportByJobReportControlIDsQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// QueryMethod supported by this query processor.
        /// </summary>
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetAssetClientContactToReportByJobReportControlIDs;

        /// <summary>
        /// Processes the query for fetching asset client contact to report by job report control ids.
        /// </summary>
        /// <param name="queryModel">An instance of QuerySO containing query parameters.</param>
        /// <param name="currentReturnData">Dictionary containing previously processed query return data.</param>
        /// <returns>List of AssetClientContactToReportSO objects.</returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // Every early exit returns this empty list rather than null.
            List<AssetClientContactToReportSO> results = new List<AssetClientContactToReportSO>();

            var belongsToParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.PROPERTY);
            // The BelongsTo value is passed to the search as raw text, so only a missing or empty
            // value is rejected here.
            if (belongsToParam == null || string.IsNullOrEmpty(belongsToParam.Value))
                return results;

            var recordIDsParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.VALUE);
            if (recordIDsParam == null)
                return results;

            // Record IDs are kept as strings and forwarded unchanged.
            if (!QueryProcessorHelper.GetParamValues(recordIDsParam, currentReturnData, out List<string> recordIDParamList))
                return results;

            // An empty ID list ends the query before any service call.
            if (recordIDParamList == null || recordIDParamList.Count < 1)
                return results;

            // The keys BelongsTo and RecordIDs form the request the named search reads, so
            // renaming either changes what it receives.
            string json = JsonConvert.SerializeObject(new Dictionary<string, object>
            {
                { "BelongsTo", belongsToParam.Value },
                { "RecordIDs", recordIDParamList ?? new List<string>() }
            }, Newtonsoft.Json.Formatting.Indented);

            // The named search returns JSON that is deserialized into the result list, replacing
            // the empty list built above.
            results = JsonConvert.DeserializeObject<List<AssetClientContactToReportSO>>(new CommonService().GenericSearchByJsonWithoutCompression("AssetClientContactToReport.GetAssetClientContactToReportByBelongsToAndRecordIDs", json));
            return results;
        }
    }
}
