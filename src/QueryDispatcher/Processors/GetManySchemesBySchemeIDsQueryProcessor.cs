/*
 * Resolves scheme ids from a query's parameters and fetches the matching schemes from
 * SchemeService as one comma-separated id string. SchemeIdsList values are resolved through
 * QueryProcessorHelper against currentReturnData. A ListOfID parameter's raw Value takes
 * precedence when both parameters are present. With no usable ids it returns an empty list and
 * does not call the service.
 */
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetManySchemesBySchemeIDsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get
            {
                return QueryMethodEnum.GetManySchemesBySchemeIDsQueryProcessor;
            }
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            List<SchemeSO> schemes = new List<SchemeSO>();

            string scmIDsStrSeparated = string.Empty;

            var scmIDsParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.SchemeIdsList);
            if (scmIDsParam != null)
            {
                List<int> scmIDs = new List<int>();
                bool valuesExist = QueryProcessorHelper.GetParamValues(scmIDsParam, currentReturnData, out scmIDs); //handle dynamic input
                if (valuesExist)
                {
                    // For ids 3, 5, 3 this yields "3,5".
                    scmIDsStrSeparated = string.Join(",", scmIDs.Distinct()); //avoid duplicate ids calls
                }
            }

            var scmIDsParam2 = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ListOfID);
            if (scmIDsParam2 != null)
            {
                // This overwrites any ids found above, even when Value is null or empty, in which
                // case the empty list is returned.
                scmIDsStrSeparated = scmIDsParam2.Value;
            }

            if (string.IsNullOrEmpty(scmIDsStrSeparated))
            {
                return schemes;
            }

            schemes = new SchemeService().GetManySchemesBySchemeIDs(scmIDsStrSeparated);

            return schemes;

        }
    }
}
