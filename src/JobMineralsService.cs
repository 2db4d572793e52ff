/*
 * Moves mineral-job data between service objects (JobMineralsSO, JobSO) and business entities (Job
 * and its related rows), and hands storage to data controllers. Reads translate a Job into a
 * JobMineralsSO and, on request, add its job clients and instruction notes. Writes translate the
 * service object back into a Job, then insert, update or delete it along with its location,
 * clients and notes. Notes belong to a job through a BelongsTo key of the form "Job.{JobID}", so
 * job 42 owns notes whose BelongsTo is "Job.42". Most public methods log any exception and rethrow
 * it with throw, which keeps the original stack trace.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class holds no fields. Each method creates the data controllers and helper services it
    /// needs on every call, so no state carries over from one call to the next.
    /// </summary>
    public class JobMineralsService
    {
        /// <summary>
        /// Optionally locks a job, then returns it with full detail. When tobeLocked is true, the
        /// lock and audit arguments go to JobDataController.GetAndLockJobWithDetail, and its result
        /// is discarded. The job is then read again through GetJobMineralsByJobID. When tobeLocked
        /// is false, the lock, audit and location arguments have no effect and this is a plain
        /// detailed read.
        /// </summary>
        public JobMineralsSO GetAndLockJobMineralsWithDetail(long jobID, bool tobeLocked, string LockedBy, DateTime? lockedOn,
           string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID, IEnumerable<string> extendedItems)
        {
            try
            {
                JobDataController JobController = new JobDataController();

                // The lock call comes before the read, so any lock fields it writes are already
                // stored when the job is loaded below.
                if (tobeLocked)
                {
                    JobController.GetAndLockJobWithDetail(jobID, tobeLocked, LockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID);
                }

                // fetchRelatedData is always true here, so job clients and instruction notes are
                // loaded along with the job fields.
                return GetJobMineralsByJobID(jobID, true);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Loads one Job entity by ID and passes it to GetJobMineralsByJob. fetchRelatedData
        /// decides whether clients and notes are loaded as well.
        /// </summary>
        public JobMineralsSO GetJobMineralsByJobID(long jobID, bool fetchRelatedData)
        {
            try
            {
                JobDataController JobController = new JobDataController();

                Job job = JobController.GetOne(jobID);

                return GetJobMineralsByJob(job, fetchRelatedData);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMMTService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a JobMineralsSO from a Job that is already loaded. JobService's translation
        /// copies the job fields. When fetchRelatedData is true, every JobClient row for the job
        /// and every note found under the key "Job.{JobID}" are translated and appended. JobClients
        /// and InstructionNotes both start as empty lists, so callers get empty lists rather than
        /// null when related data is skipped or nothing is found.
        /// </summary>
        public JobMineralsSO GetJobMineralsByJob(Job job, bool fetchRelatedData)
        {
            JobMineralsSO jobMineralsSO = new JobMineralsSO()
            {
                JobClients = new List<JobClientSO>()
            };

            try
            {
                JobService jobService = new JobService();
                // jobMineralsSO goes through a JobSO variable because the translation takes ref
                // JobSO. jobSO is never read again, so the job fields reach the returned object
                // only if the translation fills this same instance.
                JobSO jobSO = jobMineralsSO;
                jobService.TranslateJobBusinessEntityToServiceObject(job, ref jobSO);

                // Set before the optional fetch, so the list exists even when fetchRelatedData is
                // false.
                jobMineralsSO.InstructionNotes = new List<NoteSO>();

                // When this is false, the result holds only the translated job fields and the two
                // empty lists.
                if (fetchRelatedData)
                {
                    //Fetch JobClients
                    List<JobClient> jobClients = new JobClientDataController().GetManyByJobID(job.JobID);
                    JobClientService jobClientService = new JobClientService();
                    // Each JobClient row gets its own fresh JobClientSO and is appended in the
                    // order GetManyByJobID returned it.
                    foreach (JobClient jobClient in jobClients)
                    {
                        JobClientSO jobClientSO = new JobClientSO();
                        jobClientService.TranslateJobClientBusinessEntityToServiceObject(jobClient, ref jobClientSO);
                        jobMineralsSO.JobClients.Add(jobClientSO);
                    }

                    //Fetch Job Notes
                    List<Note> jobOpsNotes = new NoteDataController().SearchByBelongsToAndNoteType(string.Format("Job.{0}", job.JobID));
                    NoteService noteService = new NoteService();
                    // The lookup key is built from the job ID, so job 42 gives "Job.42". This is
                    // the same format InsertJobMinerals and UpdateJobMineralsIncludedRelatedData
                    // write into BelongsTo.
                    foreach (Note jobOpsNote in jobOpsNotes)
                    {
                        NoteSO jobOpsNoteSO = new NoteSO();
                        noteService.TranslateBusinessEntityToServiceObject(jobOpsNote, ref jobOpsNoteSO);
                        jobMineralsSO.InstructionNotes.Add(jobOpsNoteSO);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMMTService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The return sits after the try block, so a successful call always returns the object
            // built above.
            return jobMineralsSO;
        }

        /// <summary>
        /// Creates a new job with its owner location, clients and non-blank instruction notes, then
        /// writes generated values back onto the same JobMinerals object and returns it. The job
        /// row is inserted first because every later row needs its JobID. Each insert is a separate
        /// controller call. If a later call throws, rows inserted by earlier calls are not removed
        /// here, and the exception reaches the caller.
        /// </summary>
        public JobMineralsSO InsertJobMinerals(JobMineralsSO JobMinerals)
        {
            try
            {
                JobService jobService = new JobService();
                Job job = new Job();
                jobService.TranslateJobServiceObjectToBusinessEntity(JobMinerals, ref job);

                JobDataController JobController = new JobDataController();

                // job is replaced by the entity InsertOne returns. Its JobID, CreatedBy and
                // CreatedOn are used below; the translated input entity is not read again.
                job = JobController.InsertOne(job);

                //For Job Minerals always insert a job location
                JobLocationDataController jobLocationController = new JobLocationDataController();
                // Every job created here gets one JobLocation of Type "Owner", pointing at the
                // LocationID on the service object. This happens whether or not any clients or
                // notes are supplied.
                JobLocation jobLocation = new JobLocation();
                jobLocation.JobID = job.JobID;
                jobLocation.Type = "Owner";
                jobLocation.LocationID = JobMinerals.LocationID;
                jobLocationController.InsertOne(jobLocation);

                // Clients are inserted only when the list is non-null and non-empty. Each one's
                // JobID is overwritten with the new job's ID, so any JobID the caller put on a
                // client is ignored.
                if (JobMinerals.JobClients != null && JobMinerals.JobClients.Count > 0)
                {
                    JobClientService jobClientService = new JobClientService();
                    // ToList runs the Select at once, so every client is translated before
                    // InsertMany is called.
                    List<JobClient> jobClients = JobMinerals.JobClients.Select(x =>
                    {
                        JobClient jobClient = new JobClient();
                        jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                        jobClient.JobID = job.JobID;
                        return jobClient;
                    }).ToList();
                    new JobClientDataController().InsertMany(jobClients);
                }

                if (JobMinerals.InstructionNotes != null && JobMinerals.InstructionNotes.Count > 0)
                {
                    //Save or Update Job Notes
                    NoteService noteService = new NoteService();
                    // Notes whose NoteText is null, empty or whitespace are dropped before insert.
                    // For example, texts "abc" and "  " give one inserted note. If every note is
                    // blank, InsertMany receives an empty list.
                    List<Note> jobOpsNotes = JobMinerals.InstructionNotes.Where(x => !string.IsNullOrWhiteSpace(x.NoteText))
                        .Select(x =>
                        {
                            Note jobOpsNote = new Note();
                            noteService.TranslateServiceObjectToBusinessEntity(x, ref jobOpsNote);
                            // BelongsTo is always overwritten with the new job's key, so any
                            // BelongsTo the caller set on an incoming note is replaced.
                            jobOpsNote.BelongsTo = string.Format("Job.{0}", job.JobID);
                            return jobOpsNote;
                        }).ToList();

                    List<Note> jobOpsNotesAfterProcess = new NoteDataController().InsertMany(jobOpsNotes);
                    // The caller's note list is replaced with translations of what InsertMany
                    // returned. Afterwards JobMinerals.InstructionNotes shows the stored notes
                    // rather than what was sent, and the blank notes filtered out above no longer
                    // appear.
                    JobMinerals.InstructionNotes = new List<NoteSO>();
                    foreach (Note jobOpsNoteAfterProcess in jobOpsNotesAfterProcess)
                    {
                        NoteSO jobOpsNoteSO = new NoteSO();
                        noteService.TranslateBusinessEntityToServiceObject(jobOpsNoteAfterProcess, ref jobOpsNoteSO);
                        JobMinerals.InstructionNotes.Add(jobOpsNoteSO);
                    }
                }
                // Only CreatedBy, CreatedOn and JobID are copied back from the inserted row. Every
                // other job field on JobMinerals stays as the caller sent it.
                JobMinerals.CreatedBy = job.CreatedBy;
                JobMinerals.CreatedOn = job.CreatedOn;

                // The returned object is the same instance the caller passed in, updated in place.
                JobMinerals.JobID = job.JobID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return JobMinerals;
        }


        /// <summary>
        /// Updates only the job row; clients, notes and location are not touched. The entity is
        /// created as a JobMinerals, which is assignable to Job, and is filled by JobService's
        /// translation before UpdateOne.
        /// </summary>
        public void UpdateJobMinerals(JobMineralsSO JobMineralsSO)
        {
            try
            {
                JobService jobService = new JobService();
                Job job = new JobMinerals();
                jobService.TranslateJobServiceObjectToBusinessEntity(JobMineralsSO, ref job);

                new JobDataController().UpdateOne(job);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMMTService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Updates the job row, then rewrites its related data. Clients are fully replaced whenever
        /// the list is non-null. Notes are merged by NoteTypeID against the notes already attached
        /// to the job. UpdateOne runs first, and the client and note steps are separate calls after
        /// it, so a failure in a later step leaves the earlier changes in place.
        /// </summary>
        public void UpdateJobMineralsIncludedRelatedData(JobMineralsSO JobMinerals)
        {
            try
            {
                JobService jobService = new JobService();
                Job job = new Job();
                jobService.TranslateJobServiceObjectToBusinessEntity(JobMinerals, ref job);

                JobDataController jobController = new JobDataController();

                jobController.UpdateOne(job);
                #region Job Client

                // Any non-null list triggers delete-then-insert, even an empty one. An empty
                // JobClients therefore removes every client from the job, while null leaves the
                // clients unchanged.
                if (JobMinerals.JobClients != null)
                {
                    JobClientService jobClientService = new JobClientService();
                    List<JobClient> jobClients = JobMinerals.JobClients.Select(x =>
                    {
                        JobClient jobClient = new JobClient();
                        jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                        // JobID is set from this job, as in InsertJobMinerals, so every row
                        // attaches to this job.
                        jobClient.JobID = JobMinerals.JobID;
                        return jobClient;
                    }).ToList();

                    JobClientDataController jobClientDataController = new JobClientDataController();
                    // DeleteByJobID runs before InsertMany, so the inserted list becomes the job's
                    // whole client set rather than being added to the existing rows.
                    jobClientDataController.DeleteByJobID(JobMinerals.JobID);
                    jobClientDataController.InsertMany(jobClients);
                }
                #endregion

                #region Instruction Notes 
                // Unlike clients, a null or empty InstructionNotes list leaves stored notes
                // untouched. Stored notes that are not in the incoming list are never removed by
                // this method.
                if (JobMinerals.InstructionNotes != null && JobMinerals.InstructionNotes.Count > 0)
                {
                    //Save or Update Job Notes
                    List<Note> jobOpsNotes = new List<Note>();
                    NoteService noteService = new NoteService();
                    NoteDataController noteController = new NoteDataController();

                    // Every note with BelongsTo "Job.{JobID}" is read once here, and each incoming
                    // note is matched against this list in memory.
                    List<NoteSO> existingNotes = noteService.GetManyNotesByField(new List<string>() { string.Format("Job.{0}", JobMinerals.JobID) }, "BelongsTo");

                    foreach (NoteSO jobOpsInstructionNote in JobMinerals.InstructionNotes)
                    {
                        Note jobOpsNote = new Note();
                        noteService.TranslateServiceObjectToBusinessEntity(jobOpsInstructionNote, ref jobOpsNote);

                        // Matching is by NoteTypeID, not NoteID. Any NoteID the caller sent is
                        // replaced by the ID of the first stored note of the same type. Two
                        // incoming notes with the same NoteTypeID both get that same NoteID.
                        NoteSO existingNote = existingNotes.FirstOrDefault(obj => obj.NoteTypeID == jobOpsInstructionNote.NoteTypeID);

                        // Example: a stored note has ID 57 and type 3. An incoming type-3 note
                        // with text gets NoteID 57 and becomes an Update. An incoming type-3 note
                        // with blank text becomes a Delete of 57. An incoming type-5 note with
                        // text gets -1 and becomes an Insert.
                        if (existingNote != null)
                            jobOpsNote.NoteID = existingNote.NoteID;
                        else
                            jobOpsNote.NoteID = -1;

                        // This value is provisional; both branches below set ActionRequired again.
                        jobOpsNote.ActionRequired = jobOpsNote.NoteID < 1 ? "Insert" : "Update";

                        // A NoteID below 1 means no stored note of that type was found, so the -1
                        // set above is the only way into this branch.
                        if (jobOpsNote.NoteID < 1)
                        {
                            // A new note with blank text is skipped and not added to the batch, so
                            // nothing is stored for it.
                            if (!string.IsNullOrWhiteSpace(jobOpsNote.NoteText))
                            {
                                jobOpsNote.ActionRequired = "Insert";
                                // BelongsTo is set here only for inserts. Updated and deleted
                                // notes keep whatever BelongsTo the translation gave them from the
                                // incoming NoteSO.
                                jobOpsNote.BelongsTo = string.Format("Job.{0}", JobMinerals.JobID);
                                jobOpsNotes.Add(jobOpsNote);
                            }

                        }
                        else
                        {
                            // Clearing the text of a note that already exists is how it gets
                            // deleted: blank text gives "Delete", and any other text gives
                            // "Update".
                            jobOpsNote.ActionRequired = string.IsNullOrWhiteSpace(jobOpsNote.NoteText) ? "Delete" : "Update";
                            jobOpsNotes.Add(jobOpsNote);
                        }
                    }

                    // All inserts, updates and deletes go through a single ProcessManyNoteXML
                    // call, each note carrying its ActionRequired. The list can be empty when
                    // every incoming note was new and blank.
                    noteController.ProcessManyNoteXML(jobOpsNotes);
                }
                #endregion

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }



        /// <summary>
        /// Translates the service object into a Job and passes it to DeleteOne. This method does
        /// not delete the job's clients, notes or location itself.
        /// </summary>
        public void DeleteJobMinerals(JobMineralsSO JobMinerals)
        {
            try
            {
                JobService jobService = new JobService();
                Job job = new Job();
                jobService.TranslateJobServiceObjectToBusinessEntity(JobMinerals, ref job);

                new JobDataController().DeleteOne(job);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobMMTService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// Runs the search through JobMineralsDataController and translates each Job with this
        /// class's own translation. It attaches clients fetched in one bulk call and can gather ID
        /// lists for follow-up lookups. IDsRequired names the IDs to gather ("ClientID" or
        /// "JobID"), and items returns one list per name, in result order. With IDsRequired null,
        /// items comes back empty.
        /// </summary>
        private List<JobSO> JobSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // items is assigned first because an out parameter must be set before the method
                // returns. Repeated names in IDsRequired share one key. For example,
                // ["JobID","JobID"] with jobs 7 and 9 yields items["JobID"] = "7","7","9","9".
                items = new Dictionary<string, List<string>>();
                bool needTocollectIDs = false;
                if (IDsRequired != null)
                {
                    needTocollectIDs = true;
                    foreach (string id in IDsRequired)
                    {
                        if (!items.ContainsKey(id))
                        {
                            items.Add(id, new List<string>());
                        }
                    }
                }
                List<JobSO> results = new List<JobSO>();
                List<Job> jobs = new JobMineralsDataController().Search(parameter);
                //The job will be returned without client, for job module only need the client id and it will be fetched in bulk here.
                List<ClientSO> clients = new List<ClientSO>();
                // Client loading is best effort. Any exception while building the ID list or
                // calling GetClientByIDs is swallowed and clients stays empty, so the jobs are
                // still returned, just without a ClientSO from this step.
                try
                {
                    List<string> clientIDs = new List<string>();
                    foreach (var job in jobs)
                    {
                        // Only positive ClientIDs are sent, and duplicates are not removed. For
                        // example, jobs with clients 12, 15 and 12 produce the string "12,15,12".
                        if (job != null && job.ClientID > 0)
                        {
                            clientIDs.Add(Convert.ToString(job.ClientID));
                        }
                    }
                    ClientService clientService = new ClientService();
                    clients = clientService.GetClientByIDs(string.Join(",", clientIDs));
                }
                catch
                {
                }

                foreach (Job item in jobs)
                {
                    // This loop does not skip null entries. A null Job yields a new, unfilled
                    // JobSO, because the translation returns early on null.
                    Job job = item;
                    JobSO objSO = new JobSO();
                    TranslateJobBusinessEntityToServiceObject(job, ref objSO);

                    // Takes the first fetched client with the same ClientID. Jobs with no match
                    // keep the ClientName copied from the Job entity by the translation.
                    var client = clients.Find(t => t.ClientID == objSO.ClientID);
                    if (client != null)
                    {
                        objSO.ClientSO = client;
                        objSO.ClientName = client.ClientName;
                    }
                    results.Add(objSO);

                    // For each requested name, the job's ID is appended as a string. Names other
                    // than "ClientID" and "JobID" get a key in items but their list is never
                    // filled.
                    if (needTocollectIDs)
                    {
                        foreach (string key in IDsRequired)
                        {
                            switch (key)
                            {
                                case "ClientID":
                                    items[key].Add(objSO.ClientID.ToString());
                                    break;
                                case "JobID":
                                    items[key].Add(objSO.JobID.ToString());
                                    break;
                            }
                        }
                    }
                }
                return results;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Plain search: no ID names are requested, so only the bulk client data is attached to the
        /// results.
        /// </summary>
        public List<JobSO> JobSearch(WCFSearchParameter parameter)
        {
            try
            {
                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                return JobSearchFunction(parameter, null, out items);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Search that adds the extras named in extendedItems: "Client", "JobSamplePreparation" and
        /// "JobStatistic". A first pass maps each name to the ID list it needs, and the search
        /// gathers those IDs. A second pass fetches each extra in one bulk call and merges it into
        /// matching results. Unknown names are ignored in both passes. extendedItems must not be
        /// null, because it is enumerated directly.
        /// </summary>
        public List<JobSO> JobSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                List<string> IDsRequireds = new List<string>();
                foreach (string item in extendedItems)
                {
                    switch (item)
                    {
                        case "Client":
                            IDsRequireds.Add("ClientID");
                            break;
                        // JobSamplePreparation and JobStatistic both map to "JobID". Asking for
                        // both adds "JobID" twice, so each job ID appears twice in items["JobID"];
                        // jobs 7 and 9 give 7, 7, 9, 9.
                        case "JobSamplePreparation":
                            IDsRequireds.Add("JobID");
                            break;
                        case "JobStatistic":
                            IDsRequireds.Add("JobID");
                            break;
                    }
                }
                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                List<JobSO> results = JobSearchFunction(parameter, IDsRequireds, out items);
                if (IDsRequireds != null)
                {
                    foreach (string item in extendedItems)
                    {
                        switch (item)
                        {
                            // Nothing more to do for "Client": JobSearchFunction has already
                            // attached clients, whatever extendedItems contains.
                            case "Client":
                                break;
                            case "JobSamplePreparation":
                                List<JobSamplePreparationSO> jobSamplePreparationSO = null;
                                // The "JobID" key is guaranteed here, because the first pass added
                                // it for this same name, so the indexer cannot throw
                                // KeyNotFoundException.
                                if (items["JobID"] != null)
                                {
                                    jobSamplePreparationSO = new JobSamplePreparationService().GetManyJobSamplePreparationByJobID(items["JobID"]);
                                }

                                if (jobSamplePreparationSO != null)
                                {
                                    int index = -1;
                                    // Each fetched preparation goes to the first result with the
                                    // same JobID, found by a linear FindIndex. Preparations for
                                    // jobs not in the results are dropped. If several share a
                                    // JobID, the last one assigned wins.
                                    foreach (JobSamplePreparationSO obj in jobSamplePreparationSO)
                                    {
                                        index = results.FindIndex(p => p.JobID == obj.JobID);
                                        if (index >= 0)
                                        {
                                            results[index].JobSamplePreparationSO = obj;
                                        }
                                    }
                                }
                                break;
                            case "JobStatistic":
                                List<ProductionListSO> jobStatisticSOs = null;
                                if (items["JobID"] != null)
                                {
                                    jobStatisticSOs = new ProductionListService().GetProductionListByJobIDs(items["JobID"]);
                                }
                                if (jobStatisticSOs != null)
                                {
                                    int statisticIndex = -1;
                                    foreach (ProductionListSO obj in jobStatisticSOs)
                                    {
                                        // Statistics replace TotalSamples, which came from the
                                        // Job, with ClientSampleCount, treating null as 0. They
                                        // also set FirstClientSampleNo and JobPercentDone, and
                                        // overwrite the IsReportMark translated from the Job.
                                        statisticIndex = results.FindIndex(p => p.JobID == obj.JobID);
                                        if (statisticIndex >= 0)
                                        {
                                            results[statisticIndex].TotalSamples = Convert.ToInt32(obj.ClientSampleCount.GetValueOrDefault(0));
                                            results[statisticIndex].FirstClientSampleNo = obj.FirstClientSampleNo;
                                            results[statisticIndex].JobPercentDone = obj.JobPercentDone;
                                            results[statisticIndex].IsReportMark = obj.IsReportMark;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
                return results;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Copies job fields from the entity onto an existing JobSO. A null job returns with jobSO
        /// untouched, and jobSO itself must not be null. jobSO is never reassigned, so the caller's
        /// reference still points to the same object. RCount, TotalSamples and TotalMessages are
        /// copied only in this direction; TranslateJobServiceObjectToBusinessEntity does not copy
        /// them back.
        /// </summary>
        public void TranslateJobBusinessEntityToServiceObject(Job job, ref JobSO jobSO)
        {
            if (job == null)
                return;

            jobSO.RCount = job.RCount;
            jobSO.CreatedBy = job.CreatedBy;
            jobSO.CreatedOn = job.CreatedOn;
            jobSO.LastUpdatedBy = job.LastUpdatedBy;
            jobSO.LastUpdatedOn = job.LastUpdatedOn;
            jobSO.Flags = job.Flags;
            jobSO.ConsignmentNote = job.ConsignmentNote;
            jobSO.CourierID = job.CourierID;
            jobSO.ClientID = job.ClientID;
            jobSO.ClientOrderNO = job.ClientOrderNO;
            jobSO.DateReceived = job.DateReceived;
            jobSO.DepartmentsID = job.DepartmentsID;
            jobSO.EstimatedDaysToFinish = job.EstimatedDaysToFinish;
            jobSO.Fibrous = job.Fibrous;
            jobSO.Flags = job.Flags;
            jobSO.JobDescription = job.JobDescription;
            jobSO.JobID = job.JobID;
            jobSO.JobTypeID = job.JobTypeID;
            jobSO.JobPrefix = job.JobPrefix;
            jobSO.JobSuffix = job.JobSuffix;
            jobSO.LocationID = job.LocationID;
            jobSO.Project = job.Project;
            jobSO.SamplePrepTypeID = job.SamplePrepTypeID;
            jobSO.SampleTypeID = job.SampleTypeID;
            jobSO.StatusID = job.StatusID;
            jobSO.TargetDaysToFinish = job.TargetDaysToFinish;
            jobSO.YardLocationID = job.YardLocationID;
            jobSO.ExtraBlankAt = job.ExtraBlankAt;
            jobSO.CycleSize = job.CycleSize;
            jobSO.FixedStandardAt = job.FixedStandardAt;
            jobSO.FixedDuplicateAt = job.FixedDuplicateAt;
            jobSO.RandomStandardPerCycle = job.RandomStandardPerCycle;
            jobSO.RandomSplitPerCycle = job.RandomSplitPerCycle;
            jobSO.RandomDuplicatePerCycle = job.RandomDuplicatePerCycle;
            jobSO.NumberInRanges = job.NumberInRanges;
            jobSO.IncrementBetween = job.IncrementBetween;
            jobSO.PriorityStatusID = job.PriorityStatusID;
            jobSO.SampleStatusID = job.SampleStatusID;
            jobSO.TotalSamples = job.TotalSamples;
            jobSO.TotalMessages = job.TotalMessages;
            jobSO.PrebookSummaryOrder = job.PrebookSummaryOrder;
            jobSO.ParentJobID = job.ParentJobID;
            jobSO.WorkflowID = job.WorkflowID;
            jobSO.JobName = job.JobName;
            jobSO.ClientAddressID = job.ClientAddressID;
            jobSO.ContractID = job.ContractID;
            jobSO.SiteID = job.SiteID;
            jobSO.GroupCount = job.GroupCount;
            jobSO.LockedBy = job.LockedBy;
            jobSO.LockedOn = job.LockedOn;
            jobSO.IsLocked = job.IsLocked;
            jobSO.SchemeID = job.SchemeID;
            jobSO.SamplePrepSizingComplete = job.SamplePrepSizingComplete;
            // Two property names differ in case between the types: SamplePrepPCComplete pairs with
            // SamplePrepPcComplete, and SamplePrepSizingPcReport pairs with
            // samplePrepSizingPcReport.
            jobSO.SamplePrepPCComplete = job.SamplePrepPcComplete;
            jobSO.SamplePrepSizingPcReport = job.samplePrepSizingPcReport;
            jobSO.SamplePrepSizeSampleNo = job.SamplePrepSizeSampleNo;
            jobSO.SamplePrepSizeDate = job.SamplePrepSizeDate;
            jobSO.DateFinished = job.DateFinished;
            jobSO.PrepFinishedDate = job.PrepFinishedDate;
            jobSO.ProductionListPriority = job.ProductionListPriority;
            jobSO.WebSubmissionID = job.WebSubmissionID;
            jobSO.BlankAtZero = job.BlankAtZero;
            jobSO.IsBlankFixed = job.IsBlankFixed;
            jobSO.OriginalDateFinished = job.OriginalDateFinished;
            jobSO.BuyerID = job.BuyerID;
            jobSO.AnalysisTonnage = job.AnalysisTonnage;
            jobSO.BusinessUnitName = job.BusinessUnitName;
            jobSO.CoalTypeID = job.CoalTypeID;
            jobSO.CustomerRef = job.CustomerRef;
            jobSO.ExportCoalTypeID = job.ExportCoalTypeID;
            jobSO.LoadingStartDate = job.LoadingStartDate;
            jobSO.LoadingFinishDate = job.LoadingFinishDate;
            jobSO.LoadPortID = job.LoadPortID;
            jobSO.LotSize = job.LotSize;
            jobSO.CompositeMass = job.CompositeMass;
            jobSO.NumberOfLots = job.NumberOfLots;
            jobSO.BerthID = job.BerthID;
            jobSO.RemnantTon = job.RemnantTon;
            jobSO.TaskCode = job.TaskCode;
            jobSO.TurnAroundTime = job.TurnAroundTime;
            jobSO.VesselName = job.VesselName;
            jobSO.VesselTonnage = job.VesselTonnage;
            jobSO.WorkTypeID = job.WorkTypeID;
            jobSO.ZigProductCode = job.ZigProductCode;
            jobSO.ZigContractNo = job.ZigContractNo;
            jobSO.ClientContact = job.ClientContact;
            jobSO.CoreDiameter = job.CoreDiameter;
            jobSO.IsReportMark = job.IsReportMark;
            jobSO.DivisionID = job.DivisionID;
            jobSO.AssetID = job.AssetID;
            jobSO.TerminalID = job.TerminalID;
            jobSO.ProductID = job.ProductID;
            jobSO.GradeID = job.GradeID;
            jobSO.InvoiceValue = job.InvoiceValue;
            jobSO.InvoiceCurrencyID = job.InvoiceCurrencyID;
            jobSO.PROFORMACURRENCYID = job.PROFORMACURRENCYID;
            jobSO.PROFORMAVALUE = job.PROFORMAVALUE;
            jobSO.TargetDate = job.TargetDate;
            jobSO.TargetDateApprovedBy = job.TargetDateApprovedBy;
            jobSO.TargetDateApprovedOn = job.TargetDateApprovedOn;
            jobSO.ExpectedDate = job.ExpectedDate;
            jobSO.IsJobHoldingArea = job.IsJobHoldingArea;
            jobSO.SourceSystemID = job.SourceSystemID;
            jobSO.SourceSystemJobName = job.SourceSystemJobName;
            jobSO.SourceSystemLastIntegratedOn = job.SourceSystemLastIntegratedOn;

            // These values are copied alongside the ID fields above, so the JobSO carries both an
            // ID and its readable value, for example ClientID and ClientName.
            jobSO.JobTemplate = job.JobTemplate;
            jobSO.JobInvoiceStatus = job.JobInvoiceStatus;
            jobSO.ClientName = job.ClientName;
            jobSO.ClientAddress = job.ClientAddress;
            jobSO.SiteName = job.SiteName;
            jobSO.ContractNumber = job.ContractNumber;
            jobSO.ContractDescription = job.ContractDescription;
            jobSO.CoalTypeName = job.CoalTypeName;
            jobSO.ExportCoalTypeName = job.ExportCoalTypeName;
            jobSO.BerthName = job.BerthName;
            jobSO.LoadPortName = job.LoadPortName;
            jobSO.LoadPortDescription = job.LoadPortDescription;
            jobSO.BuyerName = job.BuyerName;
            jobSO.RequestDate = job.RequestDate;
            jobSO.TerminalOther = job.TerminalOther;
            jobSO.ProductOther = job.ProductOther;
            jobSO.GradeOther = job.GradeOther;
            jobSO.SampleStatusesName = job.SampleStatusesName;
        }

        /// <summary>
        /// Copies fields from a JobSO into an existing Job entity, the reverse of the method above.
        /// job is read without a null check, so it must not be null. Fields not listed here, such
        /// as RCount, TotalSamples and TotalMessages, keep whatever value jobBE already had.
        /// </summary>
        public void TranslateJobServiceObjectToBusinessEntity(JobSO job, ref Job jobBE)
        {
            jobBE.CreatedBy = job.CreatedBy;
            jobBE.CreatedOn = job.CreatedOn;
            jobBE.LastUpdatedBy = job.LastUpdatedBy;
            jobBE.LastUpdatedOn = job.LastUpdatedOn;
            jobBE.Flags = job.Flags;
            jobBE.ConsignmentNote = job.ConsignmentNote;
            jobBE.CourierID = job.CourierID;
            jobBE.ClientID = job.ClientID;
            jobBE.ClientOrderNO = job.ClientOrderNO;
            jobBE.DateReceived = job.DateReceived;
            jobBE.DepartmentsID = job.DepartmentsID;
            jobBE.EstimatedDaysToFinish = job.EstimatedDaysToFinish;
            jobBE.Fibrous = job.Fibrous;
            jobBE.Flags = job.Flags;
            jobBE.JobDescription = job.JobDescription;
            jobBE.JobID = job.JobID;
            jobBE.JobTypeID = job.JobTypeID;
            jobBE.JobPrefix = job.JobPrefix;
            jobBE.JobSuffix = job.JobSuffix;
            jobBE.LocationID = job.LocationID;
            jobBE.Project = job.Project;
            jobBE.SamplePrepTypeID = job.SamplePrepTypeID;
            jobBE.SampleTypeID = job.SampleTypeID;
            jobBE.StatusID = job.StatusID;
            jobBE.TargetDaysToFinish = job.TargetDaysToFinish;
            jobBE.YardLocationID = job.YardLocationID;
            jobBE.ExtraBlankAt = job.ExtraBlankAt;
            jobBE.CycleSize = job.CycleSize;
            jobBE.FixedStandardAt = job.FixedStandardAt;
            jobBE.FixedDuplicateAt = job.FixedDuplicateAt;
            jobBE.RandomStandardPerCycle = job.RandomStandardPerCycle;
            jobBE.RandomSplitPerCycle = job.RandomSplitPerCycle;
            jobBE.RandomDuplicatePerCycle = job.RandomDuplicatePerCycle;
            jobBE.NumberInRanges = job.NumberInRanges;
            jobBE.IncrementBetween = job.IncrementBetween;
            jobBE.PriorityStatusID = job.PriorityStatusID;
            jobBE.SampleStatusID = job.SampleStatusID;
            jobBE.PrebookSummaryOrder = job.PrebookSummaryOrder;
            jobBE.ParentJobID = job.ParentJobID;
            jobBE.WorkflowID = job.WorkflowID;
            jobBE.JobName = job.JobName;
            jobBE.ClientAddressID = job.ClientAddressID;
            jobBE.ContractID = job.ContractID;
            jobBE.SiteID = job.SiteID;
            jobBE.GroupCount = job.GroupCount;
            jobBE.LockedBy = job.LockedBy;
            jobBE.LockedOn = job.LockedOn;
            jobBE.IsLocked = job.IsLocked;
            jobBE.SchemeID = job.SchemeID;
            jobBE.SamplePrepSizingComplete = job.SamplePrepSizingComplete;
            jobBE.SamplePrepPcComplete = job.SamplePrepPCComplete;
            jobBE.SamplePrepSizeSampleNo = job.SamplePrepSizeSampleNo;
            jobBE.samplePrepSizingPcReport = job.SamplePrepSizingPcReport;
            jobBE.SamplePrepSizeDate = job.SamplePrepSizeDate;
            jobBE.DateFinished = job.DateFinished;
            jobBE.PrepFinishedDate = job.PrepFinishedDate;
            jobBE.ProductionListPriority = job.ProductionListPriority;
            jobBE.WebSubmissionID = job.WebSubmissionID;
            jobBE.BlankAtZero = job.BlankAtZero;
            jobBE.IsBlankFixed = job.IsBlankFixed;
            jobBE.OriginalDateFinished = job.OriginalDateFinished;
            jobBE.DivisionID = job.DivisionID;
            jobBE.BuyerID = job.BuyerID;
            jobBE.AnalysisTonnage = job.AnalysisTonnage;
            jobBE.BusinessUnitName = job.BusinessUnitName;
            jobBE.CoalTypeID = job.CoalTypeID;
            jobBE.CustomerRef = job.CustomerRef;
            jobBE.ExportCoalTypeID = job.ExportCoalTypeID;
            jobBE.LoadingStartDate = job.LoadingStartDate;
            jobBE.LoadingFinishDate = job.LoadingFinishDate;
            jobBE.LoadPortID = job.LoadPortID;
            jobBE.LotSize = job.LotSize;
            jobBE.CompositeMass = job.CompositeMass;
            jobBE.NumberOfLots = job.NumberOfLots;
            jobBE.BerthID = job.BerthID;
            jobBE.RemnantTon = job.RemnantTon;
            jobBE.TaskCode = job.TaskCode;
            jobBE.TurnAroundTime = job.TurnAroundTime;
            jobBE.VesselName = job.VesselName;
            jobBE.VesselTonnage = job.VesselTonnage;
            jobBE.WorkTypeID = job.WorkTypeID;
            jobBE.ZigProductCode = job.ZigProductCode;
            jobBE.ZigContractNo = job.ZigContractNo;
            jobBE.ClientContact = job.ClientContact;
            jobBE.CoreDiameter = job.CoreDiameter;
            jobBE.IsReportMark = job.IsReportMark;
            jobBE.AssetID = job.AssetID;
            jobBE.TerminalID = job.TerminalID;
            jobBE.JobTemplate = job.JobTemplate;
            jobBE.JobInvoiceStatus = job.JobInvoiceStatus;
            jobBE.ClientName = job.ClientName;
            jobBE.ClientAddress = job.ClientAddress;
            jobBE.SiteName = job.SiteName;
            jobBE.ContractNumber = job.ContractNumber;
            jobBE.ContractDescription = job.ContractDescription;
            jobBE.CoalTypeName = job.CoalTypeName;
            jobBE.ExportCoalTypeName = job.ExportCoalTypeName;
            jobBE.BerthName = job.BerthName;
            jobBE.LoadPortName = job.LoadPortName;
            jobBE.LoadPortDescription = job.LoadPortDescription;
            jobBE.BuyerName = job.BuyerName;
            jobBE.RequestDate = job.RequestDate;
            jobBE.TerminalOther = job.TerminalOther;
            jobBE.ProductOther = job.ProductOther;
            jobBE.GradeOther = job.GradeOther;
            jobBE.ProductID = job.ProductID;
            jobBE.GradeID = job.GradeID;
            jobBE.InvoiceValue = job.InvoiceValue;
            jobBE.InvoiceCurrencyID = job.InvoiceCurrencyID;
            jobBE.PROFORMACURRENCYID = job.PROFORMACURRENCYID;
            jobBE.PROFORMAVALUE = job.PROFORMAVALUE;
            jobBE.TargetDate = job.TargetDate;
            jobBE.TargetDateApprovedBy = job.TargetDateApprovedBy;
            jobBE.TargetDateApprovedOn = job.TargetDateApprovedOn;
            jobBE.ExpectedDate = job.ExpectedDate;
            jobBE.IsJobHoldingArea = job.IsJobHoldingArea;
            jobBE.SourceSystemID = job.SourceSystemID;
            jobBE.SourceSystemJobName = job.SourceSystemJobName;
            jobBE.SourceSystemLastIntegratedOn = job.SourceSystemLastIntegratedOn;
            jobBE.SampleStatusesName = job.SampleStatusesName;

            // Each nested object is built fresh by its own service and assigned only when the
            // JobSO carries it. A null JobLocationSO, JobVerifuelSO or JobTankSO leaves the
            // matching entity property as it was.
            if (job.JobLocationSO != null)
            {
                JobLocation bpl = new JobLocation();
                JobLocationService jobLocService = new JobLocationService();
                jobLocService.TranslateJobLocationServiceObjectToBusinessEntity(job.JobLocationSO, ref bpl);
                jobBE.JobLocation = bpl;
            }

            if (job.JobVerifuelSO != null)
            {
                JobVerifuel bpl = new JobVerifuel();
                JobVerifuelService jobLocService = new JobVerifuelService();
                jobLocService.TranslateJobVerifuelServiceObjectToBusinessEntity(job.JobVerifuelSO, ref bpl);
                jobBE.JobVerifuel = bpl;
            }

            if (job.JobTankSO != null)
            {
                JobTank bpl = new JobTank();
                JobTankService jobLocService = new JobTankService();
                jobLocService.TranslateJobTankServiceObjectToBusinessEntity(job.JobTankSO, ref bpl);
                jobBE.JobTank = bpl;
            }
        }
    }
}
