/*
 * Answers GetNameValueSetDetailsByNameValueSetTypeID. The set ID is read from the SearchWCFModel
 * parameter and converted to an int by QueryProcessorHelper.GetParamValue. An optional LanguageID
 * parameter is resolved the same way. Both values go to
 * NameValueSetService.GetAllNameValueSetDetailByNameValueType. The set ID is required, while the
 * language is passed as null when it is absent or unresolved.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.BusinessLogic.SQLServer;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.WCFUtilities.Query;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors {
    /// <summary>
    ///     Gets NameValueSetDetailSO list based on NameValueSetID
    /// </summary>
    public class
        GetNameValueSetDetailsByNameValueSetTypeIDQueryProcessor : IQueryProcessor {
        public QueryMethodEnum QueryMethod =>
            QueryMethodEnum.GetNameValueSetDetailsByNameValueSetTypeID;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData) {
            var result = new List<NameValueSetDetailSO>();

            var nameValueSetIDQueryParam =
                queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.SearchWCFModel);

            if (nameValueSetIDQueryParam == null) {
                return result;
            }

            bool isGetDataNotSync =
                QueryProcessorHelper.GetParamValue(nameValueSetIDQueryParam, currentReturnData,
                    out int nameValueSetID);

            if (!isGetDataNotSync) {
                return result;
            }

            var languageIDQueryParam =
                queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.LanguageID);

            // languageID stays null unless the LanguageID parameter exists and the helper resolves
            // it. The && short-circuits, so the helper is not called when the parameter is
            // missing, and tryLanguageID keeps its unused 0.
            int? languageID = null;
            int tryLanguageID = 0;
            bool isGetLanguageIDNotSync = languageIDQueryParam != null &&
                QueryProcessorHelper.GetParamValue(languageIDQueryParam, currentReturnData,
                    out tryLanguageID);

            // Only a successful resolution copies the value, so a failed lookup reaches the
            // service as null rather than as 0.
            if (isGetLanguageIDNotSync) {
                languageID = tryLanguageID;
            }

            result =
                new NameValueSetService().GetAllNameValueSetDetailByNameValueType(nameValueSetID, languageID);

            return result;
        }
    }
}
