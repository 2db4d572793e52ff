/*
 * Loads job storage regimes for a list of numeric IDs under a given search type: SearchType must
 * be non-empty and SearchObject must resolve through QueryProcessorHelper.GetParamValues to at
 * least one long, otherwise the empty list is returned.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetJobStorageRegimesByFieldQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetJobStorageRegimesByField; }
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // Starts as an empty list that every early exit returns; the bare block below only
            // limits the scope of its locals.
            IList<JobStorageRegimeSO> result = new List<JobStorageRegimeSO>();
            {
                var paramModelSearchType = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.SearchType == x.Name);
                if (paramModelSearchType == null || string.IsNullOrEmpty(paramModelSearchType.Value))
                {
                    return result;
                }

                var paramModelObjectValue = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.SearchObject == x.Name);
                if (paramModelObjectValue == null)
                {
                    return result;
                }

                var targetObjectValue = new List<long>();

                if (!QueryProcessorHelper.GetParamValues(paramModelObjectValue, currentReturnData, out targetObjectValue)) return result;

                if (targetObjectValue == null || targetObjectValue.Count < 1) return result;

                var storageService = new StorageService();
                // Each ID is turned into its string form, so 12 becomes "12"; the SearchType text
                // is passed through unchanged and the third argument is null.
                result = storageService.GetManyJobStorageRegimeByIDs(targetObjectValue.Select(x => x.ToString()).ToList(), paramModelSearchType.Value, null);
            }

            return result;
        }

        #region no implement

        #endregion

    }
}
