using System.Collections.Generic;

namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>A chart set's chart data, charts, statistical analyses and data points, fetched together.</summary>
    public class ChartSetWrapperSO
    {
        public List<ChartDataSO> ChartDataSOs { get; set; }
        public List<ChartSO> ChartSOs { get; set; }
        public List<StatisticalAnalysisSO> StatisticalAnalysisSOs { get; set; }
        public List<ChartDataPointSO> ChartDataPointSOs { get; set; }
    }
}
