/*
 * Answers GetResultsByJobID by parsing the ID parameter as a 64-bit job ID and returning
 * ResultService's results for that job.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.BusinessLogic.SQLServer;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.WCFUtilities.Query;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors {
    /// <summary>
    ///     Gets ResultSO list based on Job ID
    /// </summary>
    public class
        GetResultsByJobIDQueryProcessor : IQueryProcessor {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetResultsByJobID;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData) {
            QueryParamSO parameter =
                queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ID);

            // A missing or non-numeric ID returns null rather than an empty list. For example,
            // "12a" fails TryParse and yields null, so callers must handle null.
            if (parameter == null || !Int64.TryParse(parameter.Value, out long jobID)) {
                return null;
            }

            return new ResultService().GetResultsByJobID(jobID);
        }
    }
}
