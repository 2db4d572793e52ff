using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.Internals;
using System.Linq;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Processes queries of type QueryMethodEnum.GetAccreditationReportingRuleByDivisionIDAndLocationIDs.
    /// </summary>
    public class GetAccreditationReportingRuleByDivisionIDAndLocationIDsQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// QueryMethod supported by this query processor.
        /// </summary>
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetAccreditationReportingRuleByDivisionIDAndLocationIDs;

        /// <summary>
        /// Processes the query for fetching accreditation reporting rules by division ID and location IDs.
        /// </summary>
        /// <param name="queryModel">An instance of QuerySO containing query parameters.</param>
        /// <param name="currentReturnData">Dictionary containing previously processed query return data.</param>
        /// <returns>The matching accreditation reporting rules.</returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // This list is returned only when the division is missing or unreadable; otherwise the
            // service result is returned.
            var results = new List<ReportingTemplateSO>();

            var divisionParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.DivisionID);
            if (divisionParam == null || string.IsNullOrEmpty(divisionParam.Value))
                return results;

            short divisionID;
            if (!QueryProcessorHelper.GetParamValue(divisionParam, currentReturnData, out divisionID))
                return results;

            var locationsParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.IDS);
            var fromLocationParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.LOCATIONID);
            // Unlike the template processors, locations are optional here: the list starts empty
            // and the service is called even when it stays empty.
            List<int> locationIDs = new List<int>();
            if (locationsParam != null)
            {
                // The helper's success flag is ignored, so the list holds whatever the helper
                // leaves in its out value.
                QueryProcessorHelper.GetParamValues(locationsParam, currentReturnData, out locationIDs);
            }

            if (fromLocationParam != null && QueryProcessorHelper.GetParamValue(fromLocationParam, currentReturnData, out int fromLocationID))
            {
                // The optional single location is added only when positive and not already listed.
                if (fromLocationID > 0 && !locationIDs.Contains(fromLocationID))
                {
                    locationIDs.Add(fromLocationID);
                }
            }

            return new AccreditationReportingRuleService().SearchAccreditationReportingRuleByDivisionIdAndLocationIDs(divisionID, locationIDs);
        }
    }
}
