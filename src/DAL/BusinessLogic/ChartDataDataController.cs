using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ChartDataDataController : DataController<ChartData>
    {
        /// <summary>SearchBigInts: ChartDataID, ChartSetID (SearchChartDataQueryProcessor gives the chart set).</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "ChartDataID", "ChartSetID" }; } }

        public List<ChartData> ProcessManyChartDataXML(List<ChartData> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }


        /// <summary>The chart data of a chart set, in sequence; a null active does not filter.</summary>
        public List<ChartData> GetChartDataByChartSetID(long chartSetID, bool? active, DbTransaction dbTransaction = null)
        {
            return Query("select * from chartdata where chartsetid = @chartSetID and (@active is null or active = @active) order by sequence, chartdataid",
                new { chartSetID, active }, dbTransaction);
        }
    }
}
