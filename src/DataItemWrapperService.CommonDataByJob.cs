/*
 * Builds one wrapper object holding whichever parts of a job's data the caller names, and can also
 * return that wrapper as compressed JSON. GetCommonDataItemByJobID starts one delegate per data
 * area through Parallel.Invoke. Each delegate checks the requested name list and fills its own
 * properties of a shared wrapper instance. A load that needs another load's output, such as
 * schemes needing the job's tests, sits in the same delegate so it runs after that load.
 * GetCommonDataItemByJobIDCompressed calls that method and turns its result into a zipped JSON
 * byte array.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using BVUtilities.Helpers;
using Newtonsoft.Json;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Loads the requested data items of a job into a single wrapper.
    /// </summary>
    public partial class DataItemWrapperService
    {
        #region CommonDataItemWrapperSO

        /// <summary>
        /// Names in loadableDataItemList are matched exactly and case-sensitively by List.Contains,
        /// and "LoadAll" selects every area. Properties for areas that are not named are not
        /// assigned here. A null list makes every delegate throw a NullReferenceException, which
        /// reaches the catch below.
        /// </summary>
        public CommonDataItemWrapperSO GetCommonDataItemByJobID(long jobID, List<string> loadableDataItemList, short? divisionID = null, int? locationID = null)
        {
            // All delegates share this one instance, but each delegate assigns a different set of
            // its properties, so no two delegates write the same property.
            CommonDataItemWrapperSO commonDataItemWrapperSO;
            try
            {
                // Each of these service locals is assigned and used inside a single delegate only,
                // so none of them is touched by two threads at once.
                JobService jobService;
                JobDigestService jobDigestService;
                JobElementService jobElementService;
                JobLocationService jobLocationService;
                JobTrackingWorkflowDetailService jobTrackingWorkflowDetailService;
                NameValueSetService nameValueSetService;
                StorageService storageService;
                StorageSecondaryItemService storageSecondaryItemService;
                SuiteInclusionExclusionElementService suiteInclusionExclusionElementService;
                TrackingProcessTemplateService trackingProcessTemplateService;
                TrackingProcessWorkflowService trackingProcessWorkflowService;

                // Parallel.Invoke below gets 18 delegates, and at most 10 of them run at the same
                // time; the rest wait for a free slot.
                ParallelOptions po = new ParallelOptions
                {
                    MaxDegreeOfParallelism = 10
                };

                commonDataItemWrapperSO = new CommonDataItemWrapperSO();
                // Parallel.Invoke returns only after every delegate has finished, so the wrapper
                // is complete when it is returned. If any delegate throws, the exceptions are
                // gathered into an AggregateException after all delegates have ended.
                Parallel.Invoke(po,
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("Job")))
                        {
                            jobService = new JobService();
                            commonDataItemWrapperSO.JobSO = jobService.GetJobByID(jobID, null);
                        }
                    },
                    () =>
                    {
                        // Tests load first in this delegate because the scheme and scheme-element
                        // branches below read TestSOList, and they must see it already filled.
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("Test")))
                        {
                            commonDataItemWrapperSO.TestSOList = GetTestsByJobID(jobID);
                        }
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("Scheme")))
                        {
                            // If "Scheme" is requested without "Test" or "LoadAll", TestSOList is
                            // still null here and no schemes are loaded. An empty test list also
                            // skips the load.
                            if (commonDataItemWrapperSO.TestSOList != null && commonDataItemWrapperSO.TestSOList.Count > 0)
                            {
                                // Suite IDs are de-duplicated and comma-joined. For example, tests
                                // with SuiteID 5, 5 and 7 give "5,7", which is passed on as the
                                // scheme IDs.
                                string suiteIDs = string.Join(",", commonDataItemWrapperSO.TestSOList.Select(s => s.SuiteID).Distinct());
                                commonDataItemWrapperSO.SchemeSOList = GetSchemesBySchemeIDs(suiteIDs);
                            }
                        }
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("SchemeElement")))
                        {
                            // This uses the same rule as the scheme branch: without loaded,
                            // non-empty tests, no scheme elements are fetched.
                            if (commonDataItemWrapperSO.TestSOList != null && commonDataItemWrapperSO.TestSOList.Count > 0)
                            {
                                string suiteIDs = string.Join(",", commonDataItemWrapperSO.TestSOList.Select(s => s.SuiteID).Distinct());
                                commonDataItemWrapperSO.SchemeElementSOList = GetSchemeElementsBySchemeIDs(suiteIDs);
                            }
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("Sample")))
                        {
                            commonDataItemWrapperSO.SampleSOList = GetSamplesByJobID(jobID);
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("Result")))
                        {
                            commonDataItemWrapperSO.ResultSOList = GetResultsByJobID(jobID);
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("JobLocation")))
                        {
                            jobLocationService = new JobLocationService();
                            commonDataItemWrapperSO.JobLocationSOList = jobLocationService.GetJobLocationsByJobID(jobID);
                        }
                    },
                    () =>
                    {
                        // The template list loads first because the detail branch below builds its
                        // ID string from it.
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("CrossStandardCalculationTemplate")))
                        {
                            commonDataItemWrapperSO.CrossStandardCalculationTemplateSOList = GetCrossStandardCalculationTemplatesByJobID(jobID);
                        }
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("CrossStandardCalculationTemplateDetail")))
                        {
                            // Only a null check guards this branch. A template list that is loaded
                            // but empty still calls the detail lookup, with an empty ID string. If
                            // neither "CrossStandardCalculationTemplate" nor "LoadAll" was
                            // requested, the list stays null and details are skipped.
                            if (commonDataItemWrapperSO.CrossStandardCalculationTemplateSOList != null)
                            {
                                // These IDs are joined without de-duplication. For example,
                                // templates 3 and 8 give "3,8", and they are looked up by the
                                // CrossStandardCalculationTemplateID field.
                                string crossStandardCalculationTemplateIDs = string.Join(",", commonDataItemWrapperSO.CrossStandardCalculationTemplateSOList.Select(c => c.CrossStandardCalculationTemplateID));
                                commonDataItemWrapperSO.CrossStandardCalculationTemplateDetailSOList = GetManyCrossStandardCalculationTemplateDetailsByFieldIDs(crossStandardCalculationTemplateIDs, "CrossStandardCalculationTemplateID");
                            }
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("SamplesJobCrossStandardCalculation")))
                        {
                            commonDataItemWrapperSO.SamplesJobCrossStandardCalculationSOList = GetManySamplesJobCrossStandardCalculationByJobID(jobID);
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("BasisConversion")))
                        {
                            nameValueSetService = new NameValueSetService();
                            // Every detail of the basis-conversion name-value type is kept, with
                            // no further filtering.
                            commonDataItemWrapperSO.BasisConversionNameValueSetDetailSOList = nameValueSetService.GetAllNameValueSetDetailByNameValueType((int)NameValueTypeEnum.ResultConversion_Basis);
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("ResultChangeReason")))
                        {
                            // Only details whose name equals "ResultChangeReason", ignoring case,
                            // are kept. The IsNullOrEmpty test comes first so Equals is never
                            // called on a null name.
                            commonDataItemWrapperSO.ResultChangeReasonNameValueSetDetailSOList = new NameValueSetService().GetAllNameValueSetDetailByNameValueType((int)NameValueTypeEnum.ResultChangeReason).Where(n => !string.IsNullOrEmpty(n.NameValueSetDetailName) && n.NameValueSetDetailName.Equals("ResultChangeReason", StringComparison.OrdinalIgnoreCase)).ToList();
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("SuiteInclusionExclusionElement")))
                        {
                            suiteInclusionExclusionElementService = new SuiteInclusionExclusionElementService();
                            // The lookup takes a list of job IDs, so the single job is wrapped in
                            // a one-item list.
                            commonDataItemWrapperSO.SuiteInclusionExclusionElementSOList = suiteInclusionExclusionElementService.GetSuiteInclusionExclusionElementByJobIDs(new List<long> { jobID });
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("JobElement")))
                        {
                            jobElementService = new JobElementService();
                            commonDataItemWrapperSO.JobElementSOList = jobElementService.GetJobElementsByJobID(jobID);
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("JobDigest")))
                        {
                            jobDigestService = new JobDigestService();
                            commonDataItemWrapperSO.JobDigestSOList = jobDigestService.GetJobDigestByJobID(jobID);
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("JobTrackingWorkflow")))
                        {
                            // This delegate and the detail delegate below fetch job tracking data
                            // separately and may run at the same time.
                            commonDataItemWrapperSO.JobTrackingWorkflowSOList = GetManyJobTrackingWorkflowByJobID(jobID);
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("JobTrackingWorkflowDetail")))
                        {
                            jobTrackingWorkflowDetailService = new JobTrackingWorkflowDetailService();
                            commonDataItemWrapperSO.JobTrackingWorkflowDetailSOList = jobTrackingWorkflowDetailService.GetJobTrackingWorkflowDetailByJobID(jobID);
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("TrackingProcessWorkflow")))
                        {
                            trackingProcessWorkflowService = new TrackingProcessWorkflowService();
                            // This call takes no job ID, so its result is the same whichever job
                            // is requested. The template call below works the same way.
                            commonDataItemWrapperSO.TrackingProcessWorkflowSOList = trackingProcessWorkflowService.GetAllTrackingProcessWorkflow();
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("TrackingProcessTemplate")))
                        {
                            trackingProcessTemplateService = new TrackingProcessTemplateService();
                            commonDataItemWrapperSO.TrackingProcessTemplateSOList = trackingProcessTemplateService.GetAllTrackingProcessTemplate();
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("StorageItem")))
                        {
                            storageService = new StorageService();
                            // Storage items and secondary storage items are loaded in separate
                            // delegates by separate services.
                            commonDataItemWrapperSO.StorageItemSOList = storageService.GetStorageItemByJobID(jobID);
                        }
                    },
                    () =>
                    {
                        if (loadableDataItemList.Contains("LoadAll") || (loadableDataItemList.Contains("StorageSecondaryItem")))
                        {
                            storageSecondaryItemService = new StorageSecondaryItemService();
                            commonDataItemWrapperSO.StorageSecondaryItemSOList = storageSecondaryItemService.GetStorageSecondaryItemByJobID(jobID);
                        }
                    });

                // This line is reached only when every delegate completed without throwing.
                return commonDataItemWrapperSO;
            }
            catch (Exception ex)
            {
                // The failure is logged, typically as the AggregateException from Parallel.Invoke,
                // and then rethrown with a bare throw so its original stack trace is kept.
                BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The division and location arguments are passed straight through to the uncompressed
        /// method.
        /// </summary>
        public byte[] GetCommonDataItemByJobIDCompressed(long jobID, List<string> loadableDataItemList, short? divisionID, int? locationID)
        {
            // The whole wrapper is serialised with Json.NET's default settings, so properties this
            // call did not load are written with whatever value the wrapper holds for them. The
            // JSON string is then handed to CompressionHelper.Zip. Any exception from the load
            // propagates here after it has been logged.
            return CompressionHelper.Zip(JsonConvert.SerializeObject(this.GetCommonDataItemByJobID(jobID, loadableDataItemList, divisionID, locationID)));
        }

        #endregion CommonDataItemWrapperSO

    }
}
