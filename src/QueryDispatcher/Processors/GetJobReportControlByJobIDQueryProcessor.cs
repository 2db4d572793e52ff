using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.Internals;
using System.Linq;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Processes queries of type QueryMethodEnum.GetJobReportControlByJobID.
    /// </summary>
    public class GetJobReportControlByJobIDQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// QueryMethod supported by this query processor.
        /// </summary>
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetJobReportControlByJobID;

        /// <summary>
        /// Processes the query for fetching reporting job report control by job id.
        /// </summary>
        /// <param name="queryModel">An instance of QuerySO containing query parameters.</param>
        /// <param name="currentReturnData">Dictionary containing previously processed query return data.</param>
        /// <returns>The job report control data for the job.</returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // This empty list is returned only on the early exits; a successful call returns the
            // service's job report control result instead.
            var results = new List<EmailTemplateSO>();

            var jobParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.JOBID);
            if (jobParam == null || string.IsNullOrEmpty(jobParam.Value))
                return results;

            // The job ID may refer to earlier return data, so it is resolved through the helper
            // and must fit a long.
            if (!QueryProcessorHelper.GetParamValue(jobParam, currentReturnData, out long jobID))
                return results;

            // No second argument is supplied, so the lookup is driven by the job ID alone.
            return new JobReportControlService().GetJobReportControlByJobID(jobID, null);
        }
    }
}
