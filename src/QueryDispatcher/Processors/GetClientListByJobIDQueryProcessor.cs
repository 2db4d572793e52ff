/*
 * Looks up the clients tied to one job, taking the job number from the JobID query parameter and
 * returning an empty client list whenever that parameter cannot be used.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetClientListByJobIDQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetClientListByJobID;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<ClientSO>();

            var tempParamModelJobIDValue = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.JobID == x.Name);
            var tempJobID = (long)-1;
            // A missing, empty or non-numeric JobID ends here with the empty list, so the starting
            // -1 never reaches the service; for example "42" is passed on as 42, while "4x" is
            // not.
            if (tempParamModelJobIDValue == null || 
                string.IsNullOrEmpty(tempParamModelJobIDValue.Value) ||
                !long.TryParse(tempParamModelJobIDValue.Value, out tempJobID)) return result;

            var clientService = new JobClientService();
            result = clientService.GetClientListByJobID(tempJobID);

            return result;
        }

        #region no implement

        #endregion
    }
}
