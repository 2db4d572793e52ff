using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Returns the subcontracts with the given IDs.
    /// </summary>
    public class GetManySubContractQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetManySubContract;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var result = new List<SubContractSO>();

            var idsParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.IDs);
            // IDs come as a JSON array or from an earlier result; none gives an empty list.
            if (idsParam == null || !QueryProcessorHelper.GetParamValues(idsParam, currentReturnData, out List<long> ids)
                || ids == null || ids.Count < 1)
            {
                return result;
            }

            return new SubContractService().GetManySubContract(ids);
        }
    }
}
