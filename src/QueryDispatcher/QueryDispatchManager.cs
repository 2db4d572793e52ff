/*
 * Routes each incoming query to the processor registered for its query method. A static table is
 * built once from a list of processor instances, keyed by each instance's QueryMethod.
 * GetQueryData looks up the query's method and hands the query, along with any earlier results, to
 * that processor's DoQuery. All calls share the same processor instances; the processors shown
 * here have no fields beyond their QueryMethod and read everything from their arguments. To add a
 * processor, add an instance to the list, and make sure its QueryMethod does not repeat one
 * already listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher.Processors;

namespace BraveNor.LIMS.ServicesLibrary.QueryDispatcher
{
    /// <summary>
    /// This is the central class to manage all query processor when query insturction is received by this lib
    /// </summary>
    public class QueryDispatchManager
    {
        /// <summary>
        /// All query processor will be registered in this dictionary
        /// </summary>
        private static readonly IDictionary<QueryMethodEnum, IQueryProcessor> QueryProcessors = new List<IQueryProcessor>
        {
            new GetJobByIDQueryProcessor(),
            new GetJobClientByBelongsToAndRecordIDQueryProcessor(),
            new GetManyJobOPsWithDetailByIDsQueryProcessor(),
            new GetManyJobsByIDsQueryProcessor(),
            new  GetManyJobFoodsWithDetailByIDsQueryProcessor(),
            new GetManyJobMMTsWithDetailByIDsQueryProcessor(),
            new GetClientListJobIDQueryProcessor(),
            new GetClientListByJobIDQueryProcessor(),
            new GetSamplesByJobIDQueryProcessor(),
            new GetManySamplesBySampleIDsQueryProcessor(),
            new GetManySampleOPByJobIDQueryProcessor(),
            new GetManySampleFoodByJobIDQueryProcessor(),
            new GetManySampleMMTByJobIDQueryProcessor(),
            new GetManySampleOPBySampleIdsQueryProcessor(),
            new GetManySampleFoodBySampleIdsQueryProcessor(),
            new GetManySampleMMTBySampleIdsQueryProcessor(),
            new GetManySampleOCMByJobIDQueryProcessor(),
            new GetSampleContainersByFieldQueryProcessor(),
            new GetJobStorageRegimesByFieldQueryProcessor(),
            new GetTestsByJobIDQueryProcessor(),
            new GetTestsBySampleIDsQueryProcessor(),
            new GetTestsBySampleIDsRegardlessJobQueryProcessor(),
            new GetResultsByJobIDQueryProcessor(),
            new GetResultsBySampleIDsQueryProcessor(),
            new GetResultSpecLimitsByFieldQueryProcessor(),
            new GetResultSpecsByFieldQueryProcessor(),
            new GetSampleToSpecsBySampleIDsQueryProcessor(),
            new GetPreFormedHeadersByIDsWithDetailQueryProcessor(),
            new GetManySchemesBySchemeIDsQueryProcessor(),
            new GetManySchemesElementsBySchemeIDsQueryProcessor(),
            new GetManyObjectLockingsByFieldQueryProcessor(),
            new GetManyObjectToCaveatsByBelongsToAndRecordIDsQueryProcessor(),
            new GetPrepAdminByMultipleLocationIDsQueryProcessor(),
            new GetFavouriteFunctionalityQueryProcessor(),
            new GetDefaultProfileAndUserProfileQueryProcessor(),
            new GetNotesByFieldQueryProcessor(),
            new GetChartDataPointNoteReasonsQueryProcessor(),
            new GetDocumentsByBelongsToQueryProcessor(),
            new GetReportingTemplateByDivisionIDAndLocationIDsQueryProcessor(),
            new GetEmailTemplateByDivisionIDAndLocationIDsQueryProcessor(),
            new GetAccreditationReportingRuleByDivisionIDAndLocationIDsQueryProcessor(),
            new GetSubContractsByJobNameQueryProcessor(),
            new GetManySubContractSampleDetailBySourceSampleIDQueryProcessor(),
            new GetManySubContractQueryProcessor(),
            new GetSubContractSamplesQueryProcessor(),
            new GetManySubContractSampleDetailBySubContractSampleIDQueryProcessor(),
            new GetUserWithPermissionsQueryProcessor(),
            new InsertLoginHistoryQueryProcessor(),
            new GetStatisticalAnalysisListFromTheLastAssessmentQueryProcessor(),
            new GetFreeTypeOnSettingsByBelongsTosQueryProcessor(),
            new SearchJobFieldTemplateQueryProcessor(),
            new GetAllDynamicFieldTemplateQueryProcessor(),
            new GetAllWorkTypeQueryProcessor(),
            new GetAllStatusQueryProcessor(),
            new GetAllStatusTypeQueryProcessor(),
            new GetAllUnitQueryProcessor(),
            new GetAllJobTypeQueryProcessor(),
            new GetAllUnitTypeQueryProcessor(),
            new GetAllSampleTypeQueryProcessor(),
            new GetAllSampleCategoryQueryProcessor(),
            new GetAllListTypeQueryProcessor(),
            new GetAllGradeQueryProcessor(),
            new SearchInspectionLocationQueryProcessor(),
            new GetAllLocationQueryProcessor(),
            new GetAllFunctionalityQueryProcessor(),
            new GetPreformaDetailSchemeElementsByPreformedHeaderIDsQueryProcessor(),
            new GetSchemesByPreformedHeaderIDsQueryProcessor(),
            new SearchSpecWithSpecIDsAndExtendedItemsQueryProcessor(),
            new GetNameValueSetDetailsByNameValueSetTypeIDQueryProcessor(),
            new GetPreFormedHeaderDetailsByPreFormedHeaderIDsQueryProcessor(),
            new GetNameValueSetDetailsByNameValueSetDetailIDsQueryProcessor(),
            new GetReportMasterListByClientIDsQueryProcessor(),
            new JsonSearchQueryProcessor(),
            new GetControlLimitsByChartDataPointIDsAndStatisticalAnalysisIDsQueryProcessor(),
            new GetChartDataPointsForAssessmentQueryProcessor(),
            new TransformJsonResultDataQueryProcessor(),
            new SearchChartDataQueryProcessor(),
            new SearchChartQueryProcessor(),
            new GetStatisticalAnalysisListByChartSetIDQueryProcessor(),
            new GetChartDataPointByChartSetIDQueryProcessor(),
            new SearchChartConfigurationQueryProcessor(),
            new SearchStandardCRMDefaultByStandardIDsQueryProcessor(),
            new SearchStandardCertByStandardIDsQueryProcessor(),
            new SearchStandardSettingByStandardIDsQueryProcessor(),
            new GetLastChartDataPointsByChartSetIDsAndCountQueryProcessor(),
            new GetManyChartDataPointSOsFromChartDataPointJsonDataQueryProcessor(),
            new GetStatisticalAnalysisListFromTheLastAssessmentForMultipleChartSetsQueryProcessor(),
            new GetUserToRoleListQueryProcessor(),
            new GetClientContactByBelongsToAndRecordIDsQueryProcessor(),
            new GetJobReportControlByJobIDQueryProcessor(),
            new GetManyClientByClientIDsQueryProcessor(),
            new GetAssetClientContactToReportByJobReportControlIDsQueryProcessor()
        }.ToDictionary(x => x.QueryMethod);

        /// <summary>
        /// Entry point for a single query. currentReturnData holds the results of earlier queries,
        /// keyed by their return names, and defaults to null. Processors that look up earlier
        /// results, such as login history insertion, call TryGetValue on it, so callers must pass
        /// it for those. The processor's result is returned without conversion and may be null, an
        /// empty list, a service object or a number.
        /// </summary>
        public static object GetQueryData(QuerySO queryModel, IDictionary<string, QueryReturnData> currentReturnData = null)
        {
            IQueryProcessor processor;

            // The table is built by ToDictionary during static initialization. If two processors
            // report the same QueryMethod, that call throws, and the first use of this class fails
            // with a TypeInitializationException before this lookup is ever reached.
            if (QueryProcessors.TryGetValue(queryModel.QueryMethod, out processor))
            {
                // The processor receives the query model unchanged, picks its own parameters by
                // name from queryModel.QueryParams and decides for itself how to treat missing
                // ones. Exceptions thrown by the processor or by the service it calls are not
                // caught here and reach the caller.
                return processor.DoQuery(queryModel, currentReturnData);
            }

            // A query method with no registered processor is treated as an error rather than an
            // empty result, and the message names the query by its ReturnName, not by its method.
            throw new Exception($"The query [{queryModel.ReturnName}] is not supported yet");
        }
    }
}
