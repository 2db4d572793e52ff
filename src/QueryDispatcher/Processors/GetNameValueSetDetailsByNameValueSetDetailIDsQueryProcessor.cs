/*
 * Answers the GetNameValueSetDetailsByNameValueSetDetailIDs query method. It reads the
 * CompositeNameID parameter and resolves it with QueryProcessorHelper.GetParamValues into a list
 * of string IDs, which can draw on currentReturnData. It then hands those IDs to
 * NameValueSetService. A missing parameter or a false result from the helper yields an empty list
 * rather than null.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.BusinessLogic.SQLServer;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.WCFUtilities.Query;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors {
    /// <summary>
    ///     Gets NameValueSetDetailSO list based on NameValueSetDetailID
    /// </summary>
    public class
        GetNameValueSetDetailsByNameValueSetDetailIDsQueryProcessor : IQueryProcessor {
        /// <summary>
        /// Identifies the query method this processor answers.
        /// </summary>
        public QueryMethodEnum QueryMethod =>
            QueryMethodEnum.GetNameValueSetDetailsByNameValueSetDetailIDs;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData) {
            var result = new List<NameValueSetDetailSO>();

            var nameValueSetDetailIDQueryParam =
                queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.CompositeNameID);

            // Without the parameter there is nothing to look up, so the empty list is returned
            // untouched.
            if (nameValueSetDetailIDQueryParam == null) {
                return result;
            }

            bool isGetDataNotSync =
                QueryProcessorHelper.GetParamValues(nameValueSetDetailIDQueryParam, currentReturnData,
                    out List<string> nameValueSetDetailIDs);

            // A false return from the helper means the IDs were not resolved, so the service is
            // not called and the empty list stands.
            if (!isGetDataNotSync) {
                return result;
            }


            result =
                new NameValueSetService().GetManyNameValueSetDetailByNameValueSetDetailIDs(nameValueSetDetailIDs);

            return result;
        }
    }
}
