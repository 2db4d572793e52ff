using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Returns the tests of one job, identified by JobID.
    /// </summary>
    public class GetTestsByJobIDQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetTestsByJobID;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var jobIDParam = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.JobID == x.Name);
            // A missing or unparsable job ID gives null, as GetSamplesByJobID does.
            if (jobIDParam == null || !long.TryParse(jobIDParam.Value, out long jobID))
            {
                return null;
            }

            return new TestService().GetTestByJobID(jobID);
        }
    }
}
