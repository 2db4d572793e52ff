/*
 * Answers the GetAllSampleCategory query method by returning the unfiltered result of a new
 * SampleCategoryService's GetAllSampleCategorys call; the query parameters and the current return
 * data are not read.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllSampleCategoryQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllSampleCategory;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            return new SampleCategoryService().GetAllSampleCategorys();
        }

        #region no implement

        #endregion
    }
}
