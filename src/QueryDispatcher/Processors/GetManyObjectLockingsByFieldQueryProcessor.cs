/*
 * Fetches object-locking records for a set of object IDs under a system code, and returns an empty
 * list whenever a required input is missing. The IDs are read through
 * QueryProcessorHelper.GetParamValues, so they can come from another query's output held in
 * currentReturnData, and they reach ObjectLockingService as strings.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetManyObjectLockingsByFieldQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod { get { return QueryMethodEnum.GetManyObjectLockingsByField; } }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var returnValue = new List<ObjectLockingSO>();
            var sysCodeParam = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.SysCode == x.Name);
            // A missing or empty system code ends the query before the IDs are looked at.
            if (sysCodeParam == null || string.IsNullOrEmpty(sysCodeParam.Value))
            {
                return returnValue;
            }

            // Get the user name
            var uNameParam = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.UserName == x.Name);

            var idParam = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.ObjectIDs == x.Name);
            if (idParam == null)
            {
                return returnValue;
            }

            // Get value (list) from current return data (is returned from another query method)
            List<long> ids;
            if (!QueryProcessorHelper.GetParamValues<long>(idParam, currentReturnData, out ids))
            {
                return returnValue;
            }

            // Check if there is at least 1 value
            if (ids == null || ids.Count < 1)
            {
                return returnValue;
            }

            // Call the query method with new idparam and sysCode
            returnValue = new ObjectLockingService().GetManyObjectLockingsByField((from x in ids select x.ToString()).ToList(), sysCodeParam.Value, uNameParam?.Value ?? string.Empty);
            return returnValue;
        }
    }
}
