namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher
{
    /// <summary>The result of one query of a bundle: its data, or the exception that it raised.</summary>
    public class QueryReturnData
    {
        public object Data { get; set; }
        public QueryException Exception { get; set; }
    }
}
