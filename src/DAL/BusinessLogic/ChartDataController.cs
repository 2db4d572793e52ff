using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ChartDataController : DataController<Chart>
    {
        /// <summary>SearchBigInts: ChartID, ChartDataID, ChartSetID (SearchChartQueryProcessor gives the chart set).</summary>
        protected override string[] SearchBigIntColumns { get { return new[] { "ChartID", "ChartDataID", "ChartSetID" }; } }

        public List<Chart> ProcessManyChartXML(List<Chart> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }


        /// <summary>The charts of a chart set, in sequence; a null active does not filter.</summary>
        public List<Chart> SearchByChartSetID(long chartSetID, bool? active, DbTransaction dbTransaction = null)
        {
            return Query("select * from chart where chartsetid = @chartSetID and (@active is null or active = @active) order by sequence, chartid",
                new { chartSetID, active }, dbTransaction);
        }
    }
}
