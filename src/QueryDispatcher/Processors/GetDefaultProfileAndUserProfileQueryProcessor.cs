using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Resolves the default profile and the user profile for the user named by the UsrID parameter.
    /// </summary>
    public class GetDefaultProfileAndUserProfileQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// Defines the query method, the overall query engine translates the query by this field to the associated processor
        /// </summary>
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetDefaultProfileAndUserProfile;

        /// <summary>
        /// get the default profile and the user profile
        /// </summary>
        /// <param name="queryModel"></param>
        /// <param name="currentReturnData"></param>
        /// <returns></returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // get usrID
            QueryParamSO usrIDParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.UsrID);
            // A missing or empty UsrID returns null and skips the service call, so callers must
            // handle a null result.
            if (usrIDParam == null || string.IsNullOrEmpty(usrIDParam.Value))
            {
                return null;
            }

            // fix OBJECTXML to 28
            return new UserProfileService().GetDefaultProfileAndUserProfile(28, usrIDParam.Value);
        }
    }
}
