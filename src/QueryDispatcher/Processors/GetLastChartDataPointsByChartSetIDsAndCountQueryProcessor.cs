/*
 * For the given chart sets, keeps up to Count of the latest data points in each ChartData, at or
 * below an optional sequence ceiling. A stored-procedure call, built as SQL text with the
 * chart-set IDs as a JSON argument, lists candidate points with their ChartData and sequence.
 * These are grouped and trimmed in memory, and the chosen point IDs go as a JSON array to the
 * chart-data-point service for the full records. Missing chart-set IDs or count give an empty
 * list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using Newtonsoft.Json;

using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetLastChartDataPointsByChartSetIDsAndCountQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetLastChartDataPointsByChartSetIDsAndCount;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<ChartDataPointSO>();
            #region Read param
            var chartSetIDParamSO = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ParamChartSetId);
            // Chart-set IDs are read through the helper as longs, with the earlier return data
            // also passed in; failure returns the empty list.
            if (chartSetIDParamSO == null || !QueryProcessorHelper.GetParamValues<long>(chartSetIDParamSO, currentReturnData, out var chartSetIDs))
            {
                return result;
            }

            // get count
            var countParamSO = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ParamCount);
            if (countParamSO == null || !int.TryParse(countParamSO.Value, out var count))
            {
                return result;
            }

            // get ChartDataPointSequence
            var fromChartDataPointSeq = int.MaxValue;
            // The ceiling defaults to int.MaxValue, so an absent or unparsable sequence parameter
            // keeps every sequence.
            var fromChartDataPointSeqParamSO = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ParamFromChartDataPointSequence);
            if (fromChartDataPointSeqParamSO != null && int.TryParse(fromChartDataPointSeqParamSO.Value, out var intValue))
            {
                fromChartDataPointSeq = intValue;
            }

            #endregion


            #region Search ChartDataPoints with above criteria

            //to look for latest ChartData of this ChartSets
            string queryString = JsonConvert.SerializeObject(new { ChartSetIDs = chartSetIDs }, Newtonsoft.Json.Formatting.Indented);
            // Single quotes in the JSON are doubled so that the whole JSON stays inside one T-SQL
            // string literal.
            string sql = $"EXEC [dbo].[GetChartDataPointsForPrintingQCByChartSetIDs] @queryString = '{queryString.Replace("'", "''")}'";

            // The loop below reads Results[0], [1] and [2] as these three columns, in this order.
            var searchP = new WCFSearchParameter()
            {
                SearchStrings = new string[] { "ChartDataPointID", "ChartDataID", "Sequence", },
                SearchObjects = new object[] { string.Empty, string.Empty, sql, },
            };

            var listILSQLSOs = new CommonService().GenericSearchILSQL(searchP, null);

            var listChartData = new List<TempChartDataPoint>();
            foreach (var ilSQLSO in listILSQLSOs)
            {
                var obj = new TempChartDataPoint();
                // A null column leaves ChartDataPointID at 0 and ChartDataID or Sequence as null.
                if (ilSQLSO.Results[0] != null)
                {
                    obj.ChartDataPointID = Convert.ToInt64(ilSQLSO.Results[0]);
                }
                if (ilSQLSO.Results[1] != null)
                {
                    obj.ChartDataID = Convert.ToInt64(ilSQLSO.Results[1]);
                }
                if (ilSQLSO.Results[2] != null)
                {
                    obj.Sequence = Convert.ToInt32(ilSQLSO.Results[2]);
                }
                listChartData.Add(obj);
            }


            var chartDataPointIDs = new List<long>();
            // Rows with a null Sequence fail the <= test and drop out. Example: count 2, ceiling
            // 5, and one ChartData with sequences 3, 5 and 7 keeps 5 and 3; a count of 0 or less
            // keeps nothing from any group.
            foreach (var grp in listChartData.Where(x => x.Sequence <= fromChartDataPointSeq).GroupBy(x => x.ChartDataID))
            {
                chartDataPointIDs.AddRange(grp.OrderByDescending(x => x.Sequence).Take(count).Select(x => x.ChartDataPointID));
            }

            var queryString2 = JsonConvert.SerializeObject(chartDataPointIDs);

            result = new ChartDataPointService().GetByChartDataPointIds(queryString2);
            #endregion
            return result;
        }

        /// <summary>
        /// Holds one row of the procedure's result before grouping; the nullable fields let null
        /// columns pass through.
        /// </summary>
        class TempChartDataPoint
        {
            public long ChartDataPointID { get; set; }
            public long? ChartDataID { get; set; }
            public int? Sequence { get; set; }
        }
    }
}
