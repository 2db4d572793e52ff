/*
 * Answers the GetAllSampleType query method by returning the unfiltered result of a new
 * SampleTypeService's GetAllSampleType call; the query parameters and the current return data are
 * ignored.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllSampleTypeQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllSampleType;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            return new SampleTypeService().GetAllSampleType();
        }

        #region no implement

        #endregion
    }
}
