/*
 * Answers the GetAllWorkType query method by returning the unfiltered result of a new
 * WorkTypeService's GetAllWorkType call; the query parameters and the current return data are
 * ignored.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllWorkTypeQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllWorkType;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            return new WorkTypeService().GetAllWorkType();
        }

        #region no implement

        #endregion
    }
}
