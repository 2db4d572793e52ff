/*
 * Answers GetPreFormedHeaderDetailsByPreFormedHeaderIDs. It resolves the IDs parameter to a list
 * of ints with QueryProcessorHelper.GetParamValues and passes that list to
 * PreFormedHeaderDetailService. A missing parameter or a failed resolution returns an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.BusinessLogic.SQLServer;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.WCFUtilities.Query;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors {
    public class
        GetPreFormedHeaderDetailsByPreFormedHeaderIDsQueryProcessor : IQueryProcessor {
        public QueryMethodEnum QueryMethod =>
            QueryMethodEnum.GetPreFormedHeaderDetailsByPreFormedHeaderIDs;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData) {
            var result = new List<PreFormedHeaderDetailSO>();

            var preFormedHeaderIDsQueryParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.IDs);

            if (preFormedHeaderIDsQueryParam == null) {
                return result;
            }

            // The helper's result is negated, so isGetOnSyncParam is true when resolution failed
            // and the early return below fires. The IDs are passed on as resolved, with no
            // filtering of zeros or duplicates.
            var isGetOnSyncParam =
                !QueryProcessorHelper.GetParamValues(preFormedHeaderIDsQueryParam, currentReturnData, out List<int> preFormedHeaderIDs);

            if (isGetOnSyncParam) {
                return result;
            }

            result =
                new PreFormedHeaderDetailService().GetPreFormedHeaderDetailsByPreformedHeaderIDs(preFormedHeaderIDs);

            return result;
        }
    }
}
