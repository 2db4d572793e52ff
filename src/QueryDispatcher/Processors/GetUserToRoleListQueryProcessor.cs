/*
 * Looks up user-to-role assignments for a system, user and role through UserAuthenticationService.
 * All three parameters must be present and convertible.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetUserToRoleListQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetUserToRoleList;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            List<UserToRoleSO> usersToRoles = new List<UserToRoleSO>();

            QueryParamSO systemIDParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.SystemID);
            // A missing or empty SystemID gives an empty list. A SystemID that is present but
            // cannot be read as a short gives null, so callers can tell the two cases apart.
            if (systemIDParameter == null || string.IsNullOrEmpty(systemIDParameter.Value))
            {
                return usersToRoles;
            }

            short systemID;
            if (!QueryProcessorHelper.GetParamValue(systemIDParameter, currentReturnData, out systemID))
            {
                return null;
            }

            QueryParamSO userIDParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.UserID);
            // UserID and RoleID are checked only for presence, not emptiness. Whether an empty
            // value converts is decided by GetParamValue; when it fails, the method returns null.
            if (userIDParameter == null)
            {
                return usersToRoles;
            }

            int userID;
            if (!QueryProcessorHelper.GetParamValue(userIDParameter, currentReturnData, out userID))
            {
                return null;
            }


            QueryParamSO roleIDParameter = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.RoleID);
            if (roleIDParameter == null)
            {
                return usersToRoles;
            }

            int roleID;
            if (!QueryProcessorHelper.GetParamValue(roleIDParameter, currentReturnData, out roleID))
            {
                return null;
            }

            UserAuthenticationService userAuthenticationService = new UserAuthenticationService();
            // The three values are passed in the order system, user, role.
            return userAuthenticationService.GetUserToRoles(systemID, userID, roleID);
        }
    }
}
