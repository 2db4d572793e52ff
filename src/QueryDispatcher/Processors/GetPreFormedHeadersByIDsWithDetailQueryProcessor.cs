/*
 * Answers GetPreFormedHeadersByIDsWithDetail. It resolves the IDs parameter into ints and keeps
 * only the positive ones. It then asks PreFormedHeaderService for those headers with their details
 * included. When no usable ID remains, the service is not called and an empty list is returned.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.BusinessLogic.SQLServer;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.WCFUtilities.Query;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors {
    /// <summary>
    ///     Gets PreFormedHeaderSO list based on IDs
    /// </summary>
    public class
        GetPreFormedHeadersByIDsWithDetailQueryProcessor : IQueryProcessor {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetPreFormedHeadersByIDsWithDetail;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData) {
            var result = new List<PreFormedHeaderSO>();
            var idsQueryParam =
                queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.IDs);

            if (idsQueryParam == null) {
                return result;
            }

            bool isGetDataNotSync =
                QueryProcessorHelper.GetParamValues(idsQueryParam, currentReturnData,
                    out List<int> ids);

            if (!isGetDataNotSync) {
                return result;
            }

            // Non-positive IDs are dropped before the call, and duplicates are kept; for example
            // [0, 5, -1, 5] becomes [5, 5].
            ids = ids.Where(x => x > 0).ToList();

            // If filtering left nothing, as with input [0], the empty result stands and the
            // service is skipped.
            if (ids.Count > 0) {
                result = new PreFormedHeaderService().GetManyPreFormedHeaderByIDIncludedDetail(ids.ToList());
            }

            return result;
        }
    }
}
