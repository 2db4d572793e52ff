/*
 * Searches prep-admin records for one or more location IDs. It builds a positional
 * WCFSearchParameter and passes it to CommonService.PrepAdminSearch, returning an empty list when
 * the LocationIDs parameter is missing or empty.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Models;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetPrepAdminByMultipleLocationIDsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetPrepAdminByMultipleLocationIDs;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            List<PrepAdminSO> prepAdmins = new List<PrepAdminSO>();

            //Get Location IDs
            QueryParamSO locationIDsParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.LocationIDs);
            if (locationIDsParameter == null || string.IsNullOrEmpty(locationIDsParameter.Value))
            {
                return prepAdmins;
            }

            // The raw value is the fallback, used when GetParamValues cannot resolve a list of
            // ints.
            string locationIDs = locationIDsParameter.Value;
  
            List<int> locationIDsList;
            if (QueryProcessorHelper.GetParamValues(locationIDsParameter, currentReturnData, out locationIDsList))
            {
                // When the IDs resolve to [3, 7], the text sent is "3,7", which replaces the raw
                // parameter value.
                locationIDs = string.Join(",", locationIDsList);
            }

            // The search arguments are positional: four null ints, the location IDs in the third
            // string slot, and true as the first object.
            WCFSearchParameter wcfSearchParam = new WCFSearchParameter()
            {
                SearchInts = new int?[4],
                SearchStrings = new string[] { null, null, locationIDs },
                SearchObjects = new object[] { true }
            };

            CommonService commonService = new CommonService();
            prepAdmins = commonService.PrepAdminSearch(wcfSearchParam);

            return prepAdmins;
        }
    }
}
