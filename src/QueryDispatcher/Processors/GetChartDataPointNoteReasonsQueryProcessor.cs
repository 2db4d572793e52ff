using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Returns the notes (reasons) given on chart data points: the notes whose BelongsTo is
    /// "ChartDataPoint.{id}" for one of the point IDs, as notes are kept for jobs and samples.
    /// </summary>
    public class GetChartDataPointNoteReasonsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetChartDataPointNoteReasons;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<NoteSO>();

            var idsParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ChartDataPointIDs);
            // Point IDs come as a JSON array or from an earlier result; none gives an empty list.
            if (idsParam == null || !QueryProcessorHelper.GetParamValues(idsParam, currentReturnData, out List<long> chartDataPointIDs)
                || chartDataPointIDs == null || chartDataPointIDs.Count < 1)
            {
                return result;
            }

            return new NoteService().GetManyNotesByField(chartDataPointIDs.Select(x => $"ChartDataPoint.{x}").ToList(), "BelongsTo");
        }
    }
}
