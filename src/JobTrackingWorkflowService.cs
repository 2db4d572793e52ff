/*
 * Converts job tracking workflow records between service objects and data-layer entities, and runs
 * their get, insert, update, delete, search and bulk-process calls through a new data controller
 * on each call. Each data call goes through the two private translation methods at the end of the
 * class, which copy the same sixteen fields in each direction. ScannItemsAndUpdateStatus applies
 * one scan to three kinds of record in order: storage items, then batches, then jobs. It records
 * dependency rows and status-detail history against the matching workflow, and for storage items
 * it also updates the job's sample preparation fields. The three passes share a per-job cache of
 * workflows and lists of pending dependency changes.
 */
#region NameSpaces
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using System.Linq;
using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;
#endregion

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields. Every method builds the data controllers and other services it needs, so no
    /// state is carried from one call to the next.
    /// </summary>
    public class JobTrackingWorkflowService
    {

        #region Method

        /// <summary>
        /// Gets the Object by id.
        /// </summary>
        /// <param name="id">The id.</param>
        public JobTrackingWorkflowSO GetJobTrackingWorkflowByID(int id)
        {
            // The service object is created here and filled in place by the translator, so the
            // instance returned below is this same one.
            JobTrackingWorkflowSO _objSO = new JobTrackingWorkflowSO();
            try
            {
                // If GetOne hands back null, the translator's first member read throws a
                // NullReferenceException, and the catch below passes it on.
                BusinessEntities.JobTrackingWorkflow _objBE = new DAL.BusinessLogic.JobTrackingWorkflowDataController().GetOne(id);
                // The translator never reassigns its ref argument, so the object created above is
                // the one filled and returned.
                TranslateJobTrackingWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception)
            {
                // A bare throw rethrows the caught exception with its original stack trace, so
                // callers see the data layer's exception unchanged.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Gets the many object.
        /// </summary>
        /// <param name="id">The id.</param>
        public List<JobTrackingWorkflowSO> GetManyJobTrackingWorkflow(List<int> id)
        {
            // Each entity GetMany yields becomes one service object, in the order yielded. The
            // result's length therefore follows the controller's answer, not the number of IDs
            // passed.
            List<JobTrackingWorkflowSO> _objLstSO = new List<JobTrackingWorkflowSO>();
            try
            {
                foreach (BusinessEntities.JobTrackingWorkflow _objBE in new DAL.BusinessLogic.JobTrackingWorkflowDataController().GetMany(id))
                {
                    // A fresh service object per entity keeps the list entries independent.
                    // Reusing one instance would leave every entry pointing at the same object,
                    // holding the last row's values.
                    JobTrackingWorkflowSO _objSO = new JobTrackingWorkflowSO();
					TranslateJobTrackingWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                // This is the only method in the class that logs before rethrowing; every other
                // catch rethrows without logging.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary JobTrackingWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objLstSO;
        }

        /// <summary>
        /// Gets the All object.
        /// </summary>
        public List<JobTrackingWorkflowSO> GetAllJobTrackingWorkflow()
        {
            // Same per-entity translation as GetManyJobTrackingWorkflow, but over every row GetAll
            // returns. An empty result gives an empty list rather than null.
            List<JobTrackingWorkflowSO> _objLstSO = new List<JobTrackingWorkflowSO>();
            try
            {
                foreach (BusinessEntities.JobTrackingWorkflow _objBE in new DAL.BusinessLogic.JobTrackingWorkflowDataController().GetAll())
                {
                    JobTrackingWorkflowSO _objSO = new JobTrackingWorkflowSO();
                    TranslateJobTrackingWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return _objLstSO;
        }


        /// <summary>
        /// Inserts the object.
        /// </summary>
        /// <param name="JobTrackingWorkflow">The JobTrackingWorkflow.</param>
        public JobTrackingWorkflowSO InsertJobTrackingWorkflow(JobTrackingWorkflowSO JobTrackingWorkflow)
        {
            // The caller's object is translated into a new entity and inserted. The key generated
            // for the returned entity is then written back onto that same caller object, which is
            // what the method returns.
            try
            {
                BusinessEntities.JobTrackingWorkflow _objBE = new BusinessEntities.JobTrackingWorkflow();
                TranslateJobTrackingWorkflowServiceObjectToBusinessEntity(JobTrackingWorkflow, ref _objBE);
                _objBE = new DAL.BusinessLogic.JobTrackingWorkflowDataController().InsertOne(_objBE);
                // Only the ID is copied back. Any other value the data layer set on the returned
                // entity does not reach the returned service object.
                JobTrackingWorkflow.JobTrackingWorkflowID = _objBE.JobTrackingWorkflowID;
            }
            catch (Exception)
            {
                throw;
            }
            return JobTrackingWorkflow;
        }

        /// <summary>
        /// Inserts the many object.
        /// </summary>
        /// <param name="JobTrackingWorkflow">The JobTrackingWorkflow.</param>
        public List<JobTrackingWorkflowSO> InsertManyJobTrackingWorkflow(List<JobTrackingWorkflowSO> JobTrackingWorkflow)
        {
            // Works in two passes: every input is translated before the single InsertMany call, so
            // a failure while translating aborts before any row is inserted.
            List<JobTrackingWorkflowSO> _objLstSO = new List<JobTrackingWorkflowSO>();
            try
            {
                List<BusinessEntities.JobTrackingWorkflow> _objLstBE = new List<BusinessEntities.JobTrackingWorkflow>();

                foreach (JobTrackingWorkflowSO _objSO in JobTrackingWorkflow)
                {
                    BusinessEntities.JobTrackingWorkflow _objBE = new BusinessEntities.JobTrackingWorkflow();
                    TranslateJobTrackingWorkflowServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objLstBE.Add(_objBE);
                }
                // The result is rebuilt from the entities the controller returns, not from the
                // inputs. Callers get new service objects carrying whatever IDs the insert
                // assigned; their own instances are not updated.
                foreach (BusinessEntities.JobTrackingWorkflow _objBE in new DAL.BusinessLogic.JobTrackingWorkflowDataController().InsertMany(_objLstBE))
                {
                    JobTrackingWorkflowSO _objSO = new JobTrackingWorkflowSO();
                    TranslateJobTrackingWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return _objLstSO;
        }

        /// <summary>
        /// Updates the object.
        /// </summary>
        /// <param name="JobTrackingWorkflow">The JobTrackingWorkflow.</param>
        public void UpdateJobTrackingWorkflow(JobTrackingWorkflowSO JobTrackingWorkflow)
        {
            try
            {
                // The whole object, ID included, is translated and sent, so every one of the
                // sixteen fields is written, not only the ones that changed.
                BusinessEntities.JobTrackingWorkflow _objBE = new BusinessEntities.JobTrackingWorkflow();
                TranslateJobTrackingWorkflowServiceObjectToBusinessEntity(JobTrackingWorkflow, ref _objBE);
                new DAL.BusinessLogic.JobTrackingWorkflowDataController().UpdateOne(_objBE);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Updates the object.
        /// </summary>
        /// <param name="JobTrackingWorkflow">The JobTrackingWorkflow.</param>
        public void UpdateManyJobTrackingWorkflow(List<JobTrackingWorkflowSO> JobTrackingWorkflow)
        {
            try
            {
                // All inputs are translated before the single UpdateMany call, so a failure while
                // translating leaves every row untouched.
                List<BusinessEntities.JobTrackingWorkflow> _objLstBE = new List<BusinessEntities.JobTrackingWorkflow>();

                foreach (JobTrackingWorkflowSO _objSO in JobTrackingWorkflow)
                {
                    BusinessEntities.JobTrackingWorkflow _objBE = new BusinessEntities.JobTrackingWorkflow();
                    TranslateJobTrackingWorkflowServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objLstBE.Add(_objBE);
                }
                new DAL.BusinessLogic.JobTrackingWorkflowDataController().UpdateMany(_objLstBE);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the specified Job tracking workflow.
        /// </summary>
        /// <param name="JobTrackingWorkflow">The Job tracking workflow.</param>
        public void DeleteJobTrackingWorkflow(JobTrackingWorkflowSO JobTrackingWorkflow)
        {
            try
            {
                // A fully translated entity is passed rather than just an ID. Which of its fields
                // DeleteOne uses to find the row is decided inside the controller.
                BusinessEntities.JobTrackingWorkflow _objBE = new BusinessEntities.JobTrackingWorkflow();
                TranslateJobTrackingWorkflowServiceObjectToBusinessEntity(JobTrackingWorkflow, ref _objBE);
                new DAL.BusinessLogic.JobTrackingWorkflowDataController().DeleteOne(_objBE);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes the many Job tracking workflow.
        /// </summary>
        /// <param name="JobTrackingWorkflow">The Job tracking workflow.</param>
        public void DeleteManyJobTrackingWorkflow(List<JobTrackingWorkflowSO> JobTrackingWorkflow)
        {
            try
            {
                // Same translate-all-then-one-call pattern as UpdateManyJobTrackingWorkflow,
                // ending in a single DeleteMany.
                List<BusinessEntities.JobTrackingWorkflow> _objLstBE = new List<BusinessEntities.JobTrackingWorkflow>();

                foreach (JobTrackingWorkflowSO _objSO in JobTrackingWorkflow)
                {
                    BusinessEntities.JobTrackingWorkflow _objBE = new BusinessEntities.JobTrackingWorkflow();
                    TranslateJobTrackingWorkflowServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objLstBE.Add(_objBE);
                }
                new DAL.BusinessLogic.JobTrackingWorkflowDataController().DeleteMany(_objLstBE);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets the job tracking workflows by job ID.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        public List<JobTrackingWorkflowSO> GetJobTrackingWorkflowsByJobID(long jobID)
        {
            // Builds a positional search parameter: one object slot set to true, five empty int
            // slots, the job ID as the only big-int slot and three empty string slots. Search
            // reads these by position, so the array lengths and slot order must stay as they are.
            WCFSearchParameter searchParameter = new WCFSearchParameter();
            searchParameter.SearchObjects = new object[] { true };
            searchParameter.SearchInts = new int?[5];
            searchParameter.SearchBigInts = new long?[] { jobID };
            searchParameter.SearchStrings = new string[3];

            return JobTrackingWorkflowSearch(searchParameter);
        }

        /// <summary>
        /// Gets the job tracking workflows by job ID and scheme ID.
        /// </summary>
        /// <param name="jobID">The job ID.</param>
        /// <param name="schemeID">The scheme ID.</param>
        public List<JobTrackingWorkflowSO> GetJobTrackingWorkflowsByJobIDAndSchemeID(long jobID, int schemeID)
        {
            WCFSearchParameter searchParameter = new WCFSearchParameter();
            searchParameter.SearchObjects = new object[] { true };
            // Same layout as GetJobTrackingWorkflowsByJobID, except that the scheme ID goes in the
            // third int slot (index 2) and only one string slot is passed.
            searchParameter.SearchInts = new int?[] { null, null, schemeID, null, null };
            searchParameter.SearchBigInts = new long?[] { jobID };
            searchParameter.SearchStrings = new string[1];

            return JobTrackingWorkflowSearch(searchParameter);
        }

        /// <summary>
        /// Searches the Job tracking workflow data by the specified parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public List<JobTrackingWorkflowSO> JobTrackingWorkflowSearch(WCFSearchParameter parameter)
        {
            try
            {
                // On success this always returns a list, empty when Search yields nothing. The
                // scan method's cache therefore stores a non-null list for every job it looks up.
                List<JobTrackingWorkflowSO> _objLstSO = new List<JobTrackingWorkflowSO>();
                foreach (BusinessEntities.JobTrackingWorkflow _objBE in new DAL.BusinessLogic.JobTrackingWorkflowDataController().Search(parameter))
                {
                    JobTrackingWorkflowSO _objSO = new JobTrackingWorkflowSO();
                    TranslateJobTrackingWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
                return _objLstSO;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Processes the many Job tracking workflow XML.
        /// </summary>
        /// <param name="items">The items.</param>
        public List<JobTrackingWorkflowSO> ProcessManyJobTrackingWorkflowXML(List<JobTrackingWorkflowSO> items)
        {
            // Inputs are translated and handed over as one list. The result is rebuilt from what
            // the controller's ProcessManyJobTrackingWorkflowXML returns, so its length and order
            // follow the controller rather than the input.
            List<JobTrackingWorkflowSO> _objLstSO = new List<JobTrackingWorkflowSO>();
            try
            {
                List<BusinessEntities.JobTrackingWorkflow> _objLstBE = new List<BusinessEntities.JobTrackingWorkflow>();

                foreach (var item in items)
                {
                    BusinessEntities.JobTrackingWorkflow _objBE = new BusinessEntities.JobTrackingWorkflow();
                    TranslateJobTrackingWorkflowServiceObjectToBusinessEntity(item, ref _objBE);
                    _objLstBE.Add(_objBE);
                }

                foreach (BusinessEntities.JobTrackingWorkflow _objBE in new DAL.BusinessLogic.JobTrackingWorkflowDataController().ProcessManyJobTrackingWorkflowXML(_objLstBE))
                {
                    JobTrackingWorkflowSO _objSO = new JobTrackingWorkflowSO();
                    TranslateJobTrackingWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstSO.Add(_objSO);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return _objLstSO;
        }

        /// <summary>
        /// Applies one scan. Each tuple is (record ID, scheme ID); for batches, the second item is
        /// also matched against test SuiteID. statusID is the scanned status. Compared with
        /// processTrackerFinished and processTrackerInProcess, it decides whether dependency rows
        /// are created, refreshed or deleted and whether a new status detail is written. createdBy
        /// and createdOn stamp every row written. Null or empty lists simply skip their pass.
        /// </summary>
        public void ScannItemsAndUpdateStatus(List<Tuple<long, int>> scannedStorageItems, List<Tuple<long, int>> scannedBatches, 
                                              List<Tuple<long, int>> scannedJobs, int trackingProcessID, int statusID, int processTrackerInProcess, 
                                              int processTrackerFinished, string createdBy, DateTime createdOn)
        {
            try
            {
                // These services are created once and reused by all three passes.
                JobTrackingWorkflowDependencyService jobTrackingWorkflowDependencyService = new JobTrackingWorkflowDependencyService();
                JobTrackingWorkflowDetailService jobTrackingWorkflowDetailService = new JobTrackingWorkflowDetailService();
                // Cache of workflows per job ID, shared by the storage, batch and job passes so
                // each job's workflows are searched at most once per call. The container step also
                // reads entries that the storage loop put here.
                Dictionary<long, List<JobTrackingWorkflowSO>> _jobsData = new Dictionary<long, List<JobTrackingWorkflowSO>>();

                // Pending dependency changes. The storage pass saves each list in bulk after its
                // loop. The batch pass inserts and deletes one row at a time and only holds back
                // updates.
                List<JobTrackingWorkflowDependencySO> jobTrackingWorkflowDependenciesToAdd = new List<JobTrackingWorkflowDependencySO>();
                List<JobTrackingWorkflowDependencySO> jobTrackingWorkflowDependenciesToUpdate = new List<JobTrackingWorkflowDependencySO>();
                List<JobTrackingWorkflowDependencySO> jobTrackingWorkflowDependenciesToDelete = new List<JobTrackingWorkflowDependencySO>();
                // Details collected only by the job pass, which inserts them in one call at its
                // end.
                List<JobTrackingWorkflowDetailSO> jobTrackingWorkflowDetailsToAdd = new List<JobTrackingWorkflowDetailSO>();

                StatusService statusService = new StatusService();
                TestService testService = new TestService();
                JobService jobService = new JobService();
                JobSamplePreparationService jobSamplePreparationService = new JobSamplePreparationService();
                
                #region StorageItems processing

                // The storage pass runs only for a non-empty list; null and empty are handled
                // alike.
                if (scannedStorageItems != null && scannedStorageItems.Count > 0)
                {
                    // Statuses of status type 4 are picked by their Flags value. Any of the four
                    // may come back null, in which case the fixed fallback IDs further down are
                    // used.
                    List<StatusSO> statuses = statusService.GetStatusByStatusTypeID(4);
                    StatusSO statusCrushInprogress = statuses?.Find(s => s.Flags == 16);
                    StatusSO statusPulverizeInprogress = statuses?.Find(s => s.Flags == 256);
                    StatusSO statusCrushFinished = statuses?.Find(s => s.Flags == 32);
                    StatusSO statusPulverizeFinished = statuses?.Find(s => s.Flags == 128);

                    // Tracking processes are matched by name, ignoring case. If none is named
                    // CRUSH or PULV, the process comparisons below fall back to the fixed IDs 17
                    // and 18.
                    List<TrackingProcessSO> trackingProcesses = new TrackingProcessService().GetAllTrackingProcess();
                    TrackingProcessSO trackingCrushProcess = trackingProcesses?.Find(t => t.TrackingProcessName.Equals("CRUSH", StringComparison.OrdinalIgnoreCase));
                    TrackingProcessSO trackingPulvProcess = trackingProcesses?.Find(t => t.TrackingProcessName.Equals("PULV", StringComparison.OrdinalIgnoreCase));

                    List<int> _scannedStorageItems = new List<int>();
                    foreach (Tuple<long, int> scannedStorageItem in scannedStorageItems)
                    {
                        // Storage item IDs arrive as long and are narrowed to int for the storage
                        // and dependency lookups. Under the default unchecked context, a value
                        // above int.MaxValue wraps around instead of throwing.
                        _scannedStorageItems.Add((int)scannedStorageItem.Item1);
                    }

                    // Existing dependencies for all scanned items are fetched in one call, matched
                    // on RecordID as strings. The Find below still re-checks BelongsTo and the
                    // workflow ID for each item.
                    List<JobTrackingWorkflowDependencySO> currentStorageItemJobTrackingWorkflowDependencies = jobTrackingWorkflowDependencyService.GetManyJobTrackingWorkflowDependenciesByField(_scannedStorageItems.Select(s => s.ToString()).ToList(), "RecordID", "BelongsTo=StorageItem");
                    
                    // Each returned tuple holds a storage item, its secondary items and its
                    // samples. A scanned ID with no tuple is skipped in the loop below.
                    var allStoragesItems = new StorageService().GetManyStorageItemsWithSecondaryAndSampleByStorageItemIDs(_scannedStorageItems);
                    List<StorageSecondaryItemSO> _sStorageSecondaryItems = new List<StorageSecondaryItemSO>();
                    if (allStoragesItems != null)
                    {
                        // Groups the work by (job ID, scheme ID). For each key, every storage item
                        // of that job and scheme is fetched once. That full list later decides
                        // whether the whole group has been finished.
                        Dictionary<Tuple<long, int>, List<StorageItemSO>> storageItemsWithSameContainer = new Dictionary<Tuple<long, int>, List<StorageItemSO>>();

                        jobTrackingWorkflowDependenciesToAdd.Clear();

                        foreach (Tuple<long, int> scannedStorageItem in scannedStorageItems)
                        {
                            // Matching is by StorageItemID, so an ID scanned twice finds the same
                            // tuple both times.
                            var allStoragesItem = allStoragesItems.Find(s => s.Item1.StorageItemID == scannedStorageItem.Item1);

                            if (allStoragesItem != null)
                            {
                                StorageItemSO storageItem = allStoragesItem.Item1;
                                List<StorageSecondaryItemSO> storageSecondaryItems = allStoragesItem.Item2;
                                List<SampleSO> storageSamples = allStoragesItem.Item3;

                                if (storageSecondaryItems != null && storageSecondaryItems.Count() > 0)
                                {
                                    _sStorageSecondaryItems.AddRange(storageSecondaryItems);
                                }

                                // An item with no samples is skipped entirely, because its job ID
                                // comes from a sample.
                                if (storageSamples != null && storageSamples.Count > 0)
                                {
                                    // The scheme comes from the first scanned tuple with this
                                    // storage item ID. If one item is scanned twice under
                                    // different schemes, both iterations use the first scheme.
                                    int schemeID = scannedStorageItems.Find(s => s.Item1 == storageItem.StorageItemID).Item2;

                                    // Only the first sample's JobID is read, so each storage item
                                    // is tied to a single job even if later samples carry other
                                    // job IDs.
                                    long jobID = storageSamples[0].JobID;

                                    if (!storageItemsWithSameContainer.ContainsKey(Tuple.Create(jobID, schemeID)))
                                    {
                                        // Fetched once per (job, scheme) pair. For example,
                                        // scanning three items of job 100 under scheme 5 makes one
                                        // call here, not three.
                                        var storagesOfSameContainer = new StorageService().GetStorageItemByJobIDAndSchemeID(jobID, schemeID);
                                        storageItemsWithSameContainer.Add(Tuple.Create(jobID, schemeID), storagesOfSameContainer);
                                    }

                                    List<JobTrackingWorkflowSO> jobTrackingWorkflows = null;
                                    // Cache lookup. On a miss, the job's workflows are searched
                                    // and stored even when the list is empty, so later items,
                                    // batches or jobs of the same job reuse them.
                                    if (_jobsData.ContainsKey(jobID))
                                    {
                                        jobTrackingWorkflows = _jobsData[jobID];
                                    }
                                    else
                                    {
                                        jobTrackingWorkflows = GetJobTrackingWorkflowsByJobID(jobID);
                                        _jobsData.Add(jobID, jobTrackingWorkflows);
                                    }

                                    if (jobTrackingWorkflows != null)
                                    {
                                        // The workflow must match the item's location, the scheme
                                        // and the tracking process being scanned. Without a match,
                                        // the item causes no dependency change.
                                        JobTrackingWorkflowSO jobTrackingWorkflow = jobTrackingWorkflows.Find(s => s.AnalysisLocationID == storageItem.LocationID && s.SchemeID == schemeID && s.TrackingProcessID == trackingProcessID);
                                        if (jobTrackingWorkflow != null)
                                        {
                                            JobTrackingWorkflowDependencySO jobTrackingWorkflowDependency = currentStorageItemJobTrackingWorkflowDependencies?.Find(j => j.JobTrackingWorkflowID == jobTrackingWorkflow.JobTrackingWorkflowID && j.BelongsTo == "StorageItem" && j.RecordID == storageItem.StorageItemID.ToString());
                                            // Transitions: no dependency plus a finished scan
                                            // creates one. An existing finished dependency plus an
                                            // in-process scan deletes it. A finished dependency
                                            // scanned finished again is refreshed with the new
                                            // user and time. Any other mix, such as an in-process
                                            // scan with no dependency, or a dependency in some
                                            // other status, changes nothing.
                                            if (jobTrackingWorkflowDependency == null)
                                            {
                                                if (statusID == processTrackerFinished)
                                                {
                                                    jobTrackingWorkflowDependency = new JobTrackingWorkflowDependencySO() { JobTrackingWorkflowID = jobTrackingWorkflow.JobTrackingWorkflowID, StatusID = statusID, BelongsTo = "StorageItem", RecordID = storageItem.StorageItemID.ToString(), CreatedBy = createdBy, CreatedOn = createdOn };
                                                    jobTrackingWorkflowDependenciesToAdd.Add(jobTrackingWorkflowDependency);
                                                }
                                            }
                                            else if (jobTrackingWorkflowDependency.StatusID == processTrackerFinished && statusID == processTrackerInProcess)
                                            {
                                                jobTrackingWorkflowDependenciesToDelete.Add(jobTrackingWorkflowDependency);
                                            }
                                            else if (jobTrackingWorkflowDependency.StatusID == processTrackerFinished && statusID == processTrackerFinished)
                                            {
                                                // Only the creator stamp changes. The status stays
                                                // finished, so the completeness count in the
                                                // container step is unaffected.
                                                jobTrackingWorkflowDependency.CreatedBy = createdBy;
                                                jobTrackingWorkflowDependency.CreatedOn = createdOn;
                                                jobTrackingWorkflowDependenciesToUpdate.Add(jobTrackingWorkflowDependency);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        #region Manage Job TrackingWorkflow dependencies

                        // These saves must run before the container step, because that step
                        // re-reads dependencies from the database; items finished in this same
                        // call are then counted.
                        if (jobTrackingWorkflowDependenciesToAdd.Count > 0)
                        {
                            jobTrackingWorkflowDependencyService.InsertManyJobTrackingWorkflowDependency(jobTrackingWorkflowDependenciesToAdd);
                        }

                        if (jobTrackingWorkflowDependenciesToUpdate.Count > 0)
                        {
                            jobTrackingWorkflowDependencyService.UpdateManyJobTrackingWorkflowDependency(jobTrackingWorkflowDependenciesToUpdate);
                        }

                        if (jobTrackingWorkflowDependenciesToDelete.Count > 0)
                        {
                            jobTrackingWorkflowDependencyService.DeleteManyJobTrackingWorkflowDependency(jobTrackingWorkflowDependenciesToDelete);
                        }

                        #endregion

                        #region Manage Job and JobSamplePreparation

                        // Jobs and preparation rows to save. Each is collected at most once per
                        // job ID and written in bulk after every group has been processed.
                        List<JobSO> jobs = new List<JobSO>();
                        List<JobSamplePreparationSO> jobSamplePreparations = new List<JobSamplePreparationSO>();

                        // One iteration per (job, scheme) group seen among the scanned storage
                        // items.
                        foreach (KeyValuePair<Tuple<long, int>, List<StorageItemSO>> storageItemsWithSameContainerItem in storageItemsWithSameContainer)
                        {
                            long jobID = storageItemsWithSameContainerItem.Key.Item1;
                            int schemeID = storageItemsWithSameContainerItem.Key.Item2;
                            List<StorageItemSO> storageItemsForSameContainer = storageItemsWithSameContainerItem.Value;

                            if (_jobsData.ContainsKey(jobID))
                            {
                                List<JobTrackingWorkflowSO> jobTrackingWorkflows = _jobsData[jobID];

                                // Unlike the per-item lookup, this match ignores location. The
                                // first workflow of the job with this scheme and tracking process
                                // is used.
                                JobTrackingWorkflowSO jobTrackingWorkflow = jobTrackingWorkflows.Find(j => j.SchemeID == schemeID && j.TrackingProcessID == trackingProcessID);

                                if (jobTrackingWorkflow != null)
                                {
                                    // Covers every storage item of the group, including items not
                                    // scanned in this call, as strings to match RecordID.
                                    IEnumerable<string> storageItemIDs = storageItemsForSameContainer.Select(s => s.StorageItemID.ToString());

                                    if (storageItemIDs != null && storageItemIDs.Count() > 0)
                                    {
                                        // Re-reads the dependencies of the whole group and keeps
                                        // those of this workflow. The result already reflects the
                                        // inserts and deletes saved above.
                                        IEnumerable<JobTrackingWorkflowDependencySO> jobTrackingWorkflowDependencies = jobTrackingWorkflowDependencyService.GetManyJobTrackingWorkflowDependenciesByField(storageItemIDs.ToList(), "RecordID", "BelongsTo=StorageItem").Where(j => j.JobTrackingWorkflowID == jobTrackingWorkflow.JobTrackingWorkflowID);
                                        
                                        // Add/Remove JobTrackingWorkflowDetail
                                        if (statusID == processTrackerFinished)
                                        {
                                            // Only finished dependencies count towards
                                            // completeness; dependencies in any other status are
                                            // ignored.
                                            IEnumerable<JobTrackingWorkflowDependencySO> jobTrackingWorkflowDependenciesWithFinishedStatus = jobTrackingWorkflowDependencies.Where(d => d.StatusID == processTrackerFinished);
                                            // Completeness rule: the group is done when its
                                            // finished dependencies number at least its storage
                                            // items. For example, a group of 3 items with 2
                                            // finished dependencies writes no detail; scanning the
                                            // third makes 3 ≥ 3 and a detail is written.
                                            if (storageItemsForSameContainer != null && jobTrackingWorkflowDependenciesWithFinishedStatus != null && jobTrackingWorkflowDependenciesWithFinishedStatus.Count() >= storageItemsForSameContainer.Count())
                                            {
                                                // All details of the job are read and narrowed to
                                                // this workflow. The Where is deferred but runs over
                                                // the in-memory list, so enumerating it again does
                                                // not query the database again.
                                                List<JobTrackingWorkflowDetailSO> jobTrackingWorkflowDetails = jobTrackingWorkflowDetailService.GetJobTrackingWorkflowDetailByJobID(jobTrackingWorkflow.JobID);
                                                var currentJobTrackingWorkflowDetails = jobTrackingWorkflowDetails?.Where(j => j.JobTrackingWorkflowID == jobTrackingWorkflow.JobTrackingWorkflowID);

                                                // With no detail yet for this workflow, the first
                                                // valid detail is simply inserted.
                                                if (currentJobTrackingWorkflowDetails == null || currentJobTrackingWorkflowDetails.Count() == 0)
                                                {
                                                    JobTrackingWorkflowDetailSO _objSO = new JobTrackingWorkflowDetailSO() { JobTrackingWorkflowID = jobTrackingWorkflow.JobTrackingWorkflowID, StatusID = statusID, UpdatedBy = createdBy, UpdatedOn = createdOn, IsValid = true };
                                                    jobTrackingWorkflowDetailService.InsertJobTrackingWorkflowDetail(_objSO);
                                                }
                                                else
                                                {
                                                    // The newest detail is the one with the highest
                                                    // detail ID. A new detail is added only when its
                                                    // status differs, so scanning an already finished
                                                    // group again adds no second row.
                                                    JobTrackingWorkflowDetailSO jobTrackingWorkflowDetail = currentJobTrackingWorkflowDetails.OrderByDescending(j => j.JobTrackingWorkflowDetailID).FirstOrDefault();
                                                    if (jobTrackingWorkflowDetail != null && jobTrackingWorkflowDetail.StatusID != statusID)
                                                    {
                                                        JobTrackingWorkflowDetailSO _objSO = new JobTrackingWorkflowDetailSO() { JobTrackingWorkflowID = jobTrackingWorkflow.JobTrackingWorkflowID, StatusID = statusID, UpdatedBy = createdBy, UpdatedOn = createdOn, IsValid = true };
                                                        jobTrackingWorkflowDetailService.InsertJobTrackingWorkflowDetail(_objSO);

                                                        // All earlier details of this workflow are then
                                                        // marked invalid. The detail just inserted is not
                                                        // among them, because the list was read before the
                                                        // insert, so it alone stays valid.
                                                        foreach (JobTrackingWorkflowDetailSO detail in currentJobTrackingWorkflowDetails)
                                                        {
                                                            detail.IsValid = false;
                                                        }

                                                        if (currentJobTrackingWorkflowDetails.Count() > 0)
                                                        {
                                                            jobTrackingWorkflowDetailService.UpdateManyJobTrackingWorkflowDetail(currentJobTrackingWorkflowDetails.ToList());
                                                        }
                                                    }
                                                }
                                            }

                                            // Add SamplePrepSize or SamplePrepPulverise into Job and JobSamplePreparation
                                            if (trackingProcessID == (trackingCrushProcess == null ? 17 : trackingCrushProcess.TrackingProcessID)) // CRUSH
                                            {
                                                // This CRUSH branch runs on every finished scan of
                                                // the group, whether or not the completeness rule
                                                // above was met.
                                                JobSO job = jobService.GetJobByID(jobID);
                                                // Only the first preparation row of the job is
                                                // changed. If the lookup returns null or an empty
                                                // list, this yields null and only the job is
                                                // updated.
                                                JobSamplePreparationSO jobSamplePreparation = jobSamplePreparationService.GetJobSamplePreparationByJobID(jobID)?.FirstOrDefault();
                                                if (job != null)
                                                {
                                                    // Sizing is marked complete, dated with the scan
                                                    // time.
                                                    job.SamplePrepSizeDate = createdOn;
                                                    job.SamplePrepSizingComplete = true;

                                                    // Deduplicated by JobID. If the same job turns up in
                                                    // two groups under different schemes, the first
                                                    // fetched JobSO is the one saved.
                                                    if (jobs.Find(j => j.JobID == job.JobID) == null)
                                                    {
                                                        jobs.Add(job);
                                                    }
                                                }

                                                if (jobSamplePreparation != null)
                                                {
                                                    // Set from the status with Flags 32, or the fixed 18
                                                    // if that status was not found.
                                                    jobSamplePreparation.PulverizerStatusID = (statusCrushFinished == null ? 18 : statusCrushFinished.StatusID);

                                                    if (jobSamplePreparations.Find(j => j.JobID == job.JobID) == null)
                                                    {
                                                        jobSamplePreparations.Add(jobSamplePreparation);
                                                    }
                                                }
                                            }
                                            else if (trackingProcessID == (trackingPulvProcess == null ? 18 : trackingPulvProcess.TrackingProcessID)) //PULVERIZE
                                            {
                                                // PULV branch: the job gets a finish date and a
                                                // SamplePrepPCComplete of 100, and the preparation
                                                // row gets a finished status, finisher and date.
                                                JobSO job = jobService.GetJobByID(jobID);
                                                JobSamplePreparationSO jobSamplePreparation = jobSamplePreparationService.GetJobSamplePreparationByJobID(jobID)?.FirstOrDefault();
                                                if (job != null)
                                                {
                                                    job.PrepFinishedDate = createdOn;
                                                    job.SamplePrepPCComplete = 100;

                                                    if (jobs.Find(j => j.JobID == job.JobID) == null)
                                                    {
                                                        jobs.Add(job);
                                                    }
                                                }

                                                if (jobSamplePreparation != null)
                                                {
                                                    // Set from the status with Flags 128, or the fixed
                                                    // 21 if that status is missing.
                                                    jobSamplePreparation.PulverizerStatusID = (statusPulverizeFinished == null ? 21 : statusPulverizeFinished.StatusID);
                                                    jobSamplePreparation.PrepFinishedBy = createdBy;
                                                    jobSamplePreparation.PrepFinishedDate = createdOn;

                                                    if (jobSamplePreparations.Find(j => j.JobID == job.JobID) == null)
                                                    {
                                                        jobSamplePreparations.Add(jobSamplePreparation);
                                                    }
                                                }
                                            }
                                        }
                                        else if (statusID == processTrackerInProcess)
                                        {
                                            // In-process scan: the newest detail is replaced
                                            // whenever its status differs, with no completeness
                                            // check. Scanning just one item of a group as in
                                            // process therefore changes the workflow's current
                                            // status.
                                            IEnumerable<JobTrackingWorkflowDetailSO> currentJobTrackingWorkflowDetails = jobTrackingWorkflowDetailService.GetJobTrackingWorkflowDetailByJobID(jobTrackingWorkflow.JobID)?.Where(j => j.JobTrackingWorkflowID == jobTrackingWorkflow.JobTrackingWorkflowID);
                                            if (currentJobTrackingWorkflowDetails != null && currentJobTrackingWorkflowDetails.Count() > 0)
                                            {
                                                JobTrackingWorkflowDetailSO jobTrackingWorkflowDetail = currentJobTrackingWorkflowDetails.OrderByDescending(j => j.JobTrackingWorkflowDetailID).FirstOrDefault();
                                                // Same pattern as the finished case: insert a new
                                                // valid detail, then invalidate all earlier ones,
                                                // which were read before the insert.
                                                if (jobTrackingWorkflowDetail != null && jobTrackingWorkflowDetail.StatusID != statusID)
                                                {
                                                    JobTrackingWorkflowDetailSO _objSO = new JobTrackingWorkflowDetailSO() { JobTrackingWorkflowID = jobTrackingWorkflow.JobTrackingWorkflowID, StatusID = statusID, UpdatedBy = createdBy, UpdatedOn = createdOn, IsValid = true };
                                                    jobTrackingWorkflowDetailService.InsertJobTrackingWorkflowDetail(_objSO);

                                                    foreach (JobTrackingWorkflowDetailSO detail in currentJobTrackingWorkflowDetails)
                                                    {
                                                        detail.IsValid = false;
                                                    }

                                                    if (currentJobTrackingWorkflowDetails.Count() > 0)
                                                    {
                                                        jobTrackingWorkflowDetailService.UpdateManyJobTrackingWorkflowDetail(currentJobTrackingWorkflowDetails.ToList());
                                                    }
                                                }
                                            }

                                            // Uses the same name-based process IDs, with fixed
                                            // fallbacks, as the finished branch.
                                            if (trackingProcessID == (trackingCrushProcess == null ? 17 : trackingCrushProcess.TrackingProcessID)) // CRUSH
                                            {
                                                // The CRUSH revert clears the sizing date and flag
                                                // that the finished branch sets.
                                                JobSO job = jobService.GetJobByID(jobID);
                                                JobSamplePreparationSO jobSamplePreparation = jobSamplePreparationService.GetJobSamplePreparationByJobID(jobID)?.FirstOrDefault();
                                                if (job != null)
                                                {
                                                    job.SamplePrepSizeDate = null;
                                                    job.SamplePrepSizingComplete = false;

                                                    if (jobs.Find(j => j.JobID == job.JobID) == null)
                                                    {
                                                        jobs.Add(job);
                                                    }
                                                }

                                                if (jobSamplePreparation != null)
                                                {
                                                    // Set from the status with Flags 16, or the fixed 17
                                                    // if it is missing.
                                                    jobSamplePreparation.PulverizerStatusID = (statusCrushInprogress == null ? 17 : statusCrushInprogress.StatusID); // In Progress

                                                    if (jobSamplePreparations.Find(j => j.JobID == job.JobID) == null)
                                                    {
                                                        jobSamplePreparations.Add(jobSamplePreparation);
                                                    }
                                                }
                                            }
                                            else if (trackingProcessID == (trackingPulvProcess == null ? 18 : trackingPulvProcess.TrackingProcessID)) //PULVERIZE
                                            {
                                                // The PULV revert clears the finish date and
                                                // percentage on the job, and the finisher and date
                                                // on the preparation row.
                                                JobSO job = jobService.GetJobByID(jobID);
                                                JobSamplePreparationSO jobSamplePreparation = jobSamplePreparationService.GetJobSamplePreparationByJobID(jobID)?.FirstOrDefault();
                                                if (job != null)
                                                {
                                                    job.PrepFinishedDate = null;
                                                    job.SamplePrepPCComplete = null;

                                                    if (jobs.Find(j => j.JobID == job.JobID) == null)
                                                    {
                                                        jobs.Add(job);
                                                    }
                                                }

                                                if (jobSamplePreparation != null)
                                                {
                                                    // Set from the status with Flags 256, or the fixed
                                                    // 1117 if it is missing.
                                                    jobSamplePreparation.PulverizerStatusID = (statusPulverizeInprogress == null ? 1117 : statusPulverizeInprogress.StatusID); //In Progress
                                                    // The finisher becomes an empty string while the
                                                    // date becomes null.
                                                    jobSamplePreparation.PrepFinishedBy = string.Empty;
                                                    jobSamplePreparation.PrepFinishedDate = null;

                                                    if (jobSamplePreparations.Find(j => j.JobID == job.JobID) == null)
                                                    {
                                                        jobSamplePreparations.Add(jobSamplePreparation);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Bulk saves run once, after all groups, and only when something was
                        // collected.
                        if (jobs.Count > 0)
                        {
                            jobService.UpdateManyJob(jobs);
                        }

                        if (jobSamplePreparations.Count > 0)
                        {
                            jobSamplePreparationService.UpdateManyJobSamplePreparation(jobSamplePreparations);
                        }

                        #endregion
                    }
                }

                #endregion

                #region Batches processing

                // Batch pass. It reuses the shared job cache and the update list, but clears the
                // add and detail lists first.
                BatchService batchService = new BatchService();
                BatchObjectsService batchObjectsService = new BatchObjectsService();
                SampleService sampleService = new SampleService();
                // Sample category IDs treated as system generated. They are excluded from every
                // sample and test set used in this pass.
                int IStandardSample = 3;
                int IBlankSample = 2;
                int IRepeatSample = 4;
                List<BatchSO> batches = null;
                List<BatchObjectsSO> batchObjects = null;
                List<SampleSO> samples = null;
                List<TestSO> allTestsOfCurrentBatch = null;

                if (scannedBatches != null && scannedBatches.Count > 0)
                {
                    jobTrackingWorkflowDependenciesToAdd.Clear();
                    jobTrackingWorkflowDetailsToAdd.Clear();

                    // Batches and their batch objects are loaded for all scanned batch IDs at
                    // once.
                    batches = batchService.GetManyBatch(scannedBatches.Select(b => b.Item1).ToList());
                    batchObjects = batchObjectsService.GetManyBatchObjectsByBatchID(scannedBatches.Select(b => b.Item1).ToList());

                    if (batchObjects != null && batchObjects.Count > 0)
                    {
                        // Batch objects without a SampleID are skipped. Samples for all scanned
                        // batches are fetched together.
                        samples = sampleService.GetManySamples(batchObjects.Where(b => b.SampleID != null).Select(b => b.SampleID.Value).ToList());
                        if (samples != null)
                        {
                            // Exclude system generated samples
                            samples = samples.Where(s => s.SampleCategoryID != IStandardSample && s.SampleCategoryID != IBlankSample && s.SampleCategoryID != IRepeatSample).ToList();
                        }
                    }

                    if (samples != null && samples.Count > 0)
                    {
                        // Sample IDs are joined into one comma-separated string; for example,
                        // samples 11, 12 and 15 give "11,12,15".
                        allTestsOfCurrentBatch = testService.GetManyTestBySampleIDs(string.Join(",", samples.Select(s => s.SampleID)));
                    }

                    // Existing batch dependencies, read once before the loop. Changes made during
                    // the loop do not appear in this list.
                    List<JobTrackingWorkflowDependencySO> currentBatchJobTrackingWorkflowDependencies = jobTrackingWorkflowDependencyService.GetManyJobTrackingWorkflowDependenciesByField(scannedBatches.Select(b => b.Item1.ToString()).ToList(), "RecordID", "BelongsTo=Batch");

                    // If no test is found on the remaining samples, the whole batch loop is
                    // skipped, though pending updates are still saved after it.
                    if (allTestsOfCurrentBatch != null)
                    {
                        foreach (Tuple<long, int> scannedBatch in scannedBatches)
                        {
                            BatchSO currentBatch = batches?.Find(b => b.BatchID == scannedBatch.Item1);
                            if (currentBatch != null)
                            {
                                // Tests of this batch: joins tests to the filtered samples and to
                                // this batch's objects, then keeps tests whose SuiteID equals the
                                // tuple's second item, the same value later used as the scheme ID.
                                var allTestsOfCurrentBatchSuiteID = (from t in allTestsOfCurrentBatch
                                                                     join s in samples on t.SampleID equals s.SampleID
                                                                     join bo in batchObjects on (long?)s.SampleID equals bo.SampleID
                                                                     where bo.BatchID == scannedBatch.Item1 && t.SuiteID == scannedBatch.Item2
                                                                     select t);

                                if (allTestsOfCurrentBatchSuiteID != null)
                                {
                                    int schemeID = scannedBatch.Item2;

                                    // Each distinct job with matching tests is handled once for
                                    // this batch. A job spread over several scanned batches is
                                    // handled once per batch.
                                    var jobIDs = allTestsOfCurrentBatchSuiteID.Select(b => b.JobID).Distinct().ToList();

                                    foreach (long jobID in jobIDs)
                                    {
                                        List<JobTrackingWorkflowSO> jobTrackingWorkflows = null;
                                        if (_jobsData.ContainsKey(jobID))
                                        {
                                            jobTrackingWorkflows = _jobsData[jobID];
                                        }
                                        else
                                        {
                                            jobTrackingWorkflows = GetJobTrackingWorkflowsByJobID(jobID);
                                            _jobsData.Add(jobID, jobTrackingWorkflows);
                                        }

                                        if (jobTrackingWorkflows != null)
                                        {
                                            // The workflow must match the batch's location, the
                                            // scheme and the scanned process.
                                            JobTrackingWorkflowSO jobTrackingWorkflow = jobTrackingWorkflows.Find(s => s.AnalysisLocationID == currentBatch.LocationID && s.SchemeID == schemeID && s.TrackingProcessID == trackingProcessID);

                                            if (jobTrackingWorkflow != null)
                                            {
                                                // Same transitions as for storage items, with
                                                // Description set to the tracking process ID as a
                                                // string.
                                                JobTrackingWorkflowDependencySO jobTrackingWorkflowDependency = currentBatchJobTrackingWorkflowDependencies?.Find(j => j.JobTrackingWorkflowID == jobTrackingWorkflow.JobTrackingWorkflowID && j.BelongsTo == "Batch" && j.RecordID == currentBatch.BatchID.ToString());
                                                if (jobTrackingWorkflowDependency == null)
                                                {
                                                    if (statusID == processTrackerFinished)
                                                    {
                                                        jobTrackingWorkflowDependency = new JobTrackingWorkflowDependencySO() { JobTrackingWorkflowID = jobTrackingWorkflow.JobTrackingWorkflowID, StatusID = statusID, BelongsTo = "Batch", RecordID = currentBatch.BatchID.ToString(), Description = trackingProcessID.ToString(), CreatedBy = createdBy, CreatedOn = createdOn };
                                                        jobTrackingWorkflowDependenciesToAdd.Add(jobTrackingWorkflowDependency);

                                                        // Inserted at once rather than at the end of the
                                                        // pass, so the batch-completeness count below, which
                                                        // reads from the database, already includes this
                                                        // batch.
                                                        jobTrackingWorkflowDependencyService.InsertManyJobTrackingWorkflowDependency(jobTrackingWorkflowDependenciesToAdd);
                                                        jobTrackingWorkflowDependenciesToAdd.Clear();
                                                    }
                                                }
                                                else if (jobTrackingWorkflowDependency.StatusID == processTrackerFinished && statusID == processTrackerInProcess)
                                                {
                                                    jobTrackingWorkflowDependenciesToDelete.Add(jobTrackingWorkflowDependency);

                                                    // Deleted at once for the same reason: later counts
                                                    // in this call no longer see the batch as finished.
                                                    jobTrackingWorkflowDependencyService.DeleteManyJobTrackingWorkflowDependency(jobTrackingWorkflowDependenciesToDelete);
                                                    jobTrackingWorkflowDependenciesToDelete.Clear();
                                                }
                                                else if (jobTrackingWorkflowDependency.StatusID == processTrackerFinished && statusID == processTrackerFinished)
                                                {
                                                    jobTrackingWorkflowDependency.Description = trackingProcessID.ToString();
                                                    jobTrackingWorkflowDependency.CreatedBy = createdBy;
                                                    jobTrackingWorkflowDependency.CreatedOn = createdOn;
                                                    // A refresh keeps the finished status, so it can
                                                    // wait for the single update after the loop without
                                                    // changing any count.
                                                    jobTrackingWorkflowDependenciesToUpdate.Add(jobTrackingWorkflowDependency);
                                                }

                                                // Add/Remove JobTrackingWorkflowDetail
                                                List<JobTrackingWorkflowDetailSO> jobTrackingWorkflowDetails = jobTrackingWorkflowDetailService.GetJobTrackingWorkflowDetailByJobID(jobTrackingWorkflow.JobID);
                                                var currentJobTrackingWorkflowDetails = jobTrackingWorkflowDetails?.Where(j => j.JobTrackingWorkflowID == jobTrackingWorkflow.JobTrackingWorkflowID);

                                                if (statusID == processTrackerFinished)
                                                {
                                                    // Finished path: a detail is written only when the
                                                    // job's tests qualify and all of the job's batches
                                                    // for this scheme are finished.
                                                    var allSamplesOfJob = sampleService.GetSamplesByJobID(jobID);
                                                    allSamplesOfJob = allSamplesOfJob.Where(s => s.SampleCategoryID != IStandardSample && s.SampleCategoryID != IBlankSample && s.SampleCategoryID != IRepeatSample).ToList();
                                                    // Tests of the job's non-system samples that have a
                                                    // positive JobID, restricted to this scheme. Both
                                                    // the sample IDs and the scheme ID are passed as
                                                    // strings.
                                                    var allTestsOfJob = testService.GetTestsBySampleIDsAndSchemeIDs(string.Join(",", allSamplesOfJob.Where(s => s.JobID > 0).Distinct().Select(s => s.SampleID)), schemeID.ToString());

                                                    // The check inside passes only when no test lacks
                                                    // the 0x0400 bit. For example, flags 0x0400 and
                                                    // 0x0401 pass, while any test with flag 0 stops the
                                                    // detail update.
                                                    if (allTestsOfJob != null && allTestsOfJob.Count() > 0)
                                                    {
                                                        // Using Nologging Flag(0x0400 - 1024) and filter out not required testIDs
                                                        if (allTestsOfJob.Where(t => (t.Flag & 0x0400) != 0x0400).Count() <= 0)
                                                        {
                                                            // Get All batches of job by SchemeID and check if all are finished then update jobtrackingworkflow details
                                                            List<long> allJobBatches = batchService.GetAllBatchesByJobANDScheme(jobID, schemeID);
                                                            // Batch IDs become strings because dependency
                                                            // RecordID holds strings.
                                                            List<string> _allJobBatches = new List<string>();
                                                            foreach (long batchID in allJobBatches)
                                                            {
                                                                _allJobBatches.Add(batchID.ToString());
                                                            }

                                                            // Batch completeness: finished dependencies of this
                                                            // workflow across the job's batches for the scheme
                                                            // must number at least those batches. For example, 4
                                                            // batches with 3 finished writes nothing, and
                                                            // finishing the fourth gives 4 ≥ 4. An empty batch
                                                            // list makes 0 ≥ 0, which passes.
                                                            if (jobTrackingWorkflowDependencyService.GetManyJobTrackingWorkflowDependenciesByField(_allJobBatches.ToList(), "RecordID", "BelongsTo=Batch").Where(j => j.JobTrackingWorkflowID == jobTrackingWorkflow.JobTrackingWorkflowID).Where(d => d.StatusID == processTrackerFinished).Count() >= allJobBatches.Count())
                                                            {
                                                                // The first detail for this workflow is inserted
                                                                // directly.
                                                                if (currentJobTrackingWorkflowDetails == null || currentJobTrackingWorkflowDetails.Count() == 0)
                                                                {
                                                                    JobTrackingWorkflowDetailSO _objSO = new JobTrackingWorkflowDetailSO() { JobTrackingWorkflowID = jobTrackingWorkflow.JobTrackingWorkflowID, StatusID = statusID, UpdatedBy = createdBy, UpdatedOn = createdOn, IsValid = true };
                                                                    jobTrackingWorkflowDetailService.InsertJobTrackingWorkflowDetail(_objSO);
                                                                }
                                                                else
                                                                {
                                                                    // Newest by detail ID. A new detail is added only
                                                                    // when the status differs, after which every earlier
                                                                    // one is invalidated, as in the storage pass.
                                                                    JobTrackingWorkflowDetailSO jobTrackingWorkflowDetail = currentJobTrackingWorkflowDetails.OrderByDescending(j => j.JobTrackingWorkflowDetailID).FirstOrDefault();
                                                                    if (jobTrackingWorkflowDetail != null && jobTrackingWorkflowDetail.StatusID != statusID)
                                                                    {
                                                                        JobTrackingWorkflowDetailSO _objSO = new JobTrackingWorkflowDetailSO() { JobTrackingWorkflowID = jobTrackingWorkflow.JobTrackingWorkflowID, StatusID = statusID, UpdatedBy = createdBy, UpdatedOn = createdOn, IsValid = true };
                                                                        jobTrackingWorkflowDetailService.InsertJobTrackingWorkflowDetail(_objSO);

                                                                        foreach (JobTrackingWorkflowDetailSO detail in currentJobTrackingWorkflowDetails)
                                                                        {
                                                                            detail.IsValid = false;
                                                                        }

                                                                        if (currentJobTrackingWorkflowDetails.Count() > 0)
                                                                        {
                                                                            jobTrackingWorkflowDetailService.UpdateManyJobTrackingWorkflowDetail(currentJobTrackingWorkflowDetails.ToList());
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Any status other than finished, including
                                                    // in-process, replaces the newest detail when it
                                                    // differs, with no check of tests or batches.
                                                    JobTrackingWorkflowDetailSO jobTrackingWorkflowDetail = currentJobTrackingWorkflowDetails.OrderByDescending(j => j.JobTrackingWorkflowDetailID).FirstOrDefault();
                                                    if (jobTrackingWorkflowDetail != null && jobTrackingWorkflowDetail.StatusID != statusID)
                                                    {
                                                        JobTrackingWorkflowDetailSO _objSO = new JobTrackingWorkflowDetailSO() { JobTrackingWorkflowID = jobTrackingWorkflow.JobTrackingWorkflowID, StatusID = statusID, UpdatedBy = createdBy, UpdatedOn = createdOn, IsValid = true };
                                                        jobTrackingWorkflowDetailService.InsertJobTrackingWorkflowDetail(_objSO);

                                                        foreach (JobTrackingWorkflowDetailSO detail in currentJobTrackingWorkflowDetails)
                                                        {
                                                            detail.IsValid = false;
                                                        }

                                                        if (currentJobTrackingWorkflowDetails.Count() > 0)
                                                        {
                                                            jobTrackingWorkflowDetailService.UpdateManyJobTrackingWorkflowDetail(currentJobTrackingWorkflowDetails.ToList());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Refreshed batch dependencies (a repeated finished scan) are saved once the
                    // batches are done, as the storage-item pass saves its own.
                    if (jobTrackingWorkflowDependenciesToUpdate.Count > 0)
                    {
                        jobTrackingWorkflowDependencyService.UpdateManyJobTrackingWorkflowDependency(jobTrackingWorkflowDependenciesToUpdate);
                    }
                }

                #endregion

                #region Jobs processing

                // Job pass: writes details straight away for scanned jobs, with no dependency rows
                // and no completeness check.
                if (scannedJobs != null && scannedJobs.Count > 0)
                {
                    jobTrackingWorkflowDependenciesToAdd.Clear();
                    jobTrackingWorkflowDetailsToAdd.Clear();

                    // Each tuple is (job ID, scheme ID). Workflows come from the shared cache
                    // filled by earlier passes when present.
                    foreach (Tuple<long, int> scannedJob in scannedJobs)
                    {
                        long jobID = scannedJob.Item1;
                        int schemeID = scannedJob.Item2;

                        List<JobTrackingWorkflowSO> jobTrackingWorkflows = null;
                        if (_jobsData.ContainsKey(jobID))
                        {
                            jobTrackingWorkflows = _jobsData[jobID];
                        }
                        else
                        {
                            jobTrackingWorkflows = GetJobTrackingWorkflowsByJobID(jobID);
                            _jobsData.Add(jobID, jobTrackingWorkflows);
                        }

                        if (jobTrackingWorkflows != null && jobTrackingWorkflows.Count() > 0)
                        {
                            // Matched on tracking process and scheme only; location is not
                            // considered, as in the container step.
                            JobTrackingWorkflowSO jobTrackingWorkflow = jobTrackingWorkflows.Find(j => j.TrackingProcessID == trackingProcessID && j.SchemeID == schemeID);
                            if (jobTrackingWorkflow != null)
                            {
                                // Unlike the other passes, this neither compares with nor
                                // invalidates existing details. A detail is queued on every scan,
                                // and IsValid is left at its default.
                                JobTrackingWorkflowDetailSO jobTrackingWorkflowDetailSO = new JobTrackingWorkflowDetailSO() { JobTrackingWorkflowID = jobTrackingWorkflow.JobTrackingWorkflowID, StatusID = statusID, UpdatedBy = createdBy, UpdatedOn = createdOn };
                                jobTrackingWorkflowDetailsToAdd.Add(jobTrackingWorkflowDetailSO);
                            }
                        }
                    }

                    if (jobTrackingWorkflowDetailsToAdd.Count > 0)
                    {
                        // All queued details are inserted in one call.
                        jobTrackingWorkflowDetailService.InsertManyJobTrackingWorkflowDetail(jobTrackingWorkflowDetailsToAdd);
                    }
                }

                #endregion

            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #region Translation

        /// <summary>
        /// This method is used to translate JobTrackingWorkflow business entity to service object.
        /// </summary>
        /// <param name="_objBE">The _objBE.</param>
        /// <param name="_objSO">The _objSO.</param>
        private void TranslateJobTrackingWorkflowBusinessEntityToServiceObject(BusinessEntities.JobTrackingWorkflow _objBE, ref JobTrackingWorkflowSO _objSO)
        {
            // Copies all sixteen fields one to one. The mirror method below must list the same
            // fields, or values would be lost on a round trip.
            _objSO.JobTrackingWorkflowID = _objBE.JobTrackingWorkflowID;
            _objSO.AnalysisLocationID = _objBE.AnalysisLocationID;
            _objSO.JobID = _objBE.JobID;
            _objSO.TrackingProcessID = _objBE.TrackingProcessID;
            _objSO.ParentTrackingProcessID = _objBE.ParentTrackingProcessID;
            _objSO.ConnectingString = _objBE.ConnectingString;
            _objSO.InputFromTrackingProcessID = _objBE.InputFromTrackingProcessID;
            _objSO.Sequence = _objBE.Sequence;
            _objSO.IsValid = _objBE.IsValid;
            _objSO.CurrentJobTrackingWorkflowDetailID = _objBE.CurrentJobTrackingWorkflowDetailID;
            _objSO.WorkCenterID = _objBE.WorkCenterID;
            _objSO.SchemeID = _objBE.SchemeID;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.RecordID = _objBE.RecordID;
            _objSO.Flags = _objBE.Flags;
            _objSO.ActionRequired = _objBE.ActionRequired;
        }

        /// <summary>
        /// This method is used to translate JobTrackingWorkflow service object to business entity.
        /// </summary>
        /// <param name="_objSO">The _objSO.</param>
        /// <param name="_objBE">The _objBE.</param>
        private void TranslateJobTrackingWorkflowServiceObjectToBusinessEntity(JobTrackingWorkflowSO _objSO, ref BusinessEntities.JobTrackingWorkflow _objBE)
        {
            // Exact reverse of the method above. A field added to the entity or service object
            // needs a line in both; otherwise updates, which start from a new entity, would send
            // that field's default value.
            _objBE.JobTrackingWorkflowID = _objSO.JobTrackingWorkflowID;
            _objBE.AnalysisLocationID = _objSO.AnalysisLocationID;
            _objBE.JobID = _objSO.JobID;
            _objBE.TrackingProcessID = _objSO.TrackingProcessID;
            _objBE.ParentTrackingProcessID = _objSO.ParentTrackingProcessID;
            _objBE.ConnectingString = _objSO.ConnectingString;
            _objBE.InputFromTrackingProcessID = _objSO.InputFromTrackingProcessID;
            _objBE.Sequence = _objSO.Sequence;
            _objBE.IsValid = _objSO.IsValid;
            _objBE.CurrentJobTrackingWorkflowDetailID = _objSO.CurrentJobTrackingWorkflowDetailID;
            _objBE.WorkCenterID = _objSO.WorkCenterID;
            _objBE.SchemeID = _objSO.SchemeID;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.RecordID = _objSO.RecordID;
            _objBE.Flags = _objSO.Flags;
            _objBE.ActionRequired = _objSO.ActionRequired;
        }

        #endregion
    }
}
