/*
 * Returns food sample records for the SIDs parameter string, which is passed whole and unchanged
 * to SampleFoodService.
 */
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetManySampleFoodBySampleIdsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod { get { return QueryMethodEnum.GetManySampleFoodBySampleIds; } }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var sIDParm = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.SIDs == x.Name);
            var sIDToSearch = sIDParm != null ? sIDParm.Value : null;
            // A missing parameter and an empty value both lead here, giving an empty list rather
            // than a service call.
            if (string.IsNullOrEmpty(sIDToSearch))
            {
                return new List<SampleFoodSO>();
            }

            return new SampleFoodService().GetManySampleFoodBySampleIDs(sIDToSearch);
        }
    }
}
