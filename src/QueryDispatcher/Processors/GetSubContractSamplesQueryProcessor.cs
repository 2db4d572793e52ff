/*
 * Collects the sample records behind subcontract sample details, using two prior results: the
 * detail list and the subcontract list. Every SubContractSampleID and SourceSampleID is gathered
 * into one list and fetched with a single call. Then, for each subcontract, the details with its
 * SubContractID are matched. For "Internal" subcontracts the returned sample is the subcontract
 * sample; otherwise it is the source sample. Each matched detail is also updated in place with its
 * OriginalSample and, when internal, its SubContractSample.
 */
using BraveNor.LIMS.ServiceObjects;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Handles data retrieval for a GetSubContractSamples query
    /// </summary>
    public class GetSubContractSamplesQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetSubContractSamples;

        /// <summary>
        /// Called to perform the GetSubContractSamples query operation
        /// </summary>
        /// <param name="queryModel">Query model that holds the query information</param>
        /// <param name="currentReturnData">List of return data from the prior queries</param>
        /// <returns>List of SampleSO linked to the sub contracts</returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            List<SampleSO> samples = new List<SampleSO>();

            QueryParamSO originalSubSampleIDParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.OriginalSubSampleID);
            if (originalSubSampleIDParam == null || !currentReturnData.TryGetValue(originalSubSampleIDParam.DependentReturnName, out var originalSubSampleIDReturn) || !(originalSubSampleIDReturn?.Data is List<SubContractSampleDetailSO> originalSubSampleID))
                return samples;

            var departmentIDParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.DepartmentID);
            if (departmentIDParam == null || !currentReturnData.TryGetValue(departmentIDParam.DependentReturnName, out var departmentIDReturn) || !(departmentIDReturn?.Data is List<SubContractSO> departmentID))
                return samples;

            // Null IDs are dropped, but duplicates across the two lists are kept.
            var intSubContractSampleIDs = originalSubSampleID.Where(s => s.SubContractSampleID.HasValue).Select(s => s.SubContractSampleID.Value).ToList();
            var extSubContractSampleIDs = originalSubSampleID.Where(s => s.SourceSampleID.HasValue).Select(s => s.SourceSampleID.Value).ToList();

            var subContractSampleIDs = new List<long>();
            subContractSampleIDs.AddRange(intSubContractSampleIDs);
            subContractSampleIDs.AddRange(extSubContractSampleIDs);

            // One fetch covers both kinds of ID, so the lookups below search this single list.
            var allSamples = new SampleService().GetManySamples(subContractSampleIDs);
            foreach (var subContract in departmentID)
            {
                // The match is exact and case-sensitive; any other Type, including null, is
                // handled as external.
                bool isInternalSubContract = subContract.Type == "Internal";
                foreach (var subContractSampleDetail in originalSubSampleID.Where(s => s.SubContractID == subContract.SubContractID))
                {
                    // With a null fetch result the ?. yields null and nothing is added.
                    var matchedSample = allSamples?.Find(s => s.SampleID == (isInternalSubContract ? subContractSampleDetail.SubContractSampleID : subContractSampleDetail.SourceSampleID));

                    // A sample already in the list is skipped, so details that point to the same
                    // sample object add it only once.
                    if (matchedSample != null && !samples.Contains(matchedSample))
                        samples.Add(matchedSample);

                    if (isInternalSubContract)
                        subContractSampleDetail.SubContractSample = allSamples?.Find(s => s.SampleID == subContractSampleDetail.SubContractSampleID);

                    // Set for internal and external details alike; it stays null if the source
                    // sample was not fetched.
                    subContractSampleDetail.OriginalSample = allSamples?.Find(s => s.SampleID == subContractSampleDetail.SourceSampleID);
                }
            }

            // Order follows the subcontract list, then the detail order within each subcontract.
            return samples;
        }
    }
}
