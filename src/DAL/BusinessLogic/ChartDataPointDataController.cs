using Newtonsoft.Json.Linq;
using System.Linq;
using System.Collections.Generic;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.DAL.BusinessLogic
{
    public class ChartDataPointDataController : DataController<ChartDataPoint>
    {
        public List<ChartDataPoint> ProcessManyChartDataPointXML(List<ChartDataPoint> items, DbTransaction dbTransaction = null)
        {
            return ProcessManyXML(items, dbTransaction);
        }


        /// <summary>The data points of a chart set and/or a chart data; a null id does not filter.</summary>
        public List<ChartDataPoint> SearchByChartSetID(long? chartSetID, long? chartDataID, DbTransaction dbTransaction = null)
        {
            return Query("select * from chartdatapoint where (@chartSetID is null or chartsetid = @chartSetID) and (@chartDataID is null or chartdataid = @chartDataID) order by chartdataid, sequence, chartdatapointid",
                new { chartSetID, chartDataID }, dbTransaction);
        }

        /// <summary>
        /// The data points whose ids the JSON lists: an array of ids, or an object whose first array
        /// property holds them (e.g. {"ChartDataPointIDs": [1, 2]}).
        /// </summary>
        public List<ChartDataPoint> GetByChartDataPointIDs(string chartDataPointIDsInJson, DbTransaction dbTransaction = null)
        {
            JToken json = string.IsNullOrWhiteSpace(chartDataPointIDsInJson) ? new JArray() : JToken.Parse(chartDataPointIDsInJson);
            JArray ids = json as JArray ?? json.Children<JProperty>().Select(p => p.Value).OfType<JArray>().FirstOrDefault() ?? new JArray();
            return GetMany(ids.Select(i => i.Value<long>()).ToList(), dbTransaction);
        }
    }
}
