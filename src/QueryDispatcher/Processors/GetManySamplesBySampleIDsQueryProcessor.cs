/*
 * Loads full sample records for a list of sample IDs read through
 * QueryProcessorHelper.GetParamValues, so the IDs may come from an earlier query's output in
 * currentReturnData.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetManySamplesBySampleIDsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod { get { return QueryMethodEnum.GetManySamplesBySampleIDs; } }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var sampleList = new List<SampleSO>();
            var sampleIDParam = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.SampleIDs == x.Name);
            if (sampleIDParam == null)
                return sampleList;
            List<long> ids;
            // A missing parameter, values that cannot be read as longs, or an empty ID list each
            // return an empty list without calling SampleService.
            if (!QueryProcessorHelper.GetParamValues<long>(sampleIDParam, currentReturnData, out ids))
                return sampleList;
            if (ids.Count < 1)
                return sampleList;
            return new SampleService().GetManySamples(ids);
        }
    }
}
