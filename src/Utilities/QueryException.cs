using System;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher
{
    /// <summary>A query of a bundle that failed; the bundle's other queries still run.</summary>
    public class QueryException : Exception
    {
        public QueryException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
