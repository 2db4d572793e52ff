/*
 * Answers SearchSpecWithSpecIDsAndExtendedItems. It resolves the SearchWCFModel parameter to spec
 * IDs and optionally resolves SelectExtendedItems to a list of strings. It then runs
 * SpecService.SpecSearch with a WCFSearchParameter that carries the IDs as one comma-joined
 * string. Empty or unresolved IDs return an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.BusinessLogic.SQLServer;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.WCFUtilities.Query;
using static BraveNor.LIMS.ServiceObjects.EnumCollection;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors {
    public class SearchSpecWithSpecIDsAndExtendedItemsQueryProcessor : IQueryProcessor {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.SearchSpecWithSpecIDsAndExtendedItems;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData) {
            var result = new List<SpecSO>();
            var searchWCFModelParam =
                queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.SearchWCFModel);

            if (string.IsNullOrEmpty(searchWCFModelParam?.Value)) {
                return result;
            }

            var isGetDataNotSync = QueryProcessorHelper.GetParamValues(searchWCFModelParam, currentReturnData,
                out List<int> ids);


            // The short-circuiting || means ids.Count is only read after the helper has succeeded.
            if (!isGetDataNotSync || ids.Count <= 0) {
                return result;
            }

            var selectItems = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.SelectExtendedItems);
            // Starting empty means SpecSearch gets an empty list rather than null when
            // SelectExtendedItems is absent. The helper's bool result below is ignored.
            var selectItemList = new List<string>();

            if (selectItems != null) {
                QueryProcessorHelper.GetParamValues(selectItems, currentReturnData, out selectItemList);
            }

            // Both arrays are created with every slot null, 15 ints and 12 strings. Only index 10
            // of SearchStrings is filled below.
            var wcfParam = new WCFSearchParameter
            {
                SearchInts =
                    new int?[15],
                SearchStrings =
                    new string[12]
            };
            // IDs [3, 8, 21] become the single string "3,8,21".
            wcfParam.SearchStrings[10] =
                string.Join(",", ids);

            result = new SpecService().SpecSearch(wcfParam, selectItemList);

            return result;
        }
    }
}
