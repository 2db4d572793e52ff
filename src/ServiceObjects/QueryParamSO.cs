namespace BraveNor.LIMS.ServiceObjects
{
    /// <summary>
    /// A query parameter: its Value is JSON, or, when DependentReturnName names an earlier query's
    /// result, the name of the property of that result to read.
    /// </summary>
    public class QueryParamSO
    {
        public QueryParamEnum Name { get; set; }
        public string Value { get; set; }
        public string DependentReturnName { get; set; }
    }
}
