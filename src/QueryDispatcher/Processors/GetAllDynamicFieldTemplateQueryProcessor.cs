/*
 * Answers the GetAllDynamicFieldTemplate query method by returning whatever a new
 * DynamicFieldTemplateService gives from GetAllDynamicFieldTemplate, with no filtering, and
 * without reading the query model or the current return data.
 */
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllDynamicFieldTemplateQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllDynamicFieldTemplate;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            return new DynamicFieldTemplateService().GetAllDynamicFieldTemplate();
        }

        #region no implement

        #endregion
    }
}
