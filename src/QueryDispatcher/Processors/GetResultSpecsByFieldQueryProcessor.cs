/*
 * Answers a GetResultSpecsByField query: it reads integer result-spec IDs and a field name from
 * the query parameters and fetches matching result specs from ResultSpecService. It returns an
 * empty list whenever an input is missing or unusable.
 */
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetResultSpecsByFieldQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetResultSpecsByField;
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            List<ResultSpecSO> result = new List<ResultSpecSO>();
            QueryParamSO paramKeys = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.ResultSpecIDs == x.Name);
            if (null == paramKeys) { return result; }
            List<int> keyValues = new List<int>();
            // GetParamValues receives currentReturnData along with the parameter. A false return,
            // or a null or empty list after it, yields the empty result rather than an exception.
            if (!QueryProcessorHelper.GetParamValues<int>(paramKeys, currentReturnData, out keyValues)) { return result; }
            if (keyValues == null || keyValues.Count < 1) { return result; }
            QueryParamSO fieldName = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.FieldName == x.Name);
            if (string.IsNullOrEmpty(fieldName?.Value)) { return result; }
            // IDs are passed as strings with duplicates removed, so keys [5, 5, 7] reach the
            // service as ["5", "7"].
            result = new ResultSpecService().GetManyResultSpecsByField(keyValues.Select(x => x.ToString()).Distinct().ToList(), fieldName.Value);
            return result;
        }
    }
}
