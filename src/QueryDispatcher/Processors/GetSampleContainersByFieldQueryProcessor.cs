/*
 * Answers a GetSampleContainersByField query: it reads a field name and long sample-container IDs
 * from the query parameters and loads those containers from SampleContainerService. Any missing or
 * empty input returns an empty list.
 */
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetSampleContainersByFieldQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetSampleContainersByField;
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            List<SampleContainerSO> result = new List<SampleContainerSO>();
            // The field name is checked before the IDs, so a query without it returns early and
            // never resolves the ID parameter.
            QueryParamSO fieldName = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.FieldName == x.Name);
            if (fieldName == null || string.IsNullOrEmpty(fieldName.Value)) { return result; }
            QueryParamSO paramKeys = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.SampleContainerIDs == x.Name);
            if (null == paramKeys) { return result; }
            List<long> keyValues = new List<long>();
            if (!QueryProcessorHelper.GetParamValues<long>(paramKeys, currentReturnData, out keyValues)) { return result; }
            if (keyValues == null || keyValues.Count < 01) { return result; }
            // Unlike the result-spec processor, these keys are turned into strings without
            // removing duplicates, and the last argument is passed as null.
            result = new SampleContainerService().GetManySampleContainerByIDs(keyValues.Select(x => x.ToString()).ToList(), fieldName.Value, null);
            return result;
        }
    }
}
