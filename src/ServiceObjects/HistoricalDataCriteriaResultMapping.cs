namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>The historical data found for one key of GetMatchingHistoricalData.</summary>
    public class HistoricalDataCriteriaResultMapping
    {
        public string key { get; set; }
        public int UnitID { get; set; }
        public int NumberOfTrials { get; set; }
        public int? PreformedHeaderID { get; set; }
        public string PreformedHeaderName { get; set; }
    }
}
