/*
 * Gathers, into one wrapper object, the data a sample-manager screen needs for a set of samples,
 * fetching only the parts named in the requested extended items. Sample-based parts load only when
 * sample IDs are given, while report templates, email templates, signatories, layouts and
 * worksheet reports depend only on division and location. Several branches write the same job
 * list, so the order of the blocks decides which job source wins. The job-based entry point only
 * turns a job into its sample IDs and hands off to the sample-based one.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.Reports;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class DataItemWrapperService
    {
        /// <summary>
        /// Returns an empty wrapper, with every list left unset, when extendedItems is null or
        /// empty. Each other list stays null unless its item is requested and its lookup runs.
        /// </summary>
        public SampleManagerDataItemWrapperSO GetSampleMamagerDataItemBySampleIDs(List<long> sampleIDs, short? divisionID = null,
            int? locationID = null,
            List<SampleManagerExtendedItem> extendedItems = null)
        {
            // Every failure is logged and then rethrown with its original stack trace, so callers
            // still see the exception.
            try
            {
                //Construct queries
                var sampleManagerWrapperSO = new SampleManagerDataItemWrapperSO();
                // Work happens only when at least one extended item is requested. A null or empty
                // list skips straight to returning the empty wrapper.
                if (extendedItems != null && extendedItems.Count > 0)
                {
                    // This list is shared by every job-producing branch below. Later branches
                    // overwrite it, and the Sample_OP branch can reuse a value left by an earlier
                    // branch.
                    var jobIDs = new List<long>();
                    // Every per-sample lookup sits inside this guard. With no sample IDs, only the
                    // template and worksheet sections further down can fill the wrapper.
                    if (sampleIDs != null && sampleIDs.Count > 0)
                    {
                        if (extendedItems.Contains(SampleManagerExtendedItem.SubsetSample))
                        {
                            // Subset samples are loaded first, so that any job list built from
                            // them can be replaced by the Sample and Sample_OP branches that
                            // follow.
                            sampleManagerWrapperSO.SubsetSampleSOList = GetManySubsetSamplesBySampleIDs(sampleIDs);

                            if (extendedItems.Contains(SampleManagerExtendedItem.SampleJob) && sampleManagerWrapperSO.SubsetSampleSOList != null)
                            {
                                // JobID is nullable on subset samples, and null is treated as 0.
                                // For example, job IDs {5, null, 5, 0} give the list [5].
                                jobIDs = sampleManagerWrapperSO.SubsetSampleSOList.Where(s => s.JobID.GetValueOrDefault() > 0).Select(s => s.JobID.GetValueOrDefault()).Distinct().ToList();
                                if (jobIDs != null && jobIDs.Count() > 0)
                                {
                                    JobService jobService = new JobService();
                                    // Sets SampleJobSOList unconditionally. If the Sample branch
                                    // below also finds jobs, its result replaces this one.
                                    sampleManagerWrapperSO.SampleJobSOList = jobService.GetManyJob(jobIDs);
                                }
                            }
                        }

                        if (extendedItems.Contains(SampleManagerExtendedItem.Sample))
                        {
                            // Base sample rows are needed here both for their own list and,
                            // further down, as the input for the Sample_OCM filter.
                            sampleManagerWrapperSO.SampleSOList = GetSamplesBySampleIDs(sampleIDs);

                            if (extendedItems.Contains(SampleManagerExtendedItem.SampleJob) && sampleManagerWrapperSO.SampleSOList != null)
                            {
                                // Reassigns the shared jobIDs, so the subset-sample IDs from above
                                // are discarded when both items are requested.
                                jobIDs = sampleManagerWrapperSO.SampleSOList.Where(s => s.JobID > 0).Select(s => s.JobID).Distinct().ToList();
                                if (jobIDs != null && jobIDs.Count() > 0)
                                {
                                    JobService jobService = new JobService();
                                    // Overwrites any job list already set by the subset-sample
                                    // branch.
                                    sampleManagerWrapperSO.SampleJobSOList = jobService.GetManyJob(jobIDs);
                                }
                            }
                        }

                        // Extended data for OP samples, whose jobs come from the OP job service
                        // rather than the plain job service.
                        if (extendedItems.Contains(SampleManagerExtendedItem.Sample_OP))
                        {
                            SampleOPService sampleOPService = new SampleOPService();
                            // Sample IDs are sent as one comma-separated string; for example [10,
                            // 11] becomes "10,11". The second argument is an empty list.
                            sampleManagerWrapperSO.SampleOPSOList = sampleOPService.GetManySampleOPBySampleIDs(string.Join(",", sampleIDs),new List<string>());
                            // The remark notes are updated on the freshly loaded OP list before
                            // any job lookup reads it.
                            sampleOPService.UpdateSampleRemakrNotes(sampleManagerWrapperSO.SampleOPSOList);
                            if (extendedItems.Contains(SampleManagerExtendedItem.SampleJob))
                            {
                                // When the OP list is null, jobIDs keeps whatever an earlier
                                // branch assigned, and the lookup below runs on those IDs.
                                if (sampleManagerWrapperSO.SampleOPSOList != null)
                                    jobIDs = sampleManagerWrapperSO.SampleOPSOList.Where(s => s.JobID > 0).Select(s => s.JobID).Distinct().ToList();
                                if (jobIDs != null && jobIDs.Count() > 0)
                                {
                                    var jobOPService = new JobOPService();
                                    // Jobs from the OP service are converted to JobSO and replace
                                    // any job list set earlier. A null result from the service
                                    // leaves SampleJobSOList null.
                                    sampleManagerWrapperSO.SampleJobSOList = jobOPService.GetManyJobOP(jobIDs)?.ToList<JobSO>();
                                }
                            }
                        }

                        // Food extension rows are loaded for the same IDs and their remark notes
                        // are updated before the optional job lookup.
                        if (extendedItems.Contains(SampleManagerExtendedItem.Sample_Food))
                        {
                            SampleFoodService sampleFoodService = new SampleFoodService();
                            sampleManagerWrapperSO.SampleFoodSOList = sampleFoodService.GetManySampleFood(sampleIDs);
                            sampleFoodService.UpdateSampleRemakrNotes(sampleManagerWrapperSO.SampleFoodSOList);
                            if (extendedItems.Contains(SampleManagerExtendedItem.SampleJob) && sampleManagerWrapperSO.SampleFoodSOList != null)
                            {
                                // The food rows carry only their own fields, so the job IDs
                                // are read from the base sample rows. Their jobs fill
                                // SampleJobSOList only where no branch above has set it.
                                jobIDs = GetSamplesBySampleIDs(sampleManagerWrapperSO.SampleFoodSOList.Select(s => s.SampleID).ToList()).Where(s => s.JobID > 0).Select(s => s.JobID).Distinct().ToList();
                                // The food-derived job list is used only as a fallback when no
                                // earlier branch produced one.
                                if (jobIDs.Count > 0 && sampleManagerWrapperSO.SampleJobSOList == null)
                                    sampleManagerWrapperSO.SampleJobSOList = new JobService().GetManyJob(jobIDs);
                            }
                        }

                        // MMT extension rows follow the same pattern as food: they are loaded
                        // first, then their jobs are looked up through the base sample rows.
                        if (extendedItems.Contains(SampleManagerExtendedItem.Sample_MMT))
                        {
                            SampleMMTService sampleMMTService = new SampleMMTService();
                            sampleManagerWrapperSO.SampleMMTSOList = sampleMMTService.GetManySampleMMT(sampleIDs);
                            if (extendedItems.Contains(SampleManagerExtendedItem.SampleJob) && sampleManagerWrapperSO.SampleMMTSOList != null)
                            {
                                // The job IDs come from a second base-sample fetch for the MMT
                                // rows' SampleIDs, because the IDs are read from base rows rather
                                // than the MMT rows.
                                jobIDs = GetSamplesBySampleIDs(sampleManagerWrapperSO.SampleMMTSOList.Select(s => s.SampleID).ToList()).Where(s => s.JobID > 0).Select(s => s.JobID).Distinct().ToList();
                                // As with food, this fills the job list only when it is still
                                // null, so it never overrides an earlier job source.
                                if (jobIDs.Count > 0 && sampleManagerWrapperSO.SampleJobSOList == null)
                                    sampleManagerWrapperSO.SampleJobSOList = new JobService().GetManyJob(jobIDs);
                            }
                        }

                        // This depends on SampleSOList, so OCM data loads only when Sample is also
                        // requested. Otherwise the list is null and the block is skipped.
                        if (extendedItems.Contains(SampleManagerExtendedItem.Sample_OCM) && sampleManagerWrapperSO.SampleSOList != null)
                        {
                            // Only samples whose DivisionID is 7 are passed on. The query is
                            // deferred and runs again at Count() and at ToList().
                            var sampletypeIDList = sampleManagerWrapperSO.SampleSOList.Where(x => x.DivisionID == 7).Select(x => x.SampleID);
                            // When no sample matches, the OCM service is never called and
                            // SampleOCMSOList stays null.
                            if (sampletypeIDList.Count() > 0)
                            {
                                SampleOCMService sampleOCMService = new SampleOCMService();
                                sampleManagerWrapperSO.SampleOCMSOList = sampleOCMService.GetManySampleOCM(sampletypeIDList.ToList());
                                sampleOCMService.UpdateSampleRemakrNotes(sampleManagerWrapperSO.SampleOCMSOList);
                            }
                        }

                        // The locking lookup matches on a text RecordID field, so the numeric IDs
                        // are converted to strings, for example 42 becomes "42".
                        var sampleIDsForLockedObjects = sampleIDs.Select(s => s.ToString()).ToList();
                        if (extendedItems.Contains(SampleManagerExtendedItem.LockedObjects))
                        {
                            ObjectLockingService objectLockingService = new ObjectLockingService();
                            // Lock records are filtered to those whose RecordID is one of the
                            // sample IDs, with the extra condition string restricting them to
                            // sample-owned locks.
                            sampleManagerWrapperSO.SampleObjectLockingSOList = objectLockingService.GetManyObjectLockingsByField(sampleIDsForLockedObjects, "RecordID", "BelongsTo=Sample");
                        }

                        if (extendedItems.Contains(SampleManagerExtendedItem.SampleSubContracts))
                        {
                            SubContractSampleDetailService subContractSampleDetailService = new SubContractSampleDetailService();
                            // Subcontract details are found by source sample ID, also passed as
                            // strings.
                            sampleManagerWrapperSO.SubContractSampleDetailSOList = subContractSampleDetailService.GetManySubContractSampleDetailBySourceSampleID(sampleIDs.Select(s => s.ToString()).ToList());
                        }

                        if (extendedItems.Contains(SampleManagerExtendedItem.SampleContainer))
                        {
                            // Containers are queried by the SampleID field with the same
                            // comma-separated ID string used for OP samples.
                            sampleManagerWrapperSO.SampleContainerSOList = GetSampleContainersByFields("SampleID", string.Join(",", sampleIDs));
                        }

                        if (extendedItems.Contains(SampleManagerExtendedItem.JobStorageRegime))
                        {
                            // Storage regimes are looked up by SampleID with a comma-separated
                            // list, even though the item is named for jobs.
                            sampleManagerWrapperSO.JobStorageRegimeSOList = GetManyJobStorageRegimesByFieldIDs("SampleID", string.Join(",", sampleIDs));                            
                        }
                    }

                    // The code below runs whether or not sample IDs were given, because it depends
                    // only on division and location.
                    CommonService commonService = new CommonService();

                    if (extendedItems.Contains(SampleManagerExtendedItem.ReportLayout))
                    {
                        // The lists start empty rather than null, so when ReportLayout is
                        // requested the caller gets an empty list instead of null if no templates
                        // exist.
                        sampleManagerWrapperSO.ReportingTemplateSOList = new List<ReportingTemplateSO>();
                        // Location-specific templates are added first, followed by the global
                        // ones, so local entries come before global entries in the list.
                        List<ReportingTemplateSO> safelabReportinngTempList = GetReportingTemplatesByDivisionID(divisionID, locationID);

                        if (safelabReportinngTempList != null && safelabReportinngTempList.Count() > 0)
                        {
                            sampleManagerWrapperSO.ReportingTemplateSOList.AddRange(safelabReportinngTempList);
                        }

                        // The global query is skipped when the requested location is itself the
                        // global one, which would otherwise add the same templates twice.
                        if (locationID != GLOBAL_LOCATION_ID)
                        {
                            List<ReportingTemplateSO> globalReportingTempList = GetReportingTemplatesByDivisionID(divisionID, GLOBAL_LOCATION_ID);

                            if (globalReportingTempList != null && globalReportingTempList.Count() > 0)
                            {
                                sampleManagerWrapperSO.ReportingTemplateSOList.AddRange(globalReportingTempList);
                            }
                        }

                        //EMail Templates
                        sampleManagerWrapperSO.EmailTemplateSOList = new List<EmailTemplateSO>();
                        // Email templates follow the same order as report templates: location
                        // first, then global unless the location is global.
                        List<EmailTemplateSO> safelabEmailTempList = GetEmailTemplatesByDivisionID(divisionID, locationID);

                        if (safelabEmailTempList != null && safelabEmailTempList.Count() > 0)
                        {
                            sampleManagerWrapperSO.EmailTemplateSOList.AddRange(safelabEmailTempList);
                        }

                        if (locationID != GLOBAL_LOCATION_ID)
                        {
                            List<EmailTemplateSO> globalEmailTemplateSOList = GetEmailTemplatesByDivisionID(divisionID, GLOBAL_LOCATION_ID);

                            if (globalEmailTemplateSOList != null && globalEmailTemplateSOList.Count() > 0)
                            {
                                sampleManagerWrapperSO.EmailTemplateSOList.AddRange(globalEmailTemplateSOList);
                            }
                        }

                            // Default Signatories
                        sampleManagerWrapperSO.SignatureSOList = GetUserToRoles(divisionID, locationID, 1);

                        //Report Layouts
                        sampleManagerWrapperSO.ReportLayoutSOList = new List<NameValueSetDetailSO>();
                        // Report layouts come from name-value set type 89. Here the global entries
                        // are added before the location ones, the reverse of the template order.
                        List<NameValueSetDetailSO> globalNameValueSetDetailSOList = GetNameValueSetDetailsByNameValueSetTypeIDAndLocationID(89, GLOBAL_LOCATION_ID);

                        if (globalNameValueSetDetailSOList != null && globalNameValueSetDetailSOList.Count > 0)
                        {
                            sampleManagerWrapperSO.ReportLayoutSOList.AddRange(globalNameValueSetDetailSOList);
                        }

                        // Unlike the template blocks, a null locationID skips the location query
                        // here, so only the global layouts are returned.
                        if (locationID != null && locationID != GLOBAL_LOCATION_ID)
                        {
                            List<NameValueSetDetailSO> locationNameValueSetDetailSOList = GetNameValueSetDetailsByNameValueSetTypeIDAndLocationID(89, locationID);

                            if (locationNameValueSetDetailSOList != null && locationNameValueSetDetailSOList.Count > 0)
                            {
                                sampleManagerWrapperSO.ReportLayoutSOList.AddRange(locationNameValueSetDetailSOList);
                            }
                        }
                    }

                    // Worksheet report templates are the ReportsReportTemplate-type name-value set
                    // details named "WorksheetReport" whose set name equals the name of a work
                    // type in the division.
                    if (extendedItems.Contains(SampleManagerExtendedItem.WorksheetReport))
                    {
                        // The division ID goes in the third SearchInts slot, which is the only
                        // filter given. A null division leaves every slot null.
                        WCFSearchParameter parameter = new WCFSearchParameter
                        {
                            SearchInts = new int?[] { null, null, (divisionID == null ? null : (int?)divisionID), null, null, null, null },
                            SearchStrings = new string[] { null, null, null }
                        };

                        var workTypeSOList = new WorkTypeService().WorkTypeSearch(parameter);

                        if (workTypeSOList != null && workTypeSOList.Count() > 0)
                        {
                            // The type ID is used twice: to search the name-value sets and to
                            // fetch all details of that type.
                            var nvsTypeId = NameValueSetType.ReportsReportTemplate.ToInt();
                            var nvsService = new NameValueSetService();
                            // The type ID goes in the fourth SearchInts slot, and SearchObjects
                            // carries a single true flag to the search.
                            var nvsParameter = new WCFSearchParameter
                            {
                                SearchInts = new int?[] { null, null, null, nvsTypeId, null, null, null, null, null },
                                SearchStrings = new string[] { null, null, null },
                                SearchObjects = new object[] { true }
                            };
                            var worksheetReportTemplates = nvsService.NameValueSetSearch(nvsParameter);

                            if (worksheetReportTemplates != null && worksheetReportTemplates.Count() > 0)
                            {
                                // A set is matched to a work type by exact name equality. A set
                                // matched by two work types with the same name appears twice in
                                // the result, and so do its details further down.
                                var workSheetReportWorkTypeNameValueSetList = worksheetReportTemplates.Join
                                 (workTypeSOList,
                                  nvs => nvs.NameValueSetName,
                                  wt => wt.WorkTypeName,
                                  (nvs, wt) => nvs);

                                if (workSheetReportWorkTypeNameValueSetList != null
                                    && workSheetReportWorkTypeNameValueSetList.Count() > 0)
                                {
                                    // All details of the type are fetched and filtered in memory,
                                    // not queried per matched set.
                                    var productionWorksheetReportNameValueSetDetails = nvsService.GetAllNameValueSetDetailByNameValueType(nvsTypeId);
                                    if (productionWorksheetReportNameValueSetDetails != null
                                        && productionWorksheetReportNameValueSetDetails.Count() > 0)
                                    {
                                        // Only details named "WorksheetReport" whose
                                        // NameValueSetID belongs to a matched set are kept. For
                                        // example, if set 3 matched, the detail with
                                        // NameValueSetID 3 is kept and a detail with
                                        // NameValueSetID 4 is dropped.
                                        var worksheetReportsWithFileType = productionWorksheetReportNameValueSetDetails.Where(n => n.NameValueSetDetailName == "WorksheetReport").Join
                                                                            (workSheetReportWorkTypeNameValueSetList, ts => ts.NameValueSetID, nvs => nvs.NameValueSetID, (ts, nvs) => ts);

                                        if (worksheetReportsWithFileType != null
                                            && worksheetReportsWithFileType.Count() > 0)
                                        {
                                            // The list is set only when at least one detail
                                            // survives both joins. Otherwise
                                            // WorksheetReportNVSDetailSOList stays null.
                                            sampleManagerWrapperSO.WorksheetReportNVSDetailSOList = worksheetReportsWithFileType.ToList<NameValueSetDetailSO>();
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                // Whatever was not requested, or found nothing, is left at its initial value,
                // which is null except for the ReportLayout lists created empty above.
                return sampleManagerWrapperSO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Loads the job's samples and delegates to the sample-ID overload with the same division,
        /// location and items. A job with no samples gives an empty ID list, so only the template
        /// and worksheet sections can fill the wrapper.
        /// </summary>
        public SampleManagerDataItemWrapperSO GetSampleMamagerDataItemByJobID(long jobID, short? divisionID = null,
            int? locationID = null,
            List<SampleManagerExtendedItem> extendedItems = null)
        {
            try
            {
                // Only the sample IDs are kept. The sample rows are fetched again by the delegated
                // call if Sample is requested.
                List<long> sampleIDs = GetSamplesByJobID(jobID).Select(x =>x.SampleID).ToList();

                return GetSampleMamagerDataItemBySampleIDs(sampleIDs, divisionID, locationID, extendedItems);
            }
            catch (Exception ex)
            {
                // The log text matches the sample-ID overload, so an exception raised inside the
                // delegated call is logged by both methods before it reaches the caller.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}
