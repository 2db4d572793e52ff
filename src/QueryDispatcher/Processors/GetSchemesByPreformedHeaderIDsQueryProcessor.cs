/*
 * Answers GetSchemesByPreformedHeaderIDs. It resolves the IDs parameter to ints and reads an
 * optional Boolean parameter as a three-state flag. It then passes the de-duplicated IDs and the
 * flag to SchemeService.GetSchemeByPreformedHeaderIDs. If the IDs can't be resolved, it returns an
 * empty list.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.BusinessLogic.SQLServer;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.WCFUtilities.Query;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors {
    public class GetSchemesByPreformedHeaderIDsQueryProcessor : IQueryProcessor {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetSchemesByPreformedHeaderIDs;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData) {
            var result = new List<SchemeSO>();

            var preformedHeaderIdsQueryParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.IDs);

            if (preformedHeaderIdsQueryParam == null) {
                return result;
            }

            // Negating the helper's result makes isGetOnSyncParam true on failure, which triggers
            // the early return.
            var isGetOnSyncParam = !QueryProcessorHelper.GetParamValues(preformedHeaderIdsQueryParam, currentReturnData, out List<int> preformedHeaderIds);

            if (isGetOnSyncParam) {
                return result;
            }

            var executeOnSyncParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.Boolean);

            bool? executeOnSync = null;

            // If executeOnSyncParam is null, executeOnSync variable is null
            // which is desirable for some callers (Those can't handle a empty value )
            // Otherwise sets boolean value
            if (bool.TryParse(executeOnSyncParam?.Value, out bool executeOnSyncValue)) {
                // bool.TryParse accepts "true" or "False" in any case, but a value such as "1" or
                // "yes" fails and, like a missing parameter, leaves the flag null.
                executeOnSync = executeOnSyncValue;
            }

            // Distinct removes repeated IDs, so [4, 4, 9] is sent as [4, 9].
            result = new SchemeService().GetSchemeByPreformedHeaderIDs(preformedHeaderIds.Distinct().ToList(), executeOnSync);

            return result;
        }
    }
}
