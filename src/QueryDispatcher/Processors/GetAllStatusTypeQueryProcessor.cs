/*
 * Answers the GetAllStatusType query method by returning the unfiltered result of a new
 * StatusService's GetAllStatusTypes call; the query parameters and the current return data are
 * ignored.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllStatusTypeQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllStatusType;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            return new StatusService().GetAllStatusTypes();
        }

        #region no implement

        #endregion
    }
}
