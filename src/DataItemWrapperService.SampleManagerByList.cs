/*
 * Builds one wrapper of sample-related data for a list of sample IDs, loading each optional part
 * only when the caller lists it in the extended items. The base samples are loaded first, and the
 * job and division-specific parts are derived from them (job IDs, and sample IDs split by
 * division), so those parts are filled only when Sample is also requested. Most private helpers
 * create one service and forward one lookup by job, samples, batch, division or scheme. Several
 * helpers pack their criteria into the positional arrays of WCFSearchParameter, where the slot
 * index decides which criterion a value fills.
 */
using BraveNor.LIMS.ServiceObjects;

using System;
using System.ServiceModel;
using BraveNor.Utilities;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{    
    public partial class DataItemWrapperService
    {
        /// <summary>
        /// This function to get Samples related dat using SampleIDs.
        /// </summary>
        /// <param name="sampleIDs"></param>
        ///  <param name="extendedItems"></param>
        /// <returns></returns>
        public SampleManagerDataItemWrapperSO GetSampleMamagerDataItemBySampleIDList(List<long> sampleIDs, List<SampleManagerExtendedItem> extendedItems = null)
        {
            // Any exception from the lookups below is logged and then rethrown with a bare throw,
            // so callers still receive the original exception and stack trace.
            try
            {
                // The wrapper is returned even when nothing is loaded; a null or empty
                // extendedItems or sampleIDs yields a wrapper whose lists are all unset.
                SampleManagerDataItemWrapperSO sampleMessage = new SampleManagerDataItemWrapperSO();

                if (extendedItems != null && extendedItems.Count > 0)
                {
                    // Shared by the job-related branches below; each branch that collects job IDs
                    // replaces the previous value rather than adding to it.
                    List<long> jobIDs = new List<long>();

                    if (sampleIDs != null && sampleIDs.Count > 0)
                    {
                        // SampleSOList is assigned only here, and the Job, SampleOP, SampleFood,
                        // SampleMMT and SampleOCM branches all check it for null, so none of them
                        // load anything unless Sample is requested too.
                        if (extendedItems.Contains(SampleManagerExtendedItem.Sample))
                        {
                            sampleMessage.SampleSOList = this.GetSamplesBySampleIDs(sampleIDs);

                            if (extendedItems.Contains(SampleManagerExtendedItem.Job) && sampleMessage.SampleSOList != null)
                            {
                                // Job IDs of zero or less are dropped and duplicates removed; for
                                // samples with JobIDs 5, 5, 0 and 7 this gives [5, 7].
                                jobIDs = sampleMessage.SampleSOList.Where(s => s.JobID > 0).Select(s => s.JobID).Distinct().ToList();

                                // ToList never returns null, so in practice this only skips the
                                // job lookup when no sample has a positive job ID.
                                if (jobIDs != null && jobIDs.Count() > 0)
                                {
                                    sampleMessage.SampleJobSOList = new JobService().GetManyJob(jobIDs);
                                }
                            }
                        }
                        if (extendedItems.Contains(SampleManagerExtendedItem.SampleOP) && sampleMessage.SampleSOList != null)
                        {
                            // Only samples whose DivisionID equals the Soil division value are
                            // passed on for the SampleOP lookup.
                            List<long> soilSampleIDs = sampleMessage.SampleSOList.Where(x => x.DivisionID == (short)ApplicationConstant.LimsDivison.Soil).Select(x => x.SampleID).ToList();

                            if (soilSampleIDs.Count > 0)
                            {
                                SampleOPService sampleOPService = new SampleOPService();

                                // The IDs are sent as one comma-separated string, so soil samples
                                // 12 and 15 are sent as "12,15"; the second argument is an empty
                                // list.
                                sampleMessage.SampleOPSOList = sampleOPService.GetManySampleOPBySampleIDs(string.Join(",", soilSampleIDs), new List<string>());

                                // This is handed the list just loaded, before job IDs are taken
                                // from that list.
                                sampleOPService.UpdateSampleRemakrNotes(sampleMessage.SampleOPSOList);

                                if (extendedItems.Contains(SampleManagerExtendedItem.Job))
                                {
                                    if (sampleMessage.SampleOPSOList != null)
                                    {
                                        // When the SampleOP lookup returns null, jobIDs keeps the
                                        // value collected from the base samples, and the lookup
                                        // below uses those IDs.
                                        jobIDs = sampleMessage.SampleOPSOList.Where(s => s.JobID > 0).Select(s => s.JobID).Distinct().ToList();
                                    }

                                    if (jobIDs != null && jobIDs.Count() > 0)
                                    {
                                        // When this runs it replaces any SampleJobSOList set by
                                        // the Sample branch with the JobOPService result, with the
                                        // elements typed as JobSO; the null-conditional leaves the
                                        // list null if that service returns null.
                                        sampleMessage.SampleJobSOList = new JobOPService().GetManyJobOP(jobIDs)?.ToList<JobSO>();
                                    }
                                }
                            }
                        }
                        if (extendedItems.Contains(SampleManagerExtendedItem.SampleFood) && sampleMessage.SampleSOList != null)
                        {
                            // Food-division samples are selected the same way as soil samples, but
                            // this service takes the IDs as a list instead of a joined string.
                            List<long> foodSampleIDs = sampleMessage.SampleSOList.Where(x => x.DivisionID == (short)ApplicationConstant.LimsDivison.Food).Select(x => x.SampleID).ToList();

                            if (foodSampleIDs.Count > 0)
                            {
                                SampleFoodService sampleFoodService = new SampleFoodService();

                                sampleMessage.SampleFoodSOList = sampleFoodService.GetManySampleFood(foodSampleIDs);

                                sampleFoodService.UpdateSampleRemakrNotes(sampleMessage.SampleFoodSOList);

                                if (extendedItems.Contains(SampleManagerExtendedItem.Job) && sampleMessage.SampleFoodSOList != null)
                                {
                                    jobIDs = sampleMessage.SampleFoodSOList.Where(s => s.JobID > 0).Select(s => s.JobID).Distinct().ToList();
                                }
                            }
                        }
                        if (extendedItems.Contains(SampleManagerExtendedItem.SampleMMT) && sampleMessage.SampleSOList != null)
                        {
                            // MMT samples get only the lookup, with no remark-note step
                            // afterwards.
                            List<long> mmtSampleIDs = sampleMessage.SampleSOList.Where(x => x.DivisionID == (short)ApplicationConstant.LimsDivison.MMT).Select(x => x.SampleID).ToList();

                            if (mmtSampleIDs.Count > 0)
                            {
                                sampleMessage.SampleMMTSOList = new SampleMMTService().GetManySampleMMT(mmtSampleIDs);
                            }
                        }
                        if (extendedItems.Contains(SampleManagerExtendedItem.SampleOCM) && sampleMessage.SampleSOList != null)
                        {
                            // OCM samples are loaded and then passed to that service's remark-note
                            // method, like the soil and food branches.
                            List<long> ocmSampleIDs = sampleMessage.SampleSOList.Where(x => x.DivisionID == (short)ApplicationConstant.LimsDivison.OCM).Select(x => x.SampleID).ToList();

                            if (ocmSampleIDs.Count > 0)
                            {
                                SampleOCMService sampleOCMService = new SampleOCMService();

                                sampleMessage.SampleOCMSOList = sampleOCMService.GetManySampleOCM(ocmSampleIDs);

                                sampleOCMService.UpdateSampleRemakrNotes(sampleMessage.SampleOCMSOList);
                            }
                        }
                        // Unlike the division branches, this and the following three branches use
                        // the caller's sampleIDs directly, so they do not depend on Sample being
                        // requested.
                        if (extendedItems.Contains(SampleManagerExtendedItem.ObjectLocking))
                        {
                            // The IDs are converted to strings and matched against the RecordID
                            // field, with "BelongsTo=Sample" passed as the third argument.
                            sampleMessage.SampleObjectLockingSOList =
                                new ObjectLockingService().GetManyObjectLockingsByField(sampleIDs.Select(s => s.ToString()).ToList(),
                                                    "RecordID", "BelongsTo=Sample");
                        }
                        if (extendedItems.Contains(SampleManagerExtendedItem.SubContractSampleDetail))
                        {
                            sampleMessage.SubContractSampleDetailSOList =
                                new SubContractSampleDetailService().GetManySubContractSampleDetailBySourceSampleID(sampleIDs.Select(s => s.ToString()).ToList());
                        }
                        if (extendedItems.Contains(SampleManagerExtendedItem.SampleContainer))
                        {
                            // The IDs are joined into one comma-separated string; sample IDs 3 and
                            // 4 are sent as "3,4".
                            sampleMessage.SampleContainerSOList =
                                GetSampleContainersByFields("SampleID", string.Join(",", sampleIDs));
                        }

                        if (extendedItems.Contains(SampleManagerExtendedItem.JobStorageRegime))
                        {
                            sampleMessage.JobStorageRegimeSOList =
                                GetManyJobStorageRegimesByFieldIDs("SampleID", string.Join(",", sampleIDs));
                        }
                    }
                }

                return sampleMessage;
            }
            catch(Exception ex)
            {
                // The log message names the namespace of the declaring type rather than the method
                // itself.
                BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> " + System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Namespace, ex);
                throw;
            }
        }
        private List<SampleSO> GetSamplesByJobID(long jobID)
        {
            SampleService sampleService = new SampleService();
            return sampleService.GetSamplesByJobID(jobID);
        }

        private List<SampleSO> GetSamplesBySampleIDs(List<long> sampleIDs)
        {
            SampleService sampleService = new SampleService();
            return sampleService.GetManySamples(sampleIDs);
        }

        private List<TestSO> GetTestsBySamples(List<SampleSO> sampleSOs)
        {
            // The IDs are de-duplicated before joining, so samples 8, 8 and 9 are sent as "8,9";
            // an empty list gives an empty string.
            string sampleIDs = string.Join(",", sampleSOs.Select(s => s.SampleID.ToString()).Distinct());
            TestService testService = new TestService();
            return testService.GetManyTestBySampleIDs(sampleIDs);
        }

        private List<TestSO> GetTestsByJobID(long jobID)
        {
            TestService testService = new TestService();
            return testService.GetTestByJobID(jobID);
        }

        private List<ResultSO> GetResultsBySamples(List<SampleSO> sampleSOs)
        {
            string sampleIDs = string.Join(",", sampleSOs.Select(s => s.SampleID.ToString()).Distinct());
            ResultService resultService = new ResultService();
            return resultService.GetResultsBySampleIDs(sampleIDs);
        }

        private List<ResultSO> GetResultsByJobID(long jobID)
        {
            ResultService resultService = new ResultService();
            return resultService.GetResultsByJobID(jobID);
        }

        private List<ResultSO> GetResultsByBatchID(long batchID)
        {
            ResultService resultService = new ResultService();
            return resultService.GetResultsByBatchID(batchID);
        }

        private List<SpecSO> GetSpecsBySamples(List<SampleSO> sampleSOs)
        {
            // Unlike the test and result helpers, the spec helpers pass the IDs as a list without
            // removing duplicates.
            var sampleIDs = sampleSOs.Select(sample => sample.SampleID.ToString());
            SpecService specService = new SpecService();
            return specService.GetManySpecsByField(sampleIDs.ToList(), "SampleID");
        }

        private List<SampleToSpecSO> GetSampleToSpecsBySamples(List<SampleSO> sampleSOs)
        {
            // This is the only spec helper that passes the IDs as numbers rather than strings.
            var sampleIDs = sampleSOs.Select(sample => sample.SampleID);
            SampleToSpecService sampleToSpecService = new SampleToSpecService();
            return sampleToSpecService.GetSampleToSpecsBySampleIDs(sampleIDs.ToList());
        }

        private List<SampleSpecSO> GetSampleSpecsBySamples(List<SampleSO> sampleSOs)
        {
            var sampleIDs = sampleSOs.Select(sample => sample.SampleID.ToString());
            SampleSpecService sampleSpecService = new SampleSpecService();
            return sampleSpecService.GetManySampleSpecsByField(sampleIDs.ToList(), "SampleID", "");
        }

        private List<ResultSpecSO> GetResultSpecsBySamples(List<SampleSO> sampleSOs)
        {
            var sampleIDs = sampleSOs.Select(sample => sample.SampleID.ToString());
            ResultSpecService resultSpecService = new ResultSpecService();
            return resultSpecService.GetManyResultSpecsByField(sampleIDs.ToList(), "SampleID");
        }

        private List<JobReportsSO> GetJobReportsByJobID(long jobID)
        {
            ReportService reportService = new ReportService();
            // The search reads criteria by position: jobID fills the first big-int slot,
            // SearchObjects holds true and then null, and the other arrays are fixed-length arrays
            // of empty slots.
            WCFSearchParameter wcfParam = new WCFSearchParameter
            {
                SearchObjects = new object[] { true, null },
                SearchInts = new int?[9],
                SearchBigInts = new long?[] { jobID },
                SearchStrings = new string[3]
            };
            return reportService.JobReportsSearch(wcfParam);
        }

        private List<ClientSO> GetClientsForJobByJobID(long jobID)
        {
            ClientService clientService = new ClientService();
            List<ClientSO> clientSOList = new List<ClientSO>();

            // jobID fills the first big-int slot; the int, string and date arrays have fixed
            // lengths and hold only empty slots.
            WCFSearchParameter jobClientSearchParameter = new WCFSearchParameter
            {
                SearchInts = new int?[10],
                SearchStrings = new string[7],
                SearchBigInts = new long?[] { jobID },
                SearchDates = new DateTime?[1]
            };
            // A job is linked to its clients through job-client records, which are searched first
            // and then used to load the client details.
            List<JobClientSO> jobClientSOList = new JobClientService().JobClientSearch(jobClientSearchParameter);

            // When a job has no job-client records, an empty list is returned rather than null.
            if (jobClientSOList != null && jobClientSOList.Count > 0)
            {
                // Client IDs are not de-duplicated before the lookup.
                IEnumerable<int> clientIDs = jobClientSOList.Select(clientSO => clientSO.ClientID);
                clientSOList = clientService.GetManyClientsByClientID(clientIDs.ToList());
            }

            return clientSOList;
        }

        private List<ReportingTemplateSO> GetReportingTemplatesByDivisionID(short? divisionID, int? locationID = null)
        {
            ReportingTemplateService reportingTemplateService = new ReportingTemplateService();
            // Index 1 holds the division and index 2 the location; every other slot of the 17
            // stays null. The email template helper below uses the same two slots in a 13-slot
            // array.
            int?[] searchInts = new int?[17];
            searchInts[1] = divisionID;
            searchInts[2] = locationID;
            WCFSearchParameter wcfParam = new WCFSearchParameter
            {
                SearchObjects = new object[] { true },
                SearchInts = searchInts,
                SearchStrings = new string[4]
            };
            return reportingTemplateService.ReportingTemplateSearch(wcfParam);
        }

        private List<EmailTemplateSO> GetEmailTemplatesByDivisionID(short? divisionID, int? locationID = null)
        {
            EmailTemplateService emailTemplateService = new EmailTemplateService();
            int?[] searchInts = new int?[13];
            searchInts[1] = divisionID;
            searchInts[2] = locationID;
            WCFSearchParameter wcfParam = new WCFSearchParameter
            {
                SearchObjects = new object[] { true },
                SearchInts = searchInts,
                SearchStrings = new string[4]
            };
            return emailTemplateService.EmailTemplateSearch(wcfParam);
        }

        private List<SchemeSO> GetSchemesBySchemeIDs(string schemeIDs)
        {
            var schemeService = new SchemeService();
            return schemeService.GetManySchemesBySchemeIDs(schemeIDs);
        }

        private List<SchemeElementSO> GetSchemeElementsBySchemeIDs(string schemeIDs)
        {
            var schemeService = new SchemeService();
            return schemeService.GetManySchemesElementsBySchemeIDs(schemeIDs);
        }

        private List<SchemeElementSO> GetSchemeElementsByAnalysisCodes(int locationID, string analysisCodes)
        {
            var schemeService = new SchemeService();
            return schemeService.GetManySchemeElementsByAnalysisCodes(locationID, analysisCodes);
        }

        private List<CrossStandardCalculationTemplateSO> GetCrossStandardCalculationTemplatesByJobID(long jobID)
        {
            try
            {
                CrossStandardCalculationTemplateService crossStandardCalculationTemplateService = new CrossStandardCalculationTemplateService();

                WCFSearchParameter wcfParam = new WCFSearchParameter
                {
                    SearchObjects = new object[] { true },
                    SearchInts = new int?[] { null, (int)ApplicationConstant.CrossStandardCalcTemplateTypes.Spiked, null, null, (int)ApplicationConstant.CrossStandardCalcTemplateTypes.Standard, null, null },
                    SearchBigInts = new long?[] { null, jobID },
                    SearchStrings = new string[3]
                };


                return crossStandardCalculationTemplateService.CrossStandardCalculationTemplateSearch(wcfParam);
            }
            catch
            {
                throw;
            }
        }

        private List<CrossStandardCalculationTemplateDetailSO> GetManyCrossStandardCalculationTemplateDetailsByFieldIDs(string fieldIDs, string fieldName)
        {
            CrossStandardCalculationTemplateDetailService crossStandardCalculationTemplateDetailService = new CrossStandardCalculationTemplateDetailService();

            // The field IDs and field name are passed through unchanged.
            return crossStandardCalculationTemplateDetailService.GetManyCrossStandardCalculationTemplateDetailsByFieldIDs(fieldIDs, fieldName);
        }

        private List<SamplesJobCrossStandardCalculationSO> GetManySamplesJobCrossStandardCalculationByJobID(long jobID)
        {
            try
            {
                WCFSearchParameter wcfParam = new WCFSearchParameter
                {
                    SearchInts = new int?[4],
                    SearchStrings = new string[1],
                    SearchBigInts = new long?[] { null, null, jobID, null },
                };

                SamplesJobCrossStandardCalculationService samplesJobCrossStandardCalculationService = new SamplesJobCrossStandardCalculationService();
                return samplesJobCrossStandardCalculationService.SamplesJobCrossStandardCalculationSearch(wcfParam);
            }
            catch
            {
                throw;
            }
        }

        private List<JobTrackingWorkflowSO> GetManyJobTrackingWorkflowByJobID(long jobID)
        {
            try
            {
                WCFSearchParameter wcfParam = new WCFSearchParameter
                {
                    SearchObjects=new object[] { true },
                    SearchInts = new int?[5],
                    SearchBigInts = new long?[] { jobID },
                    SearchStrings = new string[3],
                };

                JobTrackingWorkflowService jobTrackingWorkflowService = new JobTrackingWorkflowService();
                return jobTrackingWorkflowService.JobTrackingWorkflowSearch(wcfParam);
            }
            catch
            {
                throw;
            }
        }

        private List<UserToRoleSO> GetUserToRoles(short? divisionID,  int? selectedLocationID, int flags)
        {
            try
            {
                UserAuthenticationService userService = new UserAuthenticationService();
                WCFSearchParameter wcfParam = new WCFSearchParameter
                {
                    SearchInts = new int?[] { selectedLocationID, null, null, null, null, null, (int?)divisionID, flags, },
                    SearchStrings = new string[] {  null, null, },
                    SearchObjects = new object[] { true, null }

                };

                return userService.UserToRoleSearch(wcfParam);
            }
            catch
            {
                throw;
            }
        }
    }
}
