using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher
{
    /// <summary>Answers one kind of query; QueryDispatchManager registers one of each.</summary>
    public interface IQueryProcessor
    {
        QueryMethodEnum QueryMethod { get; }

        object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData);
    }
}
