using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Returns the subcontract sample details whose source sample is one of the given samples.
    /// </summary>
    public class GetManySubContractSampleDetailBySourceSampleIDQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetManySubContractSampleDetailBySourceSampleID;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<SubContractSampleDetailSO>();

            var sampleIDsParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.SampleIDs);
            // Sample IDs come as a JSON array or from an earlier result; they are passed on as strings.
            if (sampleIDsParam == null || !QueryProcessorHelper.GetParamValues(sampleIDsParam, currentReturnData, out List<long> sampleIDs)
                || sampleIDs == null || sampleIDs.Count < 1)
            {
                return result;
            }

            return new SubContractSampleDetailService().GetManySubContractSampleDetailBySourceSampleID(sampleIDs.Select(x => x.ToString()).ToList());
        }
    }
}
