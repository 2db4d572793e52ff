/*
 * Returns every location from LocationService, optionally narrowed by the Active query parameter;
 * a missing, empty or unparseable Active value leaves the full list as it came from the service.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    public class GetAllLocationQueryProcessor : IQueryProcessor
    {
        public QueryMethodEnum QueryMethod
        {
            get { return QueryMethodEnum.GetAllLocation;}
        }

        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            var locations = new LocationService().GetAllLocations();
            var tempParamModelActive = queryModel.QueryParams.FirstOrDefault(x => QueryParamEnum.Active == x.Name);
            if (!string.IsNullOrEmpty(tempParamModelActive?.Value))
            {
                bool activeValue;
                // bool.TryParse ignores letter case, so "TRUE" keeps only active locations and
                // "False" only inactive ones, while "yes" or "1" fail to parse and every location
                // is returned.
                if (bool.TryParse(tempParamModelActive.Value, out activeValue))
                {
                    locations =  locations.Where(x => x.Active == activeValue).ToList();
                }
                
            }
            return locations;
        }

        #region no implement

        #endregion
    }
}
