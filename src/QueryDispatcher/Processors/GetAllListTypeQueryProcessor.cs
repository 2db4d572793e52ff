/*
 * Answers the GetAllListType query method by returning the unfiltered result of a new
 * ListTypeService's GetAllListType call; the query parameters and the current return data are
 * ignored.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllListTypeQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllListType;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            return new ListTypeService().GetAllListType();
        }

        #region no implement

        #endregion
    }
}
