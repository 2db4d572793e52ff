/*
 * Answers GetResultsBySampleIDs by passing the SampleIDs parameter's raw string to ResultService,
 * without resolving it through currentReturnData.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.BusinessLogic.SQLServer;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.WCFUtilities.Query;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors {
    /// <summary>
    ///     Gets List<ResultSO> based on Sample's ids.
    /// </summary>
    public class
        GetResultsBySampleIDsQueryProcessor : IQueryProcessor {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetResultsBySampleIDs;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData) {
            QueryParamSO sampleIDsParameter =
                queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.SampleIDs);

            // The null-conditional routes both a missing parameter and an empty value here,
            // returning an empty list instead of calling the service.
            if (string.IsNullOrEmpty(sampleIDsParameter?.Value)) {
                return new List<ResultSO>();
            }

            return new ResultService().GetResultsBySampleIDs(sampleIDsParameter.Value);
        }
    }
}
