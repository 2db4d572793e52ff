/*
 * Records a login by building an exec statement for dbo.InsertLoginHistory and running it through
 * CommonService.GenericSearchILSQL. The location ID, location list, user ID, computer name and
 * local date are each checked in turn, and any missing one returns null before the statement runs.
 * The location list comes from an earlier query's result, so that result must already be present
 * in currentReturnData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class InsertLoginHistoryQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// Defines the query method, the overall query engine translates the query by this field to the associated processor
        /// </summary>
        public QueryMethodEnum QueryMethod => QueryMethodEnum.InsertLoginHistory;

        /// <summary>
        /// insert login history
        /// </summary>
        /// <param name="queryModel"></param>
        /// <param name="currentReturnData"></param>
        /// <returns></returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            QueryParamSO locationIDParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.LocationID);

            int locationId;

            if (locationIDParam == null || !QueryProcessorHelper.GetParamValue(locationIDParam, currentReturnData, out locationId))
            {
                return null;
            }

            QueryParamSO locationListParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.LocationList);

            QueryReturnData queryReturnData;
            List<LocationSO> locationList;

            // The list is found under the parameter's DependentReturnName among the earlier
            // results, and its Data must be a List<LocationSO>; any other type returns null.
            if (locationListParam == null || !currentReturnData.TryGetValue(locationListParam.DependentReturnName, out queryReturnData) || (locationList = (queryReturnData?.Data as List<LocationSO>)) == null)
            {
                return null;
            }

            QueryParamSO countIDParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.UsrID);
            if (countIDParam == null || string.IsNullOrEmpty(countIDParam.Value))
            {
                return null;
            }

            QueryParamSO computerNameParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ComputerName);
            if (computerNameParam == null || string.IsNullOrEmpty(computerNameParam.Value))
            {
                return null;
            }

            QueryParamSO localDateParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.LocalDate);
            if (localDateParam == null || string.IsNullOrEmpty(localDateParam.Value))
            {
                return null;
            }

            LocationSO userLocation = locationList.Find(l => l.LocationID == locationId);

            // The requested location is kept only if it appears in the list; for example, location
            // 12 missing from the list is logged as 99999.
            int realLocationId = 99999;

            if (userLocation != null)
            {
                realLocationId = userLocation.LocationID;
            }

            // Single quotes in each string value are doubled so the value stays inside its quoted
            // literal, and the date is passed as the text it arrived in.
            var query = $"exec dbo.InsertLoginHistory @UserName='{countIDParam.Value.Replace("'", "''")}', @LocationId={realLocationId}, @LoginDateTime='{localDateParam.Value.Replace("'", "''")}', @ComputerName='{computerNameParam.Value.Replace("'", "''")}'";

            var searchParameter = new WCFSearchParameter
            {
                SearchStrings = new[] { "ID" },
                SearchObjects = new object[] { string.Empty, string.Empty, query }
            };

            var commonService = new CommonService();

            // Only the first returned item is read: its first result is converted to a long and
            // returned. An empty result set falls through to null.
            foreach (ILSQLSO ilQueryVO in commonService.GenericSearchILSQL(searchParameter))
            {
                return Convert.ToInt64(ilQueryVO.Results[0]);
            }

            return null;
        }
    }
}
