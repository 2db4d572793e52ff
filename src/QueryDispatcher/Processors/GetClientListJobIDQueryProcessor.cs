/*
 * Fetches clients by a JobBelongsTo value together with a set of record IDs, both read from query
 * parameters; the IDs go through QueryProcessorHelper.GetParamValues along with currentReturnData
 * before JobClientService is called. Any missing piece yields an empty list from this method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetClientListJobIDQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetClientListJobID;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<ClientSO>();

            var tempParamModelBelongsToValue = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.JobBelongsTo == x.Name);
            if (tempParamModelBelongsToValue == null || string.IsNullOrEmpty(tempParamModelBelongsToValue.Value))
            {
                return result;
            }

            var tempParamModelIDValue = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.JobRecordIDs == x.Name);
            if (tempParamModelIDValue == null)
            {
                return result;
            }

            var tempRecordID = new List<string>();

            // A false return from the helper, or a null or empty ID list on the next line, stops
            // here without calling the service.
            if (!QueryProcessorHelper.GetParamValues(tempParamModelIDValue, currentReturnData, out tempRecordID)) return result;

            if (tempRecordID == null || tempRecordID.Count < 1) return result;

            var clientService = new JobClientService();
            // The record IDs are sent as one comma-joined string, so ["3", "7"] becomes "3,7",
            // next to the JobBelongsTo text as given.
            result = clientService.GetClientListByBelongsToAndRecordID(tempParamModelBelongsToValue.Value, string.Join(",", tempRecordID));

            return result;

        }

        #region no implement

        #endregion
    }
}
