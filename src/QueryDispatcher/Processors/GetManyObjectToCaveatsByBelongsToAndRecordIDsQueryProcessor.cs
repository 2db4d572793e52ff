/*
 * Fetches the caveat links for a given owner type and a set of record IDs. It needs
 * CaveatBelongsTo to be non-empty and KeyValue to resolve to at least one record ID, and returns
 * an empty list whenever either is missing. Only then does it call ObjectToCaveatService.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Models;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetManyObjectToCaveatsByBelongsToAndRecordIDsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetManyObjectToCaveatsByBelongsToAndRecordIDs;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            List<ObjectToCaveatSO> objectToCaveats = new List<ObjectToCaveatSO>();

            //Get Belongs To
            QueryParamSO belongsToParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.CaveatBelongsTo);
            if (belongsToParameter == null || string.IsNullOrEmpty(belongsToParameter.Value))
            {
                return objectToCaveats;
            }

            //Get RecordIDs            
            QueryParamSO keyValueParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.KeyValue);
            if (keyValueParameter == null)
            {
                return objectToCaveats;
            }

            List<string> recordIDs = new List<string>();
            // The record IDs are kept as strings. GetParamValues may read them from an earlier
            // query's output named by the parameter.
            if (!QueryProcessorHelper.GetParamValues(keyValueParameter, currentReturnData, out recordIDs))
            {
                return objectToCaveats;
            }            

            // Stopping here means the service is never asked for an empty ID list.
            if (recordIDs == null || recordIDs.Count < 1)
            {
                return objectToCaveats;
            }

            ObjectToCaveatService objectToCaveatService = new ObjectToCaveatService();
            objectToCaveats = objectToCaveatService.GetManyObjectToCaveatsByBelongsToAndRecordIDs(belongsToParameter.Value, recordIDs);

            return objectToCaveats;
        }
    }
}
