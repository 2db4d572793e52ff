/*
 * Returns MMT sample records for the raw SIDs parameter string, which is passed whole to
 * SampleMMTService without splitting or parsing.
 */
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetManySampleMMTBySampleIdsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod { get { return QueryMethodEnum.GetManySampleMMTBySampleIds; } }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var sIDParm = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.SIDs == x.Name);
            var sIDToSearch = sIDParm != null ? sIDParm.Value : null;
            // Null and empty both end the query with an empty list, so the service is never called
            // without IDs.
            if (string.IsNullOrEmpty(sIDToSearch))
            {
                return new List<SampleMMTSO>();
            }

            return new SampleMMTService().GetManySampleMMTBySampleIDs(sIDToSearch);
        }
    }
}
