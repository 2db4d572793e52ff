/*
 * Runs an inspection location search through InspectionLocationService with only an optional
 * Active filter, which travels as the single entry of SearchObjects inside a WCFSearchParameter.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class SearchInspectionLocationQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.SearchInspectionLocation; }
        }

        /// <summary>
        /// Searches the inspection locations.
        /// </summary>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            bool? active = null;
            QueryParamSO paramActive = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.Active == x.Name);
            bool boolActive;

            // Both checks must pass: an absent parameter, an empty value or text such as "1"
            // leaves active null instead of true or false.
            if (!string.IsNullOrEmpty(paramActive?.Value) && bool.TryParse(paramActive.Value, out boolActive))
            {
                active = boolActive;
            }
            // SearchInts and SearchStrings are sized 10 and 6 with every slot null, and
            // SearchObjects holds only active, which is null when no usable Active value was
            // given.
            var param = new WCFSearchParameter { SearchInts = new int?[10], SearchStrings = new string[6], SearchObjects = new object[] { active } };

            return new InspectionLocationService().InspectionLocationSearch(param);
        }

        #region "default"
        #endregion
    }
}
