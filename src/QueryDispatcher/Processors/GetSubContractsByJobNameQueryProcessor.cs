using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Returns the subcontracts of a job, found by division, location and job name, with their
    /// SubContractSampleDetail children (as DataItemWrapperService loads them for a job).
    /// </summary>
    public class GetSubContractsByJobNameQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetSubContractsByJobName;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<SubContractSO>();

            var jobNameParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.VALUE);
            // The job name is required; division and location are optional filters.
            if (jobNameParam == null || string.IsNullOrEmpty(jobNameParam.Value))
            {
                return result;
            }

            int? divisionID = null, locationID = null;
            var divisionParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.DivisionID);
            if (divisionParam != null && int.TryParse(divisionParam.Value, out int division))
            {
                divisionID = division;
            }
            var locationParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.LocationID);
            if (locationParam != null && int.TryParse(locationParam.Value, out int location))
            {
                locationID = location;
            }

            // Same positions as DataItemWrapperService.GetSubContractsByJobName: the job name in
            // string slot 7 and the value 8 in int slot 12.
            return new SubContractService().SubContractSearch(new WCFSearchParameter
            {
                SearchInts = new int?[] { divisionID, locationID, null, null, null, null, null, null, null, null, null, null, 8 },
                SearchBigInts = new long?[] { null, null },
                SearchStrings = new string[] { null, null, null, null, null, null, null, jobNameParam.Value },
                SearchDates = new DateTime?[] { null, null, null, null, null },
                SearchObjects = new object[] { null }
            }, new List<string> { "SubContractSampleDetail" });
        }
    }
}
