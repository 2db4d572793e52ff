/*
 * Answers GetPreformaDetailSchemeElementsByPreformedHeaderIDs by passing the raw string value of
 * the CNId parameter straight to PreformaDetailSchemeElementService. The value is not resolved
 * through QueryProcessorHelper or currentReturnData, so the string is used exactly as it arrives.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.BusinessLogic.SQLServer;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.WCFUtilities.Query;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors {
    public class
        GetPreformaDetailSchemeElementsByPreformedHeaderIDsQueryProcessor : IQueryProcessor {
        public QueryMethodEnum QueryMethod =>
            QueryMethodEnum.GetPreformaDetailSchemeElementsByPreformedHeaderIDs;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData) {
            var result = new List<PreformaDetailSchemeElementSO>();

            var preformedHeaderIdsQueryParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.CNId);

            if (preformedHeaderIdsQueryParam == null) {
                return result;
            }

            // A null or empty string carries no IDs, so the service is skipped and an empty list
            // is returned.
            if (string.IsNullOrEmpty(preformedHeaderIdsQueryParam.Value)) {
                return result;
            }
            result = new PreformaDetailSchemeElementService().GetPreformaDetailSchemeElementsByPreformedHeaderIDs(
                preformedHeaderIdsQueryParam.Value);

            return result;
        }
    }
}
