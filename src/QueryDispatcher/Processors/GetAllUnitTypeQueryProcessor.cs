/*
 * Answers the GetAllUnitType query method by returning the unfiltered result of a new
 * UnitTypeService's GetAllUnitType call; the query parameters and the current return data are
 * ignored.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllUnitTypeQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllUnitType;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            return new UnitTypeService().GetAllUnitType();
        }

        #region no implement

        #endregion
    }
}
