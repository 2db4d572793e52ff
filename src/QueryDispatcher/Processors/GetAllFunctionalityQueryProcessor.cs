/*
 * Answers the GetAllFunctionality query method with the result of a new
 * UserAuthenticationService's GetAllFunctionality call; the query model and current return data
 * are accepted only to fit IQueryProcessor and never read.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllFunctionalityQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllFunctionality;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            return new UserAuthenticationService().GetAllFunctionality();
        }

        #region no implement

        #endregion
    }
}
