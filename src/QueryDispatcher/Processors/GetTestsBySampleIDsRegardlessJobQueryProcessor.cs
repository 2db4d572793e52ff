using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Returns the tests of the given samples, whichever job they belong to.
    /// </summary>
    public class GetTestsBySampleIDsRegardlessJobQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetTestsBySampleIDsRegardlessJob;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<TestSO>();

            var sampleIDsParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.SampleIDs);
            // The sample IDs come as a JSON array or from an earlier result; none gives an empty list.
            if (sampleIDsParam == null || !QueryProcessorHelper.GetParamValues(sampleIDsParam, currentReturnData, out List<long> sampleIDs)
                || sampleIDs == null || sampleIDs.Count < 1)
            {
                return result;
            }

            return new TestService().GetManyTestByJsonSampleIDs(JsonConvert.SerializeObject(sampleIDs), false);
        }
    }
}
