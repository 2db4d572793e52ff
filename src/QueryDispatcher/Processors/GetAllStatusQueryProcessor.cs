/*
 * Answers the GetAllStatus query method by returning the unfiltered result of a new
 * StatusService's GetAllStatus call; the query parameters and the current return data are ignored.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllStatusQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllStatus;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            return new StatusService().GetAllStatus();
        }

        #region no implement

        #endregion
    }
}
