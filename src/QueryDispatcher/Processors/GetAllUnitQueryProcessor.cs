/*
 * Answers the GetAllUnit query method by returning the unfiltered result of a new CommonService's
 * GetAllUnits call; the query parameters and the current return data are ignored.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllUnitQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllUnit;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            return new CommonService().GetAllUnits();
        }

        #region no implement

        #endregion
    }
}
