/*
 * Builds production-list views: each public method asks a data controller for business-entity rows
 * and copies each row into a service object through the private translators at the end.
 * GetProductionListWithDigestStatistics reads three per-location sets and joins them in memory. It
 * attaches each job's digest statistics, then stamps stage statuses from tracking rows whose job
 * and digest/analysis code pair match. The filtered GetProductionListWithJobLabSection reads lab
 * sections for all listed jobs in one generic search and groups them by JobID, while its
 * two-argument overload fetches them job by job. Every public method logs an exception with the
 * same message and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System.Threading.Tasks;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, and each method creates its own controllers and services, so one instance
    /// can be reused across calls and carries nothing from one call to the next.
    /// </summary>
    public class ProductionListService
    {
        /// <summary>
        /// Returns one service object per row the data controller yields for the location, in the
        /// controller's order. An empty result gives an empty list, not null.
        /// </summary>
        public List<ProductionListSO> GetProductionList(int locationID)
        {
            List<ProductionListSO> productionLists = new List<ProductionListSO>();

            try
            {
                ProductionListDataController dataController = new ProductionListDataController();
                // The named argument fills divisionID explicitly with null and leaves any other
                // optional parameters of the controller call at their defaults.
                var coll = dataController.GetProductionList(locationID, divisionID: null);
                foreach (ProductionList stdBE in coll)
                {
                    ProductionListSO stdSO = new ProductionListSO();
                    // The service object is created before translation, so a null row from the
                    // controller still yields an entry with default values, because the translator
                    // returns early on null.
                    TranslateProductionListBEToSO(stdBE, ref stdSO);
                    productionLists.Add(stdSO);
                }
            }
            catch (Exception exp)
            {
                // The bare throw rethrows the same exception with its stack trace intact after
                // logging. Callers therefore get the underlying data-layer error and no partial
                // list.
                BVLogger.LogException("Error in OblavanServiceLibrary ProductionListService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return productionLists;
        }

        /// <summary>
        /// Looks up production-list rows for a given set of job IDs in one data-controller call
        /// rather than one call per ID.
        /// </summary>
        public List<ProductionListSO> GetProductionListByJobIDs(List<string> jobIDs)
        {
            List<ProductionListSO> productionLists = new List<ProductionListSO>();

            try
            {
                ProductionListDataController dataController = new ProductionListDataController();
                // The ID list is packed into a single XML string. The "ProductionList" and "JobID"
                // names passed here must match what the GetManyByIDS lookup reads.
                string jobIDsXml = HelperMethods.XMLStringBuilder("ProductionList", "JobID", jobIDs);
                // The enum value selects the job-ID variant of the generic many-by-IDs lookup.
                // Another selector would read the same XML as a different kind of ID.
                var coll = dataController.GetManyByIDS(jobIDsXml, ProductionListGetMany.GetManyProductionListByJobIDs);
                foreach (ProductionList stdBE in coll)
                {
                    ProductionListSO stdSO = new ProductionListSO();
                    TranslateProductionListBEToSO(stdBE, ref stdSO);
                    productionLists.Add(stdSO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductionListService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return productionLists;
        }

        /// <summary>
        /// Produces the same list as GetProductionList but fills JobDigestStatistics on each job
        /// with six stage statuses. The statistics and the tracking rows are read once per call and
        /// matched in memory, not queried per job.
        /// </summary>
        public List<ProductionListSO> GetProductionListWithDigestStatistics(int locationID)
        {
            List<ProductionListSO> productionLists = new List<ProductionListSO>();

            try
            {
                ProductionListDataController dataController = new ProductionListDataController();
                var coll = dataController.GetProductionList(locationID, divisionID: null);
                // Both of these lists are filled through Parallel.ForEach, so their element order
                // is not the database order. Any step below that depends on order inherits that.
                var digestibility = GetJobDigestStatistic(locationID);
                var tracking = GetPriorityJobTracking(locationID);

                foreach (ProductionList stdBE in coll)
                {
                    ProductionListSO stdSO = new ProductionListSO();
                    TranslateProductionListBEToSO(stdBE, ref stdSO);
                    // Selects this job's statistics by JobID. Each statistic belongs to exactly
                    // one job, so mutating the items below never affects another job's entry. The
                    // scan over all statistics runs once per job.
                    stdSO.JobDigestStatistics = digestibility.Where(c => c.JobID == stdSO.JobID).ToList();

                    foreach (var item in stdSO.JobDigestStatistics)
                    {
                        // Every stage starts as "-", so a stage keeps "-" when no tracking row
                        // exists for it. It also stays "-" when either code is blank.
                        item.DigestWeighing = "-";
                        item.Digestion = "-";
                        item.Fusion = "-";
                        item.Analysis = "-";
                        item.QC = "-";
                        item.PreWeighing = "-";

                        // Both codes must hold non-whitespace text. Without them no key can be
                        // built, and all six stages stay "-".
                        if (!string.IsNullOrWhiteSpace(item.DigestCode) &&
                            !string.IsNullOrWhiteSpace(item.AnalysisCode))
                        {
                            // Builds the key that tracking rows carry in ConnectingString, for
                            // example DigestCode " D1 " and AnalysisCode "A2" give "D1/A2". Both
                            // sides are trimmed before the ordinal comparison below.
                            string connectionString = $"{item.DigestCode.Trim()}/{item.AnalysisCode.Trim()}";
                            var digTracking = tracking
                                            .Where(s => s.JobID == item.JobID
                                                     && s.ConnectingString.Trim() == connectionString)
                                            .ToList();

                            // Each matching tracking row updates only the stage named by its
                            // process. If two rows name the same process, the one met later in the
                            // tracking list wins, and that list's order comes from the parallel
                            // fill.
                            foreach (var dig in digTracking)
                            {
                                // Process names are compared without regard to case. A name that
                                // matches none of the six branches is ignored.
                                if (dig.TrackingProcessName.Equals("DigestWeighing", StringComparison.OrdinalIgnoreCase))
                                {
                                    item.DigestWeighing = dig.StatusName;
                                    item.DigestWeighingUpdatedOn = dig.UpdatedOn;
                                    item.DigestWeighingUpdatedBy = dig.UpdatedBy;
                                }
                                else if (dig.TrackingProcessName.Equals("Digestion", StringComparison.OrdinalIgnoreCase))
                                {
                                    item.Digestion = dig.StatusName;
                                    item.DigestionUpdatedOn = dig.UpdatedOn;
                                    item.DigestionUpdatedBy = dig.UpdatedBy;
                                }
                                else if (dig.TrackingProcessName.Equals("Fusion", StringComparison.OrdinalIgnoreCase))
                                {
                                    item.Fusion = dig.StatusName;
                                    item.FusionUpdatedOn = dig.UpdatedOn;
                                    item.FusionUpdatedBy = dig.UpdatedBy;
                                }
                                else if (dig.TrackingProcessName.Equals("Instrumentation", StringComparison.OrdinalIgnoreCase))
                                {
                                    // Tracking rows for the "Instrumentation" process feed the
                                    // Analysis fields, so the stage label and the process name
                                    // differ here.
                                    item.Analysis = dig.StatusName;
                                    item.AnalysisUpdatedOn = dig.UpdatedOn;
                                    item.AnalysisUpdatedBy = dig.UpdatedBy;
                                }
                                else if (dig.TrackingProcessName.Equals("QC", StringComparison.OrdinalIgnoreCase))
                                {
                                    item.QC = dig.StatusName;
                                    item.QCUpdatedOn = dig.UpdatedOn;
                                    item.QCUpdatedBy = dig.UpdatedBy;
                                }
                                else if (dig.TrackingProcessName.Equals("PreWeighing", StringComparison.OrdinalIgnoreCase))
                                {
                                    item.PreWeighing = dig.StatusName;
                                    item.PreWeighingUpdatedOn = dig.UpdatedOn;
                                    item.PreWeighingUpdatedBy = dig.UpdatedBy;
                                }
                            }
                        }
                    }

                    productionLists.Add(stdSO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductionListService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return productionLists;
        }

        /// <summary>
        /// Filtered variant: passes every filter straight to the data controller. It then loads lab
        /// sections for all returned jobs with one stored-procedure call and attaches to each job
        /// the sections whose JobID matches.
        /// </summary>
        public List<ProductionListSO> GetProductionListWithJobLabSection(int locationID, short? divisionID = null,
                                                                        string jobName = null,
                                                                        string clientIDs = null,
                                                                        string productionIDs = null,
                                                                        string gradeIDs = null,
                                                                        string jobStatus = null,
                                                                        string labSection = null,
                                                                        bool isTargetDate = false,
                                                                        DateTime? targetDateFrom = null,
                                                                        DateTime? targetDateTo = null,
                                                                        string clientSampleNo = null,
                                                                        DateTime? jobReceivedDateFrom = null,
                                                                        DateTime? jobReceivedDateTo = null,
                                                                        string sortBy = null,
                                                                        string jobTypeIds = null)
        {
            List<ProductionListSO> productionLists = new List<ProductionListSO>();

            try
            {
                ProductionListDataController productionListDataController = new ProductionListDataController();
                // jobTypeIds is passed by name while the other arguments are positional, so their
                // order must keep matching the controller's parameter list.
                var productionListBEs = productionListDataController.GetProductionList(locationID, divisionID, jobName, clientIDs, productionIDs, gradeIDs, jobStatus, labSection, isTargetDate, targetDateFrom, targetDateTo, clientSampleNo, jobReceivedDateFrom, jobReceivedDateTo, sortBy, jobTypeIds: jobTypeIds);

                // Distinct keeps each job ID once even if a job appears in several rows, for
                // example IDs 101, 102, 101 become "101,102" in the next step.
                var jobIDs = productionListBEs.Select(x => x.JobID).Distinct().ToList();
                var jobIdsCommaSeparatedString = string.Join(",", jobIDs);

                // The comma-separated IDs go into the exec statement as one quoted string argument
                // to the stored procedure.
                var rawsql = "exec GetManyJobLabSectionWithAnalysisDataByManyJobIDs @jobIDs='" + jobIdsCommaSeparatedString + "'";

                // SearchStrings lists the result column names in the order the mapping below reads
                // them by index. The raw SQL rides in the third SearchObjects slot.
                WCFSearchParameter wcfsp = new WCFSearchParameter
                {
                    SearchStrings = new String[] { "JobLabSectionID", "JobID", "LabSectionID", "LastUpdatedOn", "LastUpdatedBy", "CreatedOn", "CreatedBy", "TargetDate", "TotalScheme", "SuiteLabSectionID", "Reason", "Flags", "TotalReportable", "TotalApproved" },
                    SearchObjects = new object[] { string.Empty, string.Empty, rawsql, }
                };
                CommonService _cs = new CommonService();
                // Each result's Results array is read by position, so its index order must follow
                // the SearchStrings list above.
                var results = _cs.GenericSearchILSQL(wcfsp, true, null);
                List<JobLabSectionSO> jobLabSections = new List<JobLabSectionSO>();
                foreach (var res in results)
                {
                    // Null columns map to fallbacks: -1 for the three IDs, an empty string for
                    // text fields, and null for dates, SuiteLabSectionID, Flags and TotalApproved.
                    // TotalScheme falls back to 0. Convert calls throw if a non-null value cannot
                    // be converted, which ends the whole call through the catch block.
                    var jls = new JobLabSectionSO()
                    {
                        JobLabSectionID = res.Results[0] == null ? -1 : Convert.ToInt64(res.Results[0]),
                        JobID = res.Results[1] == null ? -1 : Convert.ToInt64(res.Results[1]),
                        LabSectionID = res.Results[2] == null ? -1 : Convert.ToInt32(res.Results[2]),
                        LastUpdatedOn = res.Results[3] == null ? (DateTime?)null : Convert.ToDateTime(res.Results[3]),
                        LastUpdatedBy = res.Results[4] == null ? "" : Convert.ToString(res.Results[4]),
                        CreatedOn = res.Results[5] == null ? (DateTime?)null : Convert.ToDateTime(res.Results[5]),
                        CreatedBy = res.Results[6] == null ? "" : Convert.ToString(res.Results[6]),
                        TargetDate = res.Results[7] == null ? (DateTime?)null : Convert.ToDateTime(res.Results[7]),
                        SuiteLabSectionID = res.Results[9] == null ? (int?)null : Convert.ToInt32(res.Results[9]),
                        Reason = res.Results[10] == null ? "" : Convert.ToString(res.Results[10]),
                        Flags = res.Results[11] == null ? (int?)null : Convert.ToInt32(res.Results[11]),
                        TotalScheme = res.Results[8] == null ? 0 : Convert.ToInt32(res.Results[8]),
                        TotalApproved = res.Results[13] == null ? (int?)null : Convert.ToInt32(res.Results[13])
                    };

                    jobLabSections.Add(jls);
                }

                foreach (var stdBE in productionListBEs)
                {
                    ProductionListSO stdSO = new ProductionListSO();
                    TranslateProductionListBEToSO(stdBE, ref stdSO);

                    // Groups in memory by JobID. A job with no lab-section rows gets an empty list
                    // rather than null.
                    stdSO.JobLabSections = jobLabSections.Where(x => x.JobID == stdBE.JobID).ToList();

                    productionLists.Add(stdSO);

                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductionListService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return productionLists;
        }

        /// <summary>
        /// Two-argument overload: returns the unfiltered list for the location and division. It
        /// fetches lab sections through JobLabSectionsService with one call per job, so the number
        /// of calls grows with the job count.
        /// </summary>
        public List<ProductionListSO> GetProductionListWithJobLabSection(int locationID, short? divisionID = null)
        {
            List<ProductionListSO> productionLists = new List<ProductionListSO>();

            try
            {
                ProductionListDataController productionListDataController = new ProductionListDataController();
                var productionListBEs = productionListDataController.GetProductionList(locationID, divisionID);

                foreach (var stdBE in productionListBEs)
                {
                    ProductionListSO stdSO = new ProductionListSO();
                    TranslateProductionListBEToSO(stdBE, ref stdSO);

                    JobLabSectionsService jobLabSectionsService = new JobLabSectionsService();
                    // Any exception from this per-job call aborts the whole list and is logged and
                    // rethrown by the catch below.
                    var coll1 = jobLabSectionsService.GetManyJobLabSectionByJobID(stdBE.JobID);

                    // The list is always created, so a job with no sections gets an empty
                    // collection, not null.
                    stdSO.JobLabSections = new List<JobLabSectionSO>();
                    foreach (var stdBE1 in coll1)
                    {
                        stdSO.JobLabSections.Add(stdBE1);
                    }

                    productionLists.Add(stdSO);
                }
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductionListService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return productionLists;
        }

        /// <summary>
        /// Converts the location's digest-statistic rows into service objects in parallel. The
        /// returned list holds one object per row, but not in the controller's order.
        /// </summary>
        public List<JobDigestStatisticSO> GetJobDigestStatistic(int locationID)
        {
             var coll = new List<JobDigestStatisticSO>();

            try
            {
                JobDigestStatisticDataController dataController = new JobDigestStatisticDataController();
                var wfBEColl = dataController.GetJobDigestStatistic(locationID);
                // A local lock object guards the shared list, because List<T>.Add is not safe when
                // several Parallel.ForEach workers call it at once.
                var jobDigestlock = new object();

                // Parallel ForEach Loop
                Parallel.ForEach(wfBEColl, (stdBE) =>
                {
                    JobDigestStatisticSO stdSO = new JobDigestStatisticSO();
                    TranslateJobDigestStatisticBEToSO(stdBE, ref stdSO);
                    // Only the Add is locked, so translations run concurrently and just the list
                    // insertion is serialized.
                    lock (jobDigestlock)
                    {
                        coll.Add(stdSO);
                    }
                });
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductionListService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return coll;
        }

        /// <summary>
        /// Converts the location's tracking rows the same way as GetJobDigestStatistic: translated
        /// in parallel and gathered under a lock, with no guaranteed order.
        /// GetProductionListWithDigestStatistics matches these rows by JobID and ConnectingString.
        /// </summary>
        public List<JobPriorityTrackingStatusSO> GetPriorityJobTracking(int locationID)
        {
            var coll = new List<JobPriorityTrackingStatusSO>();

            try
            {
                JobTrackingStatusDataController jobTrackingStatusDataController = new JobTrackingStatusDataController();
                var wfBEColl = jobTrackingStatusDataController.GetPriorityJobTracking(locationID);
                var jobTrackinglock = new object();

                // Parallel ForEach Loop
                Parallel.ForEach(wfBEColl, (stdBE) =>
                {
                    JobPriorityTrackingStatusSO stdSO = new JobPriorityTrackingStatusSO();
                    TranslateJobPriorityTrackingStatusBEToSO(stdBE, ref stdSO);
                    // Parallel.ForEach waits for all workers before returning, so coll is complete
                    // when the method returns it. An exception in a worker surfaces as an
                    // AggregateException, which the catch logs and rethrows.
                    lock (jobTrackinglock)
                    {                       
                        coll.Add(stdSO);
                    }
                });
            }
            catch (Exception exp)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ProductionListService Class -> BraveNor.LIMS.ServicesLibrary", exp);
                throw;
            }

            return coll;
        }

        #region Translators
        /// <summary>
        /// Copies fields from the entity onto an already created service object. A null entity
        /// leaves the target untouched, with its defaults.
        /// </summary>
        private void TranslateProductionListBEToSO(ProductionList _objBE, ref ProductionListSO _objSO)
        {
            if (_objBE == null)
                return;

            _objSO.Age = _objBE.Age;
            _objSO.ClientID = _objBE.ClientID;
            _objSO.ClientName = _objBE.ClientName;
            _objSO.DateFinished = _objBE.DateFinished;
            _objSO.DateReceived = _objBE.DateReceived;
            _objSO.EstimatedDaysToFinish = _objBE.EstimatedDaysToFinish;
            _objSO.Flags = _objBE.Flags;
            _objSO.JobID = _objBE.JobID;
            _objSO.JobName = _objBE.JobName;        
            _objSO.ClientSampleCount = _objBE.ClientSampleCount;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.TargetDaysToFinish = _objBE.TargetDaysToFinish;
            _objSO.Flags = _objBE.Flags;
            _objSO.ProductionListPriority = _objBE.ProductionListPriority;
            _objSO.SampleTypeID = _objBE.SampleTypeID;
            _objSO.FirstClientSampleNo = _objBE.FirstClientSampleNo;
            _objSO.LastClientSampleNo = _objBE.LastClientSampleNo;
            _objSO.JobPercentDone = _objBE.JobPercentDone;
            _objSO.IsReportMark = _objBE.IsReportMark;
            _objSO.ProductID = _objBE.ProductID;
            _objSO.GradeID = _objBE.GradeID;
            _objSO.GradeName = _objBE.GradeName;
            _objSO.ProductName = _objBE.ProductName;
            _objSO.ActivatedOn = _objBE.ActivatedOn;
            _objSO.JobTypeID = _objBE.JobTypeID;
            _objSO.ReceivedDateFromOMS = _objBE.ReceivedDateFromOMS;
            _objSO.TargetDate = _objBE.TargetDate;
            _objSO.TargetDateApprovedOn = _objBE.TargetDateApprovedOn;
            _objSO.JobMessageCount = _objBE.JobMessageCount;
            _objSO.CreatedOn = _objBE.CreatedOn;
            // The entity counts are nullable but the service object's are not, so a missing sample
            // or element count becomes 0.
            _objSO.JobSampleCount = _objBE.JobSampleCount ?? 0;
            _objSO.JobElementCount = _objBE.JobElementCount ?? 0;
        }

        /// <summary>
        /// Copies the service object back onto an entity. Unlike the reverse translator it also
        /// carries PulverizerStatusID and PriorityStatusID, and it has no null check, so both
        /// arguments must be non-null.
        /// </summary>
        private void TranslateProductionListSOToBE(ProductionListSO _objSO, ref ProductionList _objBE)
        {
             
            _objBE.Age = _objSO.Age;
            _objBE.ClientID = _objSO.ClientID;
            _objBE.ClientName = _objSO.ClientName;
            _objBE.DateFinished = _objSO.DateFinished;
            _objBE.DateReceived = _objSO.DateReceived;
            _objBE.EstimatedDaysToFinish = _objSO.EstimatedDaysToFinish;
            _objBE.Flags = _objSO.Flags;
            _objBE.JobID = _objSO.JobID;
            _objBE.JobName = _objSO.JobName;
            _objBE.PulverizerStatusID = _objSO.PulverizerStatusID;
            _objBE.PriorityStatusID = _objSO.PriorityStatusID;
            _objBE.ClientSampleCount = _objSO.ClientSampleCount;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.TargetDaysToFinish = _objSO.TargetDaysToFinish;
            _objBE.Flags = _objSO.Flags;
            _objBE.ProductionListPriority = _objSO.ProductionListPriority;
            _objBE.SampleTypeID = _objSO.SampleTypeID;
            _objBE.FirstClientSampleNo = _objSO.FirstClientSampleNo;
            _objBE.LastClientSampleNo = _objSO.LastClientSampleNo;
            _objBE.JobPercentDone = _objSO.JobPercentDone;
            _objBE.IsReportMark = _objSO.IsReportMark;
            _objBE.ProductID = _objSO.ProductID;
            _objBE.GradeID = _objSO.GradeID;
            _objBE.GradeName = _objSO.GradeName;
            _objBE.ActivatedOn = _objSO.ActivatedOn;
            _objBE.ProductName = _objSO.ProductName;
            _objBE.JobTypeID = _objSO.JobTypeID;
            _objBE.ReceivedDateFromOMS = _objSO.ReceivedDateFromOMS;
            _objBE.TargetDate = _objSO.TargetDate;
            _objBE.TargetDateApprovedOn = _objSO.TargetDateApprovedOn;
            _objBE.JobMessageCount = _objSO.JobMessageCount;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.JobSampleCount = _objSO.JobSampleCount;
            _objBE.JobElementCount = _objSO.JobElementCount;

        }

        /// <summary>
        /// Copies the fourteen digest-statistic fields, including DigestCode and AnalysisCode.
        /// GetProductionListWithDigestStatistics builds its tracking key from those two codes. A
        /// null entity leaves the target at defaults.
        /// </summary>
        private void TranslateJobDigestStatisticBEToSO(JobDigestStatistic _objBE, ref JobDigestStatisticSO _objSO)
        {
            if (_objBE == null)
                return;

            _objSO.ResultsIN = _objBE.ResultsIN;
            _objSO.ResultsNOTIN = _objBE.ResultsNOTIN;
            _objSO.WeightsIN = _objBE.WeightsIN;
            _objSO.WeightsNOTIN = _objBE.WeightsNOTIN;
            _objSO.CheckResultsIN = _objBE.CheckResultsIN;
            _objSO.CheckResultsNOTIN = _objBE.CheckResultsNOTIN;
            _objSO.CheckWeightsIN = _objBE.CheckWeightsIN;
            _objSO.CheckWeightsNOTIN = _objBE.CheckWeightsNOTIN;
            _objSO.DigestCode = _objBE.DigestCode;
            _objSO.AnalysisCode = _objBE.AnalysisCode;
            _objSO.JobID = _objBE.JobID;
            _objSO.Determin = _objBE.Determin;
            _objSO.UpdatedOn = _objBE.UpdatedOn;
            _objSO.Stage = _objBE.Stage;
        }

        /// <summary>
        /// Reverse of the digest-statistic translator with the same field set. Both objects must be
        /// non-null, since there is no guard.
        /// </summary>
        private void TranslateJobDigestStatisticSOToBE(JobDigestStatisticSO _objSO, ref JobDigestStatistic _objBE)
        {

            _objBE.ResultsIN = _objSO.ResultsIN;
            _objBE.ResultsNOTIN = _objSO.ResultsNOTIN;
            _objBE.WeightsIN = _objSO.WeightsIN;
            _objBE.WeightsNOTIN = _objSO.WeightsNOTIN;
            _objBE.CheckResultsIN = _objSO.CheckResultsIN;
            _objBE.CheckResultsNOTIN = _objSO.CheckResultsNOTIN;
            _objBE.CheckWeightsIN = _objSO.CheckWeightsIN;
            _objBE.CheckWeightsNOTIN = _objSO.CheckWeightsNOTIN;
            _objBE.DigestCode = _objSO.DigestCode;
            _objBE.AnalysisCode = _objSO.AnalysisCode;
            _objBE.JobID = _objSO.JobID;
            _objBE.Determin = _objSO.Determin;
            _objBE.UpdatedOn = _objSO.UpdatedOn;
            _objBE.Stage = _objSO.Stage;

        }

        /// <summary>
        /// Copies tracking fields, including TrackingProcessName, StatusName and ConnectingString,
        /// which drive the stage matching in GetProductionListWithDigestStatistics. A null entity
        /// leaves the target at defaults.
        /// </summary>
        private void TranslateJobPriorityTrackingStatusBEToSO(JobPriorityTrackingStatus _objBE, ref JobPriorityTrackingStatusSO _objSO)
        {
            if (_objBE == null)
                return;

            _objSO.AnalysisLocationID = _objBE.AnalysisLocationID;
            _objSO.TrackingProcessID = _objBE.TrackingProcessID;
            _objSO.CurrentJobTrackingWorkflowDetailID = _objBE.CurrentJobTrackingWorkflowDetailID;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.StatusName = _objBE.StatusName;
            _objSO.TrackingProcessName = _objBE.TrackingProcessName;
            _objSO.ConnectingString = _objBE.ConnectingString;
            _objSO.JobID = _objBE.JobID;
            _objSO.UpdatedBy = _objBE.UpdatedBy;
            _objSO.UpdatedOn = _objBE.UpdatedOn;
        }

        /// <summary>
        /// Reverse of the tracking translator with the same ten fields. It expects both objects to
        /// be non-null.
        /// </summary>
        private void TranslateJobPriorityTrackingStatusSOToBE(JobPriorityTrackingStatusSO _objSO, ref JobPriorityTrackingStatus _objBE)
        {

            _objBE.AnalysisLocationID = _objSO.AnalysisLocationID;
            _objBE.TrackingProcessID = _objSO.TrackingProcessID;
            _objBE.CurrentJobTrackingWorkflowDetailID = _objSO.CurrentJobTrackingWorkflowDetailID;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.StatusName = _objSO.StatusName;
            _objBE.TrackingProcessName = _objSO.TrackingProcessName;
            _objBE.ConnectingString = _objSO.ConnectingString;
            _objBE.JobID = _objSO.JobID;
            _objBE.UpdatedBy = _objSO.UpdatedBy;
            _objBE.UpdatedOn = _objSO.UpdatedOn;
        }

        #endregion Translators

    }

}
