/*
 * Returns OP sample records for the SIDs parameter string, optionally narrowed by object types
 * that arrive as one semicolon-separated ObjectType value; both are passed to SampleOPService.
 */
using BraveNor.LIMS.ServiceObjects;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetManySampleOPBySampleIdsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod { get { return QueryMethodEnum.GetManySampleOPBySampleIds; } }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var sIDParm = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.SIDs == x.Name);
            var sIDToSearch = sIDParm != null ? sIDParm.Value : null;
            if (string.IsNullOrEmpty(sIDToSearch))
            {
                return new List<SampleOPSO>();
            }

            var objTypeParam = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.ObjectType == x.Name);
            var objTypeValuesToSearch = new List<string>();
            // Without an ObjectType value the list stays empty, and that empty list is what the
            // service receives.
            if (objTypeParam != null && !string.IsNullOrEmpty(objTypeParam.Value))
            {
                // Splitting keeps empty pieces, so "A;;B" gives ["A", "", "B"], and a trailing
                // semicolon adds an empty last entry.
                objTypeValuesToSearch = objTypeParam.Value.Split(';').ToList();
            }

            return new SampleOPService().GetManySampleOPBySampleIDs(sIDToSearch, objTypeValuesToSearch);
        }
    }
}
