/*
 * Answers GetResultSpecLimitsByField by combining three parameters: ColumnValues resolved to ints,
 * a required ColumnNames string, and an optional AdditionalValues string. The ints are turned into
 * distinct strings, and all three values go to
 * ResultSpecLimitService.GetManyResultSpecLimitsByField. If any required piece is missing or
 * empty, an empty list is returned without a service call.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.BusinessLogic.SQLServer;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.WCFUtilities.Query;
using static BraveNor.LIMS.ServiceObjects.EnumCollection;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors {
    /// <summary>
    ///     Gets ResultSpecLimitSO list based on Field.
    /// </summary>
    public class GetResultSpecLimitsByFieldQueryProcessor : IQueryProcessor {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetResultSpecLimitsByField;

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData) {
            var result = new List<ResultSpecLimitSO>();
            QueryParamSO parameter =
                queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ColumnValues);

            if (parameter == null) {
                return result;
            }

            var isGetDataNotSync = QueryProcessorHelper.GetParamValues(parameter, currentReturnData,
                out List<int> values);

            if (!isGetDataNotSync) {
                return result;
            }

            // An empty value list would match nothing, so it short-circuits here. The null check
            // also covers an out list that came back null.
            if (values == null || values.Count < 1) {
                return result;
            }

            var param =
                queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ColumnNames);

            // The null-conditional treats a missing ColumnNames parameter and an empty value
            // alike; both return the empty list.
            if (string.IsNullOrEmpty(param?.Value)) {
                return result;
            }

            var additionalParam =
                queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.AdditionalValues);

            // Values are converted and de-duplicated, so [3, 7, 3] is sent as ["3", "7"]. An
            // absent AdditionalValues becomes an empty string, not null.
            result = new ResultSpecLimitService().GetManyResultSpecLimitsByField(
                values.Select(x => x.ToString()).Distinct().ToList(), param.Value,
                additionalParam?.Value ?? string.Empty);

            return result;
        }
    }
}
