/*
 * Answers the GetAllGrade query method by returning the unfiltered result of a new GradeService's
 * GetAllGrade call; neither the query parameters nor earlier return data affect it.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllGradeQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllGrade;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            return new GradeService().GetAllGrade();
        }

        #region no implement

        #endregion
    }
}
