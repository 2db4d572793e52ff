/*
 * Returns a job's OP sample records by taking the JobID parameter and passing the parsed long to
 * SampleOPService.
 */
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetManySampleOPByJobIDQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod { get { return QueryMethodEnum.GetManySampleOPByJobID; } }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var jobIDParam = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.JobID == x.Name);
            long jobID;
            // When the parameter is missing or its text is not a valid long, an empty list is
            // returned and no lookup runs.
            if (jobIDParam == null || !long.TryParse(jobIDParam.Value, out jobID))
            {
                return new List<SampleOPSO>();
            }

            return new SampleOPService().GetManySampleOPByJobID(jobID);
        }
    }
}
