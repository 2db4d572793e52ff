/*
 * Returns the MMT sample records of one job by parsing the JobID parameter as a long and passing
 * it to SampleMMTService.
 */
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetManySampleMMTByJobIDQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod { get { return QueryMethodEnum.GetManySampleMMTByJobID; } }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var jobIDParam = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.JobID == x.Name);
            long jobID;
            // A missing job ID, or one long.TryParse rejects, such as "abc" or a value above
            // long.MaxValue, gives an empty list.
            if (jobIDParam == null || !long.TryParse(jobIDParam.Value, out jobID))
            {
                return new List<JobMMTSO>();
            }

            return new SampleMMTService().GetManySampleMMTByJobID(jobID);
        }
    }
}
