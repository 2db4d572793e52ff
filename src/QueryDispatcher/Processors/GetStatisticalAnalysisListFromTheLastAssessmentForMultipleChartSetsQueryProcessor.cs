/*
 * For each chart set in the chart data, finds the document linked to its latest assessed point,
 * then maps that set's chart data through the document's SQC groups to analyses in the supplied
 * list. All four inputs come from earlier results; chart sets with no usable point or link add
 * nothing.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// GetStatisticalAnalysisListFromTheLastAssessment for several chart sets at once: each chart
    /// set's last assessed point gives its report document, whose SQC groups name the analyses of
    /// that set's chart data.
    /// </summary>
    public class GetStatisticalAnalysisListFromTheLastAssessmentForMultipleChartSetsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetStatisticalAnalysisListFromTheLastAssessmentForMultipleChartSets;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var output = new List<StatisticalAnalysisSO>();

            // Each input must be an earlier result of exactly this type, named by
            // DependentReturnName; if any is missing or of another type, an empty list comes back.
            if (!TryGetData(queryModel, QueryParamEnum.LastAssessment, currentReturnData, out List<ChartDataPointSO> chartDataPoints)
                || !TryGetData(queryModel, QueryParamEnum.WeeklyAssessmentReport, currentReturnData, out string resultLinks)
                || !TryGetData(queryModel, QueryParamEnum.ChartData, currentReturnData, out List<ChartDataSO> chartDataList)
                || !TryGetData(queryModel, QueryParamEnum.StatisticalAnalysis, currentReturnData, out List<StatisticalAnalysisSO> statisticalAnalysisList))
                return output;

            List<GetLinkAssessmentReportsResultModel> links;
            // Malformed link JSON yields an empty result rather than an exception; JSON null
            // becomes an empty link list.
            try
            {
                links = JsonConvert.DeserializeObject<List<GetLinkAssessmentReportsResultModel>>(resultLinks) ?? new List<GetLinkAssessmentReportsResultModel>();
            }
            catch (Exception)
            {
                return output;
            }

            var commonService = new CommonService();
            foreach (var chartSet in chartDataList.GroupBy(x => x.ChartSetID))
            {
                // As for one chart set: the latest point (highest Sequence) with flag 1 or 8 and a
                // link whose DocumentID parses as an int gives the document.
                int? documentID = null;
                // Newest first: with Sequences 7, 5 and 3, point 7 is tried first and the first
                // usable link ends the search.
                foreach (var point in chartDataPoints.Where(x => x.ChartSetID == chartSet.Key).OrderByDescending(x => x.Sequence))
                {
                    // Either bit may be set: Flags 9 passes, Flags 2 does not.
                    if ((point.Flags & 1) == 1 || (point.Flags & 8) == 8)
                    {
                        // Link IDs are strings, so the point's ID is compared as text; a link with
                        // a null ChartDataPointID never matches.
                        var link = links.FirstOrDefault(x => x.ChartDataPointID?.Equals(point.ChartDataPointID.ToString()) == true);
                        // A link with an unparsable DocumentID is passed over and older points are
                        // tried.
                        if (link != null && int.TryParse(link.DocumentID, out int parsedValue))
                        {
                            documentID = parsedValue;
                            break;
                        }
                    }
                }
                if (!documentID.HasValue)
                {
                    continue;
                }

                // One search per chart set with a document: documentID 42 sends { "DocumentID": 42
                // }. This response is parsed outside any try, so malformed JSON here propagates.
                var response = commonService.GenericSearchByJsonWithoutCompression("SQCGroup.SearchSQCGroupByDocumentIDByJson", $"{{ \"DocumentID\": {documentID} }}");
                var sqcGroups = JsonConvert.DeserializeObject<List<TempSQCGroupSO>>(response) ?? new List<TempSQCGroupSO>();

                foreach (var chartDataSo in chartSet)
                {
                    // If several groups share a ChartDataID, the last one in the response wins.
                    var sqcGroup = sqcGroups.LastOrDefault(x => x.ChartDataID == chartDataSo.ChartDataID);
                    if (sqcGroup != null && "StatisticalAnalysis".Equals(sqcGroup.BelongsTo, StringComparison.OrdinalIgnoreCase)
                        && long.TryParse(sqcGroup.RecordID, out long statisticalAnalysisId))
                    {
                        var analysis = statisticalAnalysisList.FirstOrDefault(x => x.StatisticalAnalysisID == statisticalAnalysisId);
                        if (analysis != null)
                        {
                            // The same analysis can be added once for each chart data that maps to
                            // it.
                            output.Add(analysis);
                        }
                    }
                }
            }

            return output;
        }

        private static bool TryGetData<T>(QuerySO queryModel, QueryParamEnum name, IDictionary<string, QueryReturnData> currentReturnData, out T data)
        {
            data = default(T);
            var param = queryModel.QueryParams.FirstOrDefault(x => x.Name == name);
            // The type test fails on null data and on any other type, such as an array where a
            // List is asked for; a literal param Value is never used.
            if (param == null || currentReturnData == null || string.IsNullOrEmpty(param.DependentReturnName)
                || !currentReturnData.TryGetValue(param.DependentReturnName, out var returnData) || !(returnData?.Data is T value))
                return false;
            data = value;
            return true;
        }
    }
}
