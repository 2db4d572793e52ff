/*
 * Builds a comma-separated scheme id string from a query's parameters and returns the elements of
 * those schemes from SchemeService. SchemeIdsList values are resolved through QueryProcessorHelper
 * against currentReturnData. If a ListOfID parameter is present, its raw Value then replaces them.
 * A missing or empty id string short-circuits to an empty list.
 */
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetManySchemesElementsBySchemeIDsQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get
            {
                return QueryMethodEnum.GetManySchemesElementsBySchemeIDsQueryProcessor;
            }
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            List<SchemeElementSO> schemeElements = new List<SchemeElementSO>();

            string scmIDsStrSeparated = string.Empty;

            var scmIDsParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.SchemeIdsList);
            if (scmIDsParam != null)
            {
                List<int> scmIDs = new List<int>();
                bool valuesExist = QueryProcessorHelper.GetParamValues(scmIDsParam, currentReturnData, out scmIDs); //handle dynamic input
                if (valuesExist)
                {
                    // Ids are joined as returned, so 3, 5, 3 becomes "3,5,3" with the repeat kept.
                    scmIDsStrSeparated = string.Join(",", scmIDs);
                }
            }

            var scmIDsParam2 = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.ListOfID);
            if (scmIDsParam2 != null)
            {
                scmIDsStrSeparated = scmIDsParam2.Value;
            }

            // The string is empty when neither parameter exists, when the helper reports no
            // values, or when ListOfID carries a null or empty Value.
            if (string.IsNullOrEmpty(scmIDsStrSeparated))
            {
                return schemeElements;
            }
            
            schemeElements = new SchemeService().GetManySchemesElementsBySchemeIDs(scmIDsStrSeparated);

            return schemeElements;

        }
    }
}
