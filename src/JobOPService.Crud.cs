/*
 * Provides create, read, update, delete, search and batch-process operations for JobOP records.
 * Each operation translates between JobOPSO service objects and JobOP business entities, then
 * hands the entities to data controllers. Most operations copy only the JobOP-specific fields,
 * using the two private translators at the end. The single-record update, GetManyJobOP and the
 * search also run JobService's translators, so the shared job fields are filled on the same
 * object. The update also replaces the job's client links and inserts, updates or deletes its
 * instruction notes, and every public method logs any exception through BVLogger and rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobOPService
    {
        #region UpdateOne
        /// <summary>
        /// Saves a JobOP and its related data in a fixed order: the job row, then the JobOP row,
        /// then the client links, then the instruction notes. It returns the same jobOPSO instance
        /// it was given, with InstructionNotes replaced by what the note data controller returned.
        /// </summary>
        public JobOPSO UpdateJobOPlIncludedRelatedData(JobOPSO jobOPSO)
        {
            try
            {
                JobService jobService = new JobService();
                var _objBEJobOP = new JobOP();
                // Holds the new JobOP through a Job-typed variable so that JobService's
                // translator, which takes a Job by ref, can fill the shared job fields. The
                // JobOP-specific fields are then copied onto the same instance by this class's own
                // translator.
                Job _objBEJob = _objBEJobOP;

                jobService.TranslateJobServiceObjectToBusinessEntity(jobOPSO, ref _objBEJob);
                TranslateJobOPServiceObjectToBusinessEntity(jobOPSO, ref _objBEJobOP);

                var objJobDataController = new JobDataController();
                // The job row is written before the JobOP row, and each data controller receives
                // the entity filled by both translators.
                objJobDataController.UpdateOne(_objBEJob);

                var objJobOPDataController = new JobOPDataController();
                objJobOPDataController.UpdateOne(_objBEJobOP);

                // A null JobClients leaves the stored client links untouched. An empty list still
                // goes through the block, so it deletes every link for the job and inserts none.
                if (jobOPSO.JobClients != null)
                {
                    JobClientService jobClientService = new JobClientService();
                    var objBEJobClients = jobOPSO.JobClients.Select(
                        x =>
                        {
                            JobClient jobClient = new JobClient();
                            jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                            // Forces each link onto this job, whatever JobID the incoming client
                            // object carried.
                            jobClient.JobID = jobOPSO.JobID;
                            return jobClient;
                        }).ToList();
                    JobClientDataController jobClientDataController = new JobClientDataController();
                    // Replacement is delete-all-then-insert: every existing link for the job is
                    // removed before the translated list is inserted, so any link missing from the
                    // incoming list is dropped.
                    jobClientDataController.DeleteByJobID(jobOPSO.JobID, null);
                    jobClientDataController.InsertMany(objBEJobClients);
                }

                if (jobOPSO.InstructionNotes != null && jobOPSO.InstructionNotes.Count > 0)
                {
                    List<Note> noteList = new List<Note>();
                    NoteService noteServices = new NoteService();
                    foreach (NoteSO item in jobOPSO.InstructionNotes)
                    {
                        Note note = new Note();
                        noteServices.TranslateServiceObjectToBusinessEntity(item, ref note);
                        // Chooses the action from NoteID: a value below 1 marks a new note, and
                        // otherwise the note already exists and its text decides between update
                        // and delete.
                        note.ActionRequired = note.NoteID < 1 ? "Insert" : "Update";
                        if (note.NoteID < 1)
                        {
                            note.ActionRequired = "Insert";
                            // New notes are attached to the job through a "Job.<id>" key; for
                            // example, JobID 42 gives "Job.42".
                            note.BelongsTo = string.Format("Job.{0}", jobOPSO.JobID);
                        }
                        else
                            note.ActionRequired =
                                string.IsNullOrWhiteSpace(note.NoteText) ? "Delete" : "Update";
                        noteList.Add(note);
                    }

                    NoteDataController noteDataController = new NoteDataController();
                    // All notes, whatever their action, go to the note data controller in one
                    // batch call.
                    var noteResult = noteDataController.ProcessManyNoteXML(noteList, null);
                    // The caller's note list is rebuilt from the returned entities, so the
                    // response reflects what the note data controller returned rather than what
                    // was sent.
                    jobOPSO.InstructionNotes = new List<NoteSO>();
                    foreach (Note note in noteResult)
                    {
                        NoteSO objNote = new NoteSO();
                        noteServices.TranslateBusinessEntityToServiceObject(note, ref objNote);
                        jobOPSO.InstructionNotes.Add(objNote);
                    }
                }

                return jobOPSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    @"Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                // A bare throw rethrows the original exception with its stack trace after logging.
                throw;
            }
        }


        #endregion
            #region GetOne
            public JobOPSO GetJobOPByJobID(long id)
        {
            // The result starts as an empty JobOPSO. If GetOne returns null, the translator's null
            // check skips all copying, and this empty object is returned instead of null.
            var obj = new JobOPSO();
            try
            {
                var jobOPDataController = new JobOPDataController();
                var jobOP = jobOPDataController.GetOne(id);
                // Only the JobOP-specific fields are filled here; the shared job fields handled by
                // JobService are not translated.
                TranslateJobOPBusinessEntityToServiceObject(jobOP, ref obj);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return obj;
        }
        #endregion

        #region GetMany
        /// <summary>
        /// Loads the JobOP rows and their job rows for the given IDs and merges each pair into one
        /// JobOPSO, in the order the JobOP rows come back.
        /// </summary>
        public List<JobOPSO> GetManyJobOP(List<long> id)
        {
            var lstSO = new List<JobOPSO>();
            try
            {
                var jobOPDataController = new JobOPDataController();
                // Duplicates are removed before the JobOP lookup; for example, IDs {7, 7, 9} query
                // {7, 9}. A null list passes null through, and the job lookup below receives the
                // list as given.
                var jobOP = jobOPDataController.GetMany(id?.Distinct().ToList());
                var jobDataController = new JobDataController();
                var jobList = jobDataController.GetManyJobByJobID(id);
                JobService jobService = new JobService();
                foreach (var job in jobOP)
                {
                    var objSO = new JobOPSO();
                    JobSO jobSO = objSO;
                    // Matches the job by JobID. The null-conditional tolerates a null job list,
                    // and a JobOP with no matching job gets only its JobOP fields.
                    Job job1 = jobList?.Find(j => j.JobID == job.JobID);
                    if (job1 != null)
                    {
                        jobService.TranslateJobBusinessEntityToServiceObject(job1, ref jobSO);
                    }
                    // Runs after the job translation, so the JobOP entity's values are written
                    // last onto the shared service object.
                    TranslateJobOPBusinessEntityToServiceObject(job, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }
        #endregion

        #region GetAll
        /// <summary>
        /// Returns every JobOP row with only its JobOP-specific fields filled; the shared job
        /// fields stay at their defaults.
        /// </summary>
        public List<JobOPSO> GetAllJobOP()
        {
            var lstSO = new List<JobOPSO>();
            try
            {
                var jobOPDataController = new JobOPDataController();
                var jobOP = jobOPDataController.GetAll();
                foreach (var item in jobOP)
                {
                    var objSO = new JobOPSO();
                    TranslateJobOPBusinessEntityToServiceObject(item, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }
        #endregion

        #region InsertMany
        /// <summary>
        /// The returned list is translated from what InsertMany gives back, not from the input, so
        /// it shows the data controller's entities. A null list throws inside the first loop, and
        /// the exception is logged and rethrown.
        /// </summary>
        public List<JobOPSO> InsertManyJobOP(List<JobOPSO> JobOP)
        {
            var lstSO = new List<JobOPSO>();
            try
            {
                var lstBE = new List<JobOP>();
                foreach (var item in JobOP)
                {
                    var objBE = new JobOP();
                    TranslateJobOPServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }
                var jobOPDataController = new JobOPDataController();
                var result = jobOPDataController.InsertMany(lstBE);
                foreach (var item in result)
                {
                    var objSO = new JobOPSO();
                    TranslateJobOPBusinessEntityToServiceObject(item, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }
        #endregion

        #region UpdateMany
        /// <summary>
        /// Translates each item and updates them all in one UpdateMany call; nothing is returned to
        /// the caller.
        /// </summary>
        public void UpdateManyJobOP(List<JobOPSO> JobOP)
        {
            try
            {
                var lstBE = new List<JobOP>();
                foreach (var item in JobOP)
                {
                    var objBE = new JobOP();
                    TranslateJobOPServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }
                var jobOPDataController = new JobOPDataController();
                jobOPDataController.UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region DeleteOne
        /// <summary>
        /// Translates every JobOP field of the service object before passing the entity to
        /// DeleteOne.
        /// </summary>
        public void DeleteJobOP(JobOPSO JobOP)
        {
            try
            {
                var objBE = new JobOP();
                TranslateJobOPServiceObjectToBusinessEntity(JobOP, ref objBE);
                var jobOPDataController = new JobOPDataController();
                jobOPDataController.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region DeleteMany
        /// <summary>
        /// Applies the same translation as DeleteJobOP to each item, then sends the whole batch in
        /// one DeleteMany call.
        /// </summary>
        public void DeleteManyJobOP(List<JobOPSO> JobOP)
        {
            try
            {
                List<JobOP> lstBE = new List<JobOP>();
                foreach (var item in JobOP)
                {
                    JobOP objBE = new JobOP();
                    TranslateJobOPServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }
                var jobOPDataController = new JobOPDataController();
                jobOPDataController.DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Search
        /// <summary>
        /// Searches JobOP rows, then adds to each result a comma-separated list of its client
        /// names, fetched in one extra query covering all returned jobs.
        /// </summary>
        public List<JobOPSO> JobOPSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobOPSO> jobSOs = new List<JobOPSO>();
                var jobOperationDataController = new JobOPDataController();
                var lstBEJobOP = jobOperationDataController.Search(parameter);
                JobService jobService = new JobService();
                Dictionary<long, List<string>> map = new Dictionary<long, List<string>>();

                // The client-name query runs only when the search returned rows, so an empty
                // search makes no second call and returns an empty list.
                if ((lstBEJobOP.Count > 0))
                {
                    // Builds the argument from distinct JobIDs; for example, jobs 5, 5 and 8 give
                    // "5,8".
                    string  jobIDList = string.Join(
                        ",", 
                        lstBEJobOP.Select(x => x.JobID).Distinct());

                    var clientNameQuery = "exec dbo.GetClientNamesByJobIDs @jobIds='" + jobIDList + "'";
                    var clientNameParameter = new WCFSearchParameter()
                    {
                        SearchStrings = new string[] { "JobID", "ClientName" },
                        SearchObjects = new object[] {string.Empty, string.Empty, clientNameQuery }
                    };

                    CommonService commonService = new CommonService();
                    foreach (var ilSQLSO in commonService.GenericSearchILSQL(clientNameParameter, null))
                    {
                        // Fallbacks cover null result columns: the JobID becomes -1 and the client
                        // name an empty string, so such rows are grouped under -1 or listed with a
                        // blank name.
                        long jobId = -1;
                        string clientName = string.Empty;

                        if (ilSQLSO.Results[0] != null)
                        {
                            jobId = Convert.ToInt64(ilSQLSO.Results[0]);
                        }

                        if (ilSQLSO.Results[1] != null)
                        {
                            clientName = Convert.ToString(ilSQLSO.Results[1]);
                        }

                        // Collects distinct names per job; for example, rows (5, "North"), (5,
                        // "North") and (5, "South") leave map[5] as ["North", "South"].
                        if (map.TryGetValue(jobId, out var strings))
                        {
                            if (!strings.Contains(clientName))
                            {
                                strings.Add(clientName);
                            }
                        }
                        else
                        {
                            map[jobId] = new List<string> {clientName};
                        }
                    }
                }

                foreach (var jobOP in lstBEJobOP)
                {
                    var jobOPSO = new JobOPSO();
                    JobSO jobSO = jobOPSO;
                    // The JobOP entity is passed as a Job to fill the shared job fields first. The
                    // JobOP-specific fields are then copied onto the same service object.
                    jobService.TranslateJobBusinessEntityToServiceObject(jobOP, ref jobSO);
                    TranslateJobOPBusinessEntityToServiceObject(jobOP, ref jobOPSO);
                    if (map.TryGetValue(jobOP.JobID, out var value))
                    {
                        // Overrides ClientName only for jobs that had client rows; for example,
                        // ["North", "South"] becomes "North, South". Other jobs keep whatever the
                        // job translation set.
                        jobSO.ClientName = string.Join(", ", value);
                    }

                    jobSOs.Add(jobOPSO);
                }
                return jobSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Process Many XML
        /// <summary>
        /// Sends all items to the data controller's batch process in one call and returns the
        /// translated entities it gives back. Each item's ActionRequired is copied to the entity
        /// along with the other fields.
        /// </summary>
        public List<JobOPSO> ProcessManyJobOPXML(List<JobOPSO> items)
        {
            var newItemLst = new List<JobOPSO>();
            try
            {
                var lstBE = new List<JobOP>();
                foreach (var item in items)
                {
                    var objBE = new JobOP();
                    TranslateJobOPServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }
                var jobOPDataController = new JobOPDataController();
                var result = jobOPDataController.ProcessManyJobOPXML(lstBE);
                foreach (var item in result)
                {
                    var objSO = new JobOPSO();
                    TranslateJobOPBusinessEntityToServiceObject(item, ref objSO);
                    newItemLst.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return newItemLst;
        }

        #endregion

        #region Translation Services

        /// <summary>
        /// Copies the eighteen JobOP-specific properties from the entity to the service object. If
        /// either argument is null, nothing is copied and no error is raised. The ref parameter is
        /// never reassigned, so the caller's object is filled in place.
        /// </summary>
        private void TranslateJobOPBusinessEntityToServiceObject(JobOP _objBE, ref JobOPSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.JobID = _objBE.JobID;
                _objSO.OperationType = _objBE.OperationType;
                _objSO.JobCoordinator = _objBE.JobCoordinator;
                _objSO.CoordinatorEmail = _objBE.CoordinatorEmail;
                _objSO.OvertimeApproved = _objBE.OvertimeApproved;
                _objSO.OvertimeApprovalBy = _objBE.OvertimeApprovalBy;
                _objSO.OvertimeCharged = _objBE.OvertimeCharged;
                _objSO.SampleTiming = _objBE.SampleTiming;
                _objSO.AlterationCounter = _objBE.AlterationCounter;
                _objSO.IsRoutineJob = _objBE.IsRoutineJob;
                _objSO.ExpectedDate2 = _objBE.ExpectedDate2;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirrors the translator above, copying the same eighteen properties from the service
        /// object to the entity, with the same silent no-op when either argument is null. Shared
        /// job fields are not touched, so callers that need them also run JobService's translator.
        /// </summary>
        private void TranslateJobOPServiceObjectToBusinessEntity(JobOPSO _objSO, ref JobOP _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobID = _objSO.JobID;
                _objBE.OperationType = _objSO.OperationType;
                _objBE.JobCoordinator = _objSO.JobCoordinator;
                _objBE.CoordinatorEmail = _objSO.CoordinatorEmail;
                _objBE.OvertimeApproved = _objSO.OvertimeApproved;
                _objBE.OvertimeApprovalBy = _objSO.OvertimeApprovalBy;
                _objBE.OvertimeCharged = _objSO.OvertimeCharged;
                _objBE.SampleTiming = _objSO.SampleTiming;
                _objBE.AlterationCounter = _objSO.AlterationCounter;
                _objBE.IsRoutineJob = _objSO.IsRoutineJob;
                _objBE.ExpectedDate2 = _objSO.ExpectedDate2;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
