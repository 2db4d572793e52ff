/*
 * Looks up sample-to-spec records for the ids in a query's DataItemIds parameter.
 * QueryProcessorHelper resolves the ids as longs, also receiving currentReturnData, and they are
 * passed as a list to SampleToSpecService.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetSampleToSpecsBySampleIDsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get
            {
                return QueryMethodEnum.GetSampleToSpecsBySampleIDs;
            }
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var returnList = new List<SampleToSpecSO>();

            var databIdsParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.DataItemIds);            

            // Without the parameter, an empty list is returned and the service is not called.
            if (databIdsParam == null)
            {
                return returnList;
            }

            List<long> dataIds = new List<long>();
            bool valuesExist = QueryProcessorHelper.GetParamValues(databIdsParam, currentReturnData, out dataIds); //handle dynamic input
            if (!valuesExist)
            {
                return returnList;
            }
            // The service's result is returned directly rather than returnList.
            return new SampleToSpecService().GetSampleToSpecsBySampleIDs(dataIds);

        }
    }
}
