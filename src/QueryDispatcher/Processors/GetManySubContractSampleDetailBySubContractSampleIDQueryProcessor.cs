using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using System.Data;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Handles data retrieval for a GetManySubContractSampleDetailBySubContractSampleID query
    /// </summary>
    public class GetManySubContractSampleDetailBySubContractSampleIDQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetManySubContractSampleDetailBySubContractSampleID;

        /// <summary>
        /// Called to perform the GetManySubContractSampleDetailBySubContractSampleID query operation
        /// </summary>
        /// <param name="queryModel">Query model that holds the query information</param>
        /// <param name="currentReturnData">List of return data from the prior queries</param>
        /// <returns>List of SubContractSampleDetailSO for the flagged samples</returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // Returned empty when the sample result is missing or of the wrong type, and when no
            // sample carries the flag.
            var output = new List<SubContractSampleDetailSO>();
                                                                        
            QueryParamSO sampleParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.Sample);
            if (sampleParam == null || !currentReturnData.TryGetValue(sampleParam.DependentReturnName, out QueryReturnData sampleReturn) || !(sampleReturn?.Data is List<SampleSO> sample))
                return output;

            // Only samples with this flag bit set are looked up; IDs are passed on as strings.
            var sampleIDs = sample.Where(s => (s.Flags & 134217728) == 134217728).Select(s => s.SampleID.ToString()).ToList();
            // Skips the service call entirely when no sample carries the flag.
            if (sampleIDs.Count > 0)
            {
                output = new SubContractSampleDetailService().GetManySubContractSampleDetailBySubContractSampleID(sampleIDs, null);
            }

            return output;
        }
    }
}
