/*
 * Answers the GetAllJobType query method by returning the unfiltered result of a new JobService's
 * GetAllJobType call; the query parameters and the current return data are ignored.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllJobTypeQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllJobType;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            return new JobService().GetAllJobType();
        }

        #region no implement

        #endregion
    }
}
