/*
 * Returns job-client records for one belongs-to value and a set of record IDs, sending the IDs to
 * the job-client service as a single comma-joined string. Any missing or empty input returns an
 * empty list, and the service is not called.
 */
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;

using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetJobClientByBelongsToAndRecordIDQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetJobClientByBelongsToAndRecordID;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<JobClientSO>();
            var belongsToSO = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ParamBelongsTo);
            if (belongsToSO == null || string.IsNullOrEmpty(belongsToSO.Value))
            {
                return result;
            }

            var recordIDSO = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ParamRecordId);
            if (recordIDSO == null) { return result; }

            var recordIDs = new List<string>();
            // The helper also receives the earlier return data; a false result ends the query with
            // the empty list.
            if (!QueryProcessorHelper.GetParamValues(recordIDSO, currentReturnData, out recordIDs))
            {
                return result;
            }

            if (recordIDs == null || recordIDs.Count < 1)
            {
                return result;
            }

            // The IDs are joined without spaces, so ["4","9"] goes to the service as "4,9".
            result = new JobClientService().GetJobClientByBelongsToAndRecordID(belongsToSO.Value, string.Join(",", recordIDs));
            return result;
        }
    }
}
