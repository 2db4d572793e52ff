/*
 * Answers GetReportMasterListByClientIDs through the generic JSON search path. Client IDs are
 * resolved from the CompositeNameID parameter, wrapped in a dictionary and serialized to JSON. The
 * JSON is sent with a fixed composite type name to
 * CommonService.GenericSearchByJsonWithoutCompression. The JSON string that comes back is
 * deserialized into NameValueSetDetailSO items.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.BusinessLogic.SQLServer;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.WCFUtilities.Query;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors {
    /// <summary>
    ///     Gets report masters list by client IDs
    /// </summary>
    public class GetReportMasterListByClientIDsQueryProcessor : IQueryProcessor {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetReportMasterListByClientIDs;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData) {
            var result = new List<NameValueSetDetailSO>();
            var clientIDsQueryParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.CompositeNameID);

            if (clientIDsQueryParam == null) {
                return result;
            }

            bool isGetDataNotSync = QueryProcessorHelper.GetParamValues(clientIDsQueryParam, currentReturnData,
                    out List<string> clientIDs);

            if (!isGetDataNotSync) {
                return result;
            }
            // The key ClientIDs names the field in the serialized JSON. A null list is replaced
            // with an empty one, so the JSON holds [] rather than null.
            var param = new Dictionary<string, object>
            {
                {
                    "ClientIDs", clientIDs ?? (new List<string>())
                }
            };
            string wcfParameter =
                JsonConvert.SerializeObject(param, Formatting.Indented);
            
            // Passed alongside the JSON parameter to identify which generic search the service
            // runs.
            string commonQueryCompositeType = "NameValueSetDetail.GetReportMasterListByClientIDs";

            // If the service returns the JSON text null, DeserializeObject gives null, so result
            // can be null here even though it started as an empty list.
            result = JsonConvert.DeserializeObject<List<NameValueSetDetailSO>>(new CommonService()
                .GenericSearchByJsonWithoutCompression(commonQueryCompositeType, wcfParameter));

            return result;
        }
    }
}
