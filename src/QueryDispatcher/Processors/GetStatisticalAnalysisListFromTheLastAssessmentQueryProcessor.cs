/*
 * Picks the statistical analysis records linked to the latest flagged chart data point that has an
 * assessment report document. It reads four prior query results by parameter name: chart data
 * points, a JSON string of report links, chart data, and statistical analyses. If any of them is
 * missing or of another type, the result is an empty list. It walks the points from the highest
 * Sequence down and takes the first flagged one whose link parses to a document ID. It then
 * searches the SQC groups for that document, and for each chart data maps the matching
 * "StatisticalAnalysis" group's RecordID to an analysis.
 */
using BraveNor.LIMS.ServiceObjects;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Models;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Handles data retrieval for a GetStatisticalAnalysisListFromTheLastAssessment Search
    /// </summary>
    public class GetStatisticalAnalysisListFromTheLastAssessmentQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetStatisticalAnalysisListFromTheLastAssessment;

        /// <summary>
        /// Called to perform the GetStatisticalAnalysisListFromTheLastAssessment query operation
        /// </summary>
        /// <param name="queryModel">Query model that holds the query information</param>
        /// <param name="currentReturnData">List of return data from the prior queries</param>
        /// <returns>List of StatisticalAnalysisSO linked to the last assessment</returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var output = new List<StatisticalAnalysisSO>();

            QueryParamSO lastAssessmentOutput = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.LastAssessment);
            // Each dependency is found through its DependentReturnName key; a missing key, a null
            // Data or a different runtime type ends the query with the empty list rather than an
            // exception.
            if (lastAssessmentOutput == null || !currentReturnData.TryGetValue(lastAssessmentOutput.DependentReturnName, out var lastAssessmentOutputReturn) || !(lastAssessmentOutputReturn?.Data is List<ChartDataPointSO> chartDataPoints))
                return output;

            QueryParamSO weeklyAssessmentReportOutput = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.WeeklyAssessmentReport);
            // The report links arrive as raw JSON text and are parsed further down.
            if (weeklyAssessmentReportOutput == null || !currentReturnData.TryGetValue(weeklyAssessmentReportOutput.DependentReturnName, out var weeklyAssessmentReportReturn) || !(weeklyAssessmentReportReturn?.Data is string resultLinks))
                return output;

            QueryParamSO chartDataOutput = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ChartData);
            if (chartDataOutput == null || !currentReturnData.TryGetValue(chartDataOutput.DependentReturnName, out var chartDataReturn) || !(chartDataReturn?.Data is List<ChartDataSO> chartDataList))
                return output;

            QueryParamSO statisticalAnalysisOutput = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.StatisticalAnalysis);
            if (statisticalAnalysisOutput == null || !currentReturnData.TryGetValue(statisticalAnalysisOutput.DependentReturnName, out var statisticalAnalysisReturn) || !(statisticalAnalysisReturn?.Data is List<StatisticalAnalysisSO> statisticalAnalysisList))
                return output;

            var linkAssessmentReportsJson = new List<GetLinkAssessmentReportsResultModel>();
            try
            {
                // A null result, such as from the JSON literal null, becomes an empty list;
                // malformed JSON is caught and returns the empty output.
                linkAssessmentReportsJson = JsonConvert.DeserializeObject<List<GetLinkAssessmentReportsResultModel>>(resultLinks) ?? new List<GetLinkAssessmentReportsResultModel>();
            }
            catch (Exception)
            {
                return output;
            }

            int? documentID = null;
            // Descending order makes the first hit the latest point: with Sequences 3, 2 and 1,
            // where only 2 and 1 are flagged and linked, point 2's document is used.
            foreach (var chartDataPoint in chartDataPoints.OrderByDescending(x => x.Sequence))
            {
                // A point qualifies only if Flags has bit value 1 or bit value 8 set.
                if ((chartDataPoint.Flags & 1) == 1 || (chartDataPoint.Flags & 8) == 8)
                {
                    // Link IDs are strings, so the numeric ID is compared through ToString; a link
                    // with a null ChartDataPointID never matches.
                    var res = linkAssessmentReportsJson.FirstOrDefault(x => x.ChartDataPointID?.Equals(chartDataPoint.ChartDataPointID.ToString()) == true);
                    if (res != null)
                    {
                        // A non-numeric DocumentID does not end the loop; the search goes on with
                        // older points.
                        if (int.TryParse(res?.DocumentID, out int parsedValue))
                        {
                            documentID = parsedValue;
                            break;
                        }
                    }
                }
            }

            if (documentID.HasValue)
            {
                // The document ID is written unquoted, as a JSON number, into the search criteria.
                var response = new CommonService().GenericSearchByJsonWithoutCompression("SQCGroup.SearchSQCGroupByDocumentIDByJson", $"{{ \"DocumentID\": {documentID} }}");

                var sqcGroups = JsonConvert.DeserializeObject<List<TempSQCGroupSO>>(response);

                foreach (var chartDataSo in chartDataList)
                {
                    // When several groups share a ChartDataID, the last one in the response wins.
                    var sqcGroup = sqcGroups.LastOrDefault(x => x.ChartDataID == chartDataSo.ChartDataID);
                    // BelongsTo is compared ignoring case.
                    if (sqcGroup != null && "StatisticalAnalysis".Equals(sqcGroup.BelongsTo, StringComparison.OrdinalIgnoreCase))
                    {
                        long statisticalAnalysisId;
                        if (long.TryParse(sqcGroup.RecordID, out statisticalAnalysisId))
                        {
                            // Two chart data entries that map to the same RecordID add the same
                            // analysis twice.
                            var list = statisticalAnalysisList.FirstOrDefault(x => x.StatisticalAnalysisID == statisticalAnalysisId);
                            if (list != null)
                            {
                                output.Add(list);
                            }
                        }
                    }
                }
            }

            // Empty when no qualifying point had a parsable document ID.
            return output;
        }
    }
}
