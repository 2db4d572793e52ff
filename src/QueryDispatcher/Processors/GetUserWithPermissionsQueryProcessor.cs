/*
 * Looks up a user's role permissions through UserAuthenticationService and then fills in the
 * location fields the caller relies on. A missing or unparsable parameter gives null, and a null
 * service result is passed through unchanged.
 */
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetUserWithPermissionsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetUserWithPermissions;

        /// <summary>
        ///  call the actual web service to get user with permissions result
        /// </summary>
        /// <param name="queryModel"></param>
        /// <param name="currentReturnData"></param>
        /// <returns></returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            QueryParamSO roleIDParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.RoleID);

            short roleID;
            // The role ID must fit a short, so a value such as "40000" fails parsing and returns
            // null.
            if (roleIDParam == null || !short.TryParse(roleIDParam.Value, out roleID))
            {
                return null;
            }

            QueryParamSO usrIDParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.UsrID);
            if (usrIDParam == null || string.IsNullOrEmpty(usrIDParam.Value))
            {
                return null;
            }

            var userToRoleSO = new UserAuthenticationService().GetUserWithPermissions(roleID, usrIDParam.Value);

            if (userToRoleSO != null)
            {
                userToRoleSO.UserAssignedLocationIDs = new List<int>();
                // Uses the default location if there is one, otherwise the ID of the first listed
                // location, and null when neither exists.
                userToRoleSO.FirstLocationID = userToRoleSO.DefaultLocationID ?? userToRoleSO.UserLocations?.FirstOrDefault()?.LocationID;
                var userLocationList = userToRoleSO.UserLocations;

                // Worked example: no locations gives [99999]; locations 5 and 7 give [99999, 5,
                // 7]; locations 99999 and 5 give [99999, 5], because 99999 is only added at the
                // front when the list lacks it.
                if (userLocationList == null || userLocationList.Count == 0)
                {
                    userToRoleSO.UserAssignedLocationIDs.Add(99999);
                }
                else
                {
                    var allLocation = userLocationList.Find(l => l.LocationID == 99999);
                    if (allLocation == null)
                    {
                        userToRoleSO.UserAssignedLocationIDs.Add(99999);
                    }

                    // Every location ID is copied in list order, and repeated IDs are kept.
                    foreach (var location in userLocationList)
                    {
                        userToRoleSO.UserAssignedLocationIDs.Add(location.LocationID);
                    }
                }
            }

            return userToRoleSO;
        }
    }
}
