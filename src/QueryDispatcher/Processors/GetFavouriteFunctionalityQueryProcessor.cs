/*
 * Builds a positional search request from the user ID and user role ID query parameters and passes
 * it to ObjectXMLService.ObjectXMLSearch, returning that search result. When either parameter is
 * missing or cannot be used, it returns an empty list rather than null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetFavouriteFunctionalityQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// Defines the query method, the overall query engine translates the query by this field to the associated processor
        /// </summary>
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetFavouriteFunctionality;

        /// <summary>
        /// get the favourite Functionality list
        /// </summary>
        /// <param name="queryModel"></param>
        /// <param name="currentReturnData"></param>
        /// <returns></returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // This list is returned as is on every early exit, so callers get an empty list
            // instead of null.
            var userToRoles = new List<ObjectXMLSO>();

            // get usrID
            QueryParamSO usrIDParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.UserID);
            if (usrIDParam == null || string.IsNullOrEmpty(usrIDParam.Value))
            {
                return userToRoles;
            }

            // get roleID
            QueryParamSO roleIDParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.UserRoleID);
            int roleID;
            // The role ID must parse as an int, so a value such as "abc" or an empty value ends
            // the query here.
            if (roleIDParam == null || !int.TryParse(roleIDParam.Value, out roleID))
            {
                return userToRoles;
            }

            WCFSearchParameter wcfSearchParameter;
            // The slots are positional: the role ID goes in the second int slot and the user ID in
            // the second string slot, and every other slot stays null.
            wcfSearchParameter = new WCFSearchParameter
            {
                SearchInts = new[] { (int?)null, roleID, (int?)null, (int?)null, (int?)null, (int?)null, (int?)null, (int?)null },
                SearchStrings = new[] { null, usrIDParam.Value, null, null },
                SearchDates = new DateTime?[4]
            };

            return new ObjectXMLService().ObjectXMLSearch(wcfSearchParameter);
        }
    }
}
