/*
 * Looks up one job by the numeric job-ID parameter and returns whatever the job service gives back
 * for that ID.
 */
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetJobByIDQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetJobByID;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var jobIDSO = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ParamJobId);
            // A missing parameter, or a value that does not parse as a long such as "12a", makes
            // the query return null instead of throwing.
            if (jobIDSO == null || !long.TryParse(jobIDSO.Value, out var jobID))
            {
                return null;
            }
            return new JobService().GetJobByID(jobID, null);
        }
    }
}
