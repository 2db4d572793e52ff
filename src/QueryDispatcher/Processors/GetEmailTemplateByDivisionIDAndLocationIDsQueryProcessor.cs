using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.Internals;
using System.Linq;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors
{
    /// <summary>
    /// Processes queries of type QueryMethodEnum.GetEmailTemplateByDivisionIDAndLocationIDs.
    /// </summary>
    public class GetEmailTemplateByDivisionIDAndLocationIDsQueryProcessor : IQueryProcessor
    {
        /// <summary>
        /// QueryMethod supported by this query processor.
        /// </summary>
        public QueryMethodEnum QueryMethod => QueryMethodEnum.GetEmailTemplateByDivisionIDAndLocationIDs;

        /// <summary>
        /// Processes the query for fetching email templates by division ID and location IDs.
        /// </summary>
        /// <param name="queryModel">An instance of QuerySO containing query parameters.</param>
        /// <param name="currentReturnData">Dictionary containing previously processed query return data.</param>
        /// <returns>List of EmailTemplateSO objects.</returns>
        public object DoQuery(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData)
        {
            // Every early exit below returns this empty list, so callers get an empty result
            // rather than null when a parameter is missing or unreadable.
            var results = new List<EmailTemplateSO>();

            var divisionParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.DivisionID);
            if (divisionParam == null || string.IsNullOrEmpty(divisionParam.Value))
                return results;

            short divisionID;
            // The division value may refer to earlier return data, so it is resolved through the
            // helper; a value that does not fit a short ends the query.
            if (!QueryProcessorHelper.GetParamValue(divisionParam, currentReturnData, out divisionID))
                return results;

            var locationsParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.IDS);
            if (locationsParam == null)
                return results;

            if (!QueryProcessorHelper.GetParamValues(locationsParam, currentReturnData, out List<int> locationIDs))
                return results;

            // A successful read can still yield a null list, which would fail at the Contains and
            // Add calls below.
            if (locationIDs == null)
                return results;

            var fromLocationParam = queryModel.QueryParams.FirstOrDefault(x => x.Name == QueryParamEnum.LOCATIONID);
            if (fromLocationParam != null && QueryProcessorHelper.GetParamValue(fromLocationParam, currentReturnData, out int fromLocationID))
            {
                // The optional single location is added only when positive and not already listed,
                // so the service never receives it twice.
                if (fromLocationID > 0 && !locationIDs.Contains(fromLocationID))
                {
                    locationIDs.Add(fromLocationID);
                }
            }

            // The service is called only with at least one location; an empty IDS list with no
            // usable single location stops here.
            if (locationIDs.Count < 1)
                return results;

            return new EmailTemplateService().SearchReportingTemplateByDivisionIdAndLocationIds(divisionID, locationIDs);
        }
    }
}
