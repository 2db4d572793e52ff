/*
 * Returns job field templates from JobFieldTemplateService, filtered in memory by an optional
 * Active parameter after the full set has been loaded.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class SearchJobFieldTemplateQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.SearchJobFieldTemplate; }
        }

        /// <summary>
        /// Gets the job field template.
        /// </summary>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {

            bool? active = null;
            QueryParamSO paramActive = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.Active == x.Name);
            bool boolActive;

            if (!string.IsNullOrEmpty(paramActive?.Value) && bool.TryParse(paramActive.Value, out boolActive))
            {
                active = boolActive;
            }

            // Only a parsed value filters: "false" keeps inactive templates and "true" active
            // ones, while an absent or unparseable value returns every template.
            if (active != null)
            {
                // Filtering runs after GetAllJobFieldTemplate, so all templates are still fetched
                // even when most are dropped here.
                return new JobFieldTemplateService().GetAllJobFieldTemplate().Where(x => x.Active == active).ToList();
            }

            return new JobFieldTemplateService().GetAllJobFieldTemplate();
        }

        #region "default"
        #endregion
    }
}
