/*
 * Maps food-job records between data-layer entities and service objects, and runs their reads,
 * inserts, updates, deletes, searches and locking through data controllers. A food job is handled
 * as a job plus a food-specific row that share one JobID. JobFoodSO and the JobFood entity are
 * used where JobSO and Job are expected, so JobService fills the inherited job fields and the two
 * private translators here fill the food fields and re-copy a handful of job fields. Reads with
 * related data add lab sections, clients and notes, found by JobID or by a "Job.{id}" owner key,
 * and the insert and full-update paths write those same children. Every catch here logs the
 * exception and rethrows it, and no state is kept between calls because each method creates its
 * own controllers and services.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class JobFoodService
    {

        /// <summary>
        /// Get job Food
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fetchRelatedData"></param>
        /// <returns></returns>
        public JobFoodSO GetJobFoodByJobID(long id, bool fetchRelatedData)
        {
            // Loads the base job row first, then hands it to GetJobFoodByJob, which adds the food
            // row and, when fetchRelatedData is true, the child collections. If the job lookup
            // yields null, reading job.JobID there throws a NullReferenceException, which is
            // logged and rethrown.
            try
            {
                //get Job
                JobDataController control = new JobDataController();
                DAL.BusinessEntities.Job _objBE = control.GetOne(id);

                return GetJobFoodByJob(_objBE, fetchRelatedData);

            }
            catch (Exception ex)
            {
                // The bare throw keeps the original exception and its stack trace after logging.
                BVLogger.LogException("Error in OblavanServiceLibrary JobFoodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to Get Job Food using Job business Entity as a parameter
        /// </summary>
        /// <param name="job"></param>
        /// <param name="fetchRelatedData"></param>
        /// <returns></returns>
        public JobFoodSO GetJobFoodByJob(DAL.BusinessEntities.Job job, bool fetchRelatedData)
        {
            // Both child lists start empty, so a successful return never has null JobLabSections
            // or JobClients, even when fetchRelatedData is false. InstructionNotes is only
            // assigned inside the related-data branch below.
            JobFoodSO _boSO = new JobFoodSO()
            {
                JobLabSections = new List<JobLabSectionSO>(),
                JobClients = new List<JobClientSO>()
            };

            try
            {
                // The job's key is reused for every lookup below: the food row, lab sections,
                // clients and the notes owner key.
                long id = job.JobID;
                // Services used to perform translation
                JobService _objService = new JobService();

                // The JobFoodSO is passed through a JobSO-typed variable so JobService can fill
                // the inherited job fields on this same object. Because the ref goes to that
                // separate variable, only changes to the object's members reach _boSO; a
                // reassigned reference would stay in jobObj.
                JobSO jobObj = _boSO;
                _objService.TranslateJobBusinessEntityToServiceObject(job, ref jobObj);

                //get Job food
                JobFoodDataController control = new JobFoodDataController();
                DAL.BusinessEntities.JobFood objBE = control.GetOne(id);

                // Order matters here: the food translator re-copies RCount, JobID, Flags and the
                // created/updated fields from the food entity, so those values replace the ones
                // just taken from the job. If the food lookup yields null, the translator's null
                // check skips it and only the job fields are filled.
                TranslateJobFoodBusinessEntityToServiceObject(objBE, ref _boSO);

                //Get Related Data
                if (fetchRelatedData == true)
                {
                    // Lab sections, and then clients, are fetched by JobID, and each entity
                    // becomes a fresh service object appended in the controller's order. An empty
                    // result leaves the pre-created list empty.
                    JobLabSectionDataController JobLabSectionControl = new JobLabSectionDataController();
                    List<DAL.BusinessEntities.JobLabSection> jobLabSectionBEList = JobLabSectionControl.GetManyByJobID(id);

                    JobLabSectionsService _JobLabSectionService = new JobLabSectionsService();
                    foreach (var jobLabSectionBE in jobLabSectionBEList)
                    {
                        JobLabSectionSO jobLabSectionSo = new JobLabSectionSO();
                        _JobLabSectionService.TranslateBusinessEntityToServiceObject(jobLabSectionBE, ref jobLabSectionSo);
                        _boSO.JobLabSections.Add(jobLabSectionSo);
                    }

                    JobClientDataController JobClientControl = new JobClientDataController();
                    List<DAL.BusinessEntities.JobClient> jobClientBeList = JobClientControl.GetManyByJobID(id);

                    JobClientService _ClientService = new JobClientService();
                    foreach (var jobClientBe in jobClientBeList)
                    {
                        JobClientSO jobClientSO = new JobClientSO();
                        _ClientService.TranslateJobClientBusinessEntityToServiceObject(jobClientBe, ref jobClientSO);
                        _boSO.JobClients.Add(jobClientSO);
                    }



                    //Instruction Notes
                    _boSO.InstructionNotes = new List<NoteSO>();
                    NoteDataController noteControl = new NoteDataController();
                    // Notes are linked by an owner key made of "Job." plus the id; for example,
                    // job 42 gives "Job.42". InsertJobFood and UpdateJobFoodlIncludedRelatedData
                    // write the same format into BelongsTo, so notes saved there are found here.
                    List<DAL.BusinessEntities.Note> jobNoteBeList = noteControl.SearchByBelongsToAndNoteType("Job." + id);

                    NoteService _NoteService = new NoteService();
                    foreach (var noteEntity in jobNoteBeList)
                    {
                        NoteSO noteSO = new NoteSO();
                        _NoteService.TranslateBusinessEntityToServiceObject(noteEntity, ref noteSO);
                        _boSO.InstructionNotes.Add(noteSO);
                    }

                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFoodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _boSO;
        }

        /// <summary>
        /// Load Job Food by Ids
        /// </summary>
        /// <param name="ids"></param>
        /// <param name="fetchRelatedData"></param>
        /// <returns></returns>
        public List<JobFoodSO> LoadJobFoodsByJobIDs(List<long> ids, bool fetchRelatedData)
        {
            // Null or empty input returns a new empty list without touching the database.
            if (ids == null || ids.Count < 1)
            {
                return new List<JobFoodSO>();
            }
            // Capacity is the id count plus one; for example, 3 ids reserve 4 slots, while only
            // ids.Count entries are ever added.
            List<JobFoodSO> list = new List<JobFoodSO>(ids.Count + 1);

            foreach (var id in ids)
            {
                // Each id costs a separate job lookup and food lookup, plus three more queries
                // when related data is requested. Results keep the order of ids, a repeated id
                // yields a repeated entry, and an exception for any id ends the whole call with no
                // partial list returned.
                list.Add(GetJobFoodByJobID(id, fetchRelatedData));
            }

            return list;

        }

        /// <summary>
        /// This method Gets Job Food from multiple ids
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<JobFoodSO> GetManyJobFood(List<long> id)
        {
            List<JobFoodSO> JobFoodList = new List<JobFoodSO>();

            try
            {
                //get Job Food
                JobFoodDataController control = new JobFoodDataController();
                // Duplicate ids are removed and the rest are joined into one comma-separated
                // string for a single query; for example, [5, 7, 5] becomes "5,7". Only the food
                // translator runs on the results, so inherited job fields other than the ones it
                // re-copies are not filled, unlike in JobFoodSearch.
                List<DAL.BusinessEntities.JobFood> objBEList = control.GetMany(string.Join(",", id?.Distinct()));

                foreach (var _objBE in objBEList)
                {
                    JobFoodSO _boSO = new JobFoodSO();
                    TranslateJobFoodBusinessEntityToServiceObject(_objBE, ref _boSO);
                    JobFoodList.Add(_boSO);
                }


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFoodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobFoodList;
        }

        /// <summary>
        /// This method Gets all Job Food
        /// </summary>
        /// <returns></returns>
        public List<JobFoodSO> GetAllJobFood()
        {
            List<JobFoodSO> JobFoodList = new List<JobFoodSO>();

            try
            {
                //get all Job Food
                JobFoodDataController control = new JobFoodDataController();
                // Same mapping as GetManyJobFood but over every food row; no related data is
                // loaded.
                List<DAL.BusinessEntities.JobFood> objBEList = control.GetAll();

                foreach (var _objBE in objBEList)
                {
                    JobFoodSO _boSO = new JobFoodSO();
                    TranslateJobFoodBusinessEntityToServiceObject(_objBE, ref _boSO);
                    JobFoodList.Add(_boSO);
                }


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFoodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobFoodList;
        }

        /// <summary>
        /// This method Inserts a Job Food
        /// </summary>
        /// <param name="JobFood"></param>
        /// <returns></returns>
        public JobFoodSO InsertJobFood(JobFoodSO JobFood)
        {
            try
            {
                #region Insert Job

                // Services used to perform translation
                JobService _objService = new JobService();

                // The base job row is inserted first, because the JobID on the job that InsertOne
                // returns is what links the location, food row, clients and notes below.
                DAL.BusinessEntities.Job objJobBE = new DAL.BusinessEntities.Job();
                _objService.TranslateJobServiceObjectToBusinessEntity(JobFood, ref objJobBE);
                JobDataController jobControl = new JobDataController();
                DAL.BusinessEntities.Job job = jobControl.InsertOne(objJobBE);
                DAL.BusinessEntities.JobLocation jobLocation = new DAL.BusinessEntities.JobLocation();
                JobLocationDataController jobLocationControl = new JobLocationDataController();
                jobLocation.JobID = job.JobID;
                // Each new job gets one location link of type "Owner", pointing at the LocationID
                // carried on the incoming service object.
                jobLocation.Type = "Owner";
                jobLocation.LocationID = JobFood.LocationID;
                jobLocationControl.InsertOne(jobLocation);
                #endregion

                DAL.BusinessEntities.JobFood _objBE1 = new DAL.BusinessEntities.JobFood();
                TranslateJobFoodServiceObjectToBusinessEntity(JobFood, ref _objBE1);

                JobFoodDataController control = new JobFoodDataController();

                // This must follow the translation above, because that translation copies JobID
                // from the incoming object and would otherwise leave the food row without the id
                // of the job just inserted.
                _objBE1.JobID = job.JobID;
                DAL.BusinessEntities.JobFood objBE = control.InsertOne(_objBE1);

                // Clients are only written when the list has entries, and each one gets the new
                // JobID. The InsertMany result is not read back, so JobClients on the returned
                // object stays as the caller sent it.
                if (JobFood.JobClients != null && JobFood.JobClients.Count > 0)
                {
                    JobClientService _JobClientService = new JobClientService();

                    List<DAL.BusinessEntities.JobClient> jobClientList = JobFood.JobClients.Select(x =>
                    {
                        DAL.BusinessEntities.JobClient jobClient = new DAL.BusinessEntities.JobClient();
                        _JobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                        jobClient.JobID = job.JobID;
                        return jobClient;
                    }).ToList();

                    JobClientDataController jobClientControl = new JobClientDataController();
                    jobClientControl.InsertMany(jobClientList);
                }

                if (JobFood.InstructionNotes != null && JobFood.InstructionNotes.Count > 0)
                {
                    NoteService noteService = new NoteService();
                    // Notes whose text is null, empty or whitespace are dropped before insertion.
                    // Each kept note gets BelongsTo "Job.{id}", such as "Job.42", which is the key
                    // GetJobFoodByJob searches on.
                    var notes = JobFood.InstructionNotes.Where(x => !string.IsNullOrWhiteSpace(x.NoteText)).Select(x =>
                    {
                        var note = new DAL.BusinessEntities.Note();
                        noteService.TranslateServiceObjectToBusinessEntity(x, ref note);
                        note.BelongsTo = string.Format("Job.{0}", job.JobID);
                        return note;
                    }).ToList();
                    NoteDataController control1 = new NoteDataController();
                    List<DAL.BusinessEntities.Note> notesList = control1.InsertMany(notes);

                    // InstructionNotes is replaced by the entities InsertMany returned. Blank
                    // notes that were dropped therefore disappear from the result, and each
                    // remaining note reflects what the data layer sent back.
                    JobFood.InstructionNotes = new List<NoteSO>();

                    foreach (var noteEntity in notesList)
                    {
                        NoteSO noteSO = new NoteSO();
                        noteService.TranslateBusinessEntityToServiceObject(noteEntity, ref noteSO);
                        JobFood.InstructionNotes.Add(noteSO);
                    }
                }

                // The audit fields come from the inserted food row and JobID from the inserted
                // job. The caller's object is changed and returned rather than a new one being
                // built.
                JobFood.CreatedBy = objBE.CreatedBy;
                JobFood.CreatedOn = objBE.CreatedOn;
                JobFood.JobID = job.JobID;
              

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFoodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return JobFood;
        }

        /// <summary>
        /// This method Inserts multiple Job Food
        /// </summary>
        /// <param name="JobFood"></param>
        /// <returns></returns>
        public List<JobFoodSO> InsertManyJobFood(List<JobFoodSO> JobFood)
        {
            List<JobFoodSO> JobFoodList = new List<JobFoodSO>();

            try
            {
                // Only food rows are inserted: no job, location, client or note rows are created,
                // so each item's JobID, copied by the translator, is its only link to a job.
                List<DAL.BusinessEntities.JobFood> objList = new List<DAL.BusinessEntities.JobFood>();
                foreach (var item in JobFood)
                {
                    DAL.BusinessEntities.JobFood _objBE = new DAL.BusinessEntities.JobFood();
                    TranslateJobFoodServiceObjectToBusinessEntity(item, ref _objBE);
                    objList.Add(_objBE);
                }
                //Insert Job Food
                JobFoodDataController control = new JobFoodDataController();
                List<DAL.BusinessEntities.JobFood> objBEList = control.InsertMany(objList);

                // Results are rebuilt from what InsertMany returns, not from the input list.
                foreach (var _objBE in objBEList)
                {
                    JobFoodSO _boSO = new JobFoodSO();
                    TranslateJobFoodBusinessEntityToServiceObject(_objBE, ref _boSO);
                    JobFoodList.Add(_boSO);
                }


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFoodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return JobFoodList;
        }

        /// <summary>
        /// This method Updates a Job Food
        /// </summary>
        /// <param name="JobFood"></param>
        /// <returns></returns>
        public JobFoodSO UpdateJobFood(JobFoodSO JobFood)
        {
            try
            {
                // Services used to perform translation
                JobService _objService = new JobService();
                //Update Job
                DAL.BusinessEntities.JobFood _objBE = new DAL.BusinessEntities.JobFood();

                // One JobFood entity serves as both the job and the food record. JobService fills
                // its inherited job fields through this Job-typed alias. The food translator then
                // fills the food fields and re-copies JobID, RCount, Flags and the created/updated
                // fields from the same source, so both updates below see identical shared values.
                DAL.BusinessEntities.Job job = _objBE;
                _objService.TranslateJobServiceObjectToBusinessEntity(JobFood, ref job);
                TranslateJobFoodServiceObjectToBusinessEntity(JobFood, ref _objBE);

                // Update Job
                JobDataController control = new JobDataController();
                // The job row is updated before the food row, and both calls receive the same
                // object. Clients, notes and the owner location are not touched by this method.
                control.UpdateOne(job);

                // Update Job Food
                JobFoodDataController control1 = new JobFoodDataController();

                control1.UpdateOne(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFoodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the caller's object as given; nothing read back from the updates is copied
            // into it.
            return JobFood;
        }

        /// <summary>
        /// This method Update JobFood and  its related data
        /// </summary>
        /// <param name="jobOPSO"></param>
        /// <returns></returns>
        public JobFoodSO UpdateJobFoodlIncludedRelatedData(JobFoodSO jobOPSO)
        {
            try
            {
                #region Update Job Food

                // Services used to perform translation
                JobService _objService = new JobService();
                // Update Job
                DAL.BusinessEntities.JobFood _objBE = new DAL.BusinessEntities.JobFood();
                // Same shared-object aliasing as in UpdateJobFood: the job fields are filled
                // first, then the food fields and the re-copied job fields.
                DAL.BusinessEntities.Job job = _objBE;
                _objService.TranslateJobServiceObjectToBusinessEntity(jobOPSO, ref job);
                TranslateJobFoodServiceObjectToBusinessEntity(jobOPSO, ref _objBE);

                JobDataController control = new JobDataController();
                control.UpdateOne(job);

                JobFoodDataController control1 = new JobFoodDataController();
                control1.UpdateOne(_objBE);

           
                #endregion

                #region Job Clients
                // A non-null client list replaces the job's clients: all existing clients are
                // deleted by JobID and the list is inserted. An empty list therefore removes every
                // client, while a null list leaves them as they are. The entities are built by
                // ToList before the delete, so a translation exception happens before anything is
                // removed.
                if (jobOPSO.JobClients != null)
                {
                    JobClientService _JobClientService = new JobClientService();

                    List<DAL.BusinessEntities.JobClient> jobClientList = jobOPSO.JobClients.Select(x =>
                    {
                        DAL.BusinessEntities.JobClient jobClient = new DAL.BusinessEntities.JobClient();
                        _JobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                        // Clients are keyed to the JobID already on the service object; this
                        // method never creates a job.
                        jobClient.JobID = jobOPSO.JobID;
                        return jobClient;
                    }).ToList();

                    JobClientDataController jobClientControl = new JobClientDataController();
                    jobClientControl.DeleteByJobID(jobOPSO.JobID, null);
                    jobClientControl.InsertMany(jobClientList);
                }
                #endregion

                #region Job Notes
                // Notes are only processed when at least one is sent. An empty or null list leaves
                // stored notes unchanged, so removing a note means sending it with blank text.
                if (jobOPSO.InstructionNotes != null && jobOPSO.InstructionNotes.Count > 0)
                {
                    List<DAL.BusinessEntities.Note> list = new List<DAL.BusinessEntities.Note>();
                    NoteService noteService = new NoteService();

                    foreach (var item in jobOPSO.InstructionNotes)
                    {
                        DAL.BusinessEntities.Note note = new DAL.BusinessEntities.Note();
                        noteService.TranslateServiceObjectToBusinessEntity(item, ref note);

                        // Each note gets an action for the batch call below. A NoteID below 1
                        // means Insert and gets BelongsTo "Job.{id}"; an existing id with blank
                        // text means Delete; otherwise it is Update. For example, NoteID 0 with
                        // "check seal" is inserted, NoteID 12 with "" is deleted, and NoteID 12
                        // with "ok" is updated.
                        note.ActionRequired = note.NoteID < 1 ? "Insert" : "Update";
                        if (note.NoteID < 1)
                        {
                            note.ActionRequired = "Insert";
                            note.BelongsTo = string.Format("Job.{0}", jobOPSO.JobID);
                        }
                        else
                        {
                            if (string.IsNullOrWhiteSpace(note.NoteText))
                                note.ActionRequired = "Delete";
                            else note.ActionRequired = "Update";
                        }

                        list.Add(note);
                    }

                    NoteDataController noteControl = new NoteDataController();
                    // One batch call applies all the actions. InstructionNotes is rebuilt from the
                    // entities it returns, so the result holds what the data layer reported back
                    // rather than the notes as sent.
                    List<DAL.BusinessEntities.Note> notesList = noteControl.ProcessManyNoteXML(list);

                    jobOPSO.InstructionNotes = new List<NoteSO>();

                    foreach (var noteEntity in notesList)
                    {
                        NoteSO noteSO = new NoteSO();
                        noteService.TranslateBusinessEntityToServiceObject(noteEntity, ref noteSO);
                        jobOPSO.InstructionNotes.Add(noteSO);
                    }


                }

                #endregion


                // The same object is returned, changed only in its notes; client entries are not
                // refreshed from the database.
                return jobOPSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method Updates multiple Job Food
        /// </summary>
        /// <param name="JobFood"></param>
        public void UpdateManyJobFood(List<JobFoodSO> JobFood)
        {
            try
            {
                // Only food rows are updated, in one batch; the base job rows and related data are
                // left as they are.
                List<DAL.BusinessEntities.JobFood> objList = new List<DAL.BusinessEntities.JobFood>();

                foreach (var item in JobFood)
                {
                    DAL.BusinessEntities.JobFood _objBE = new DAL.BusinessEntities.JobFood();
                    TranslateJobFoodServiceObjectToBusinessEntity(item, ref _objBE);

                    objList.Add(_objBE);
                }

                // Update Job Food
                JobFoodDataController control = new JobFoodDataController();
                control.UpdateMany(objList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFoodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method Deletes a Job Food
        /// </summary>
        /// <param name="JobFood"></param>
        public void DeleteJobFood(JobFoodSO JobFood)
        {
            try
            {
                // Only the food row is deleted; the base job row, its location, clients and notes
                // are not removed by this method.
                DAL.BusinessEntities.JobFood _objBE = new DAL.BusinessEntities.JobFood();
                TranslateJobFoodServiceObjectToBusinessEntity(JobFood, ref _objBE);

                // Delete Job Food
                JobFoodDataController control = new JobFoodDataController();
                control.DeleteOne(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFoodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method Deletes multiple Job Food
        /// </summary>
        /// <param name="JobFood"></param>
        public void DeleteManyJobFood(List<JobFoodSO> JobFood)
        {
            try
            {
                // All items are translated first and then deleted in one batch call, so a
                // translation failure stops before any deletion.
                List<DAL.BusinessEntities.JobFood> _objBE = new List<DAL.BusinessEntities.JobFood>();

                foreach (var item in JobFood)
                {
                    DAL.BusinessEntities.JobFood _objBE2 = new DAL.BusinessEntities.JobFood();
                    TranslateJobFoodServiceObjectToBusinessEntity(item, ref _objBE2);

                    _objBE.Add(_objBE2);
                }

                // Delete Job Food
                JobFoodDataController control = new JobFoodDataController();
                control.DeleteMany(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFoodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method Gets And Lock JobFood With Detail
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="tobeLocked"></param>
        /// <param name="LockedBy"></param>
        /// <param name="lockedOn"></param>
        /// <param name="auditDescription"></param>
        /// <param name="auditDetailDescription"></param>
        /// <param name="currentLocationID"></param>
        /// <param name="auditTypeID"></param>
        /// <param name="extendedItems"></param>
        /// <returns></returns>
        public JobFoodSO GetAndLockJobFoodWithDetail(long jobID, bool tobeLocked, string LockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID, IEnumerable<string> extendedItems)
        {
            try
            {
                // The lock-and-audit call runs first, and the job food is read only after it
                // returns, with related data always requested. If that call throws, nothing is
                // loaded.
                JobDataController control = new JobDataController();
                control.GetAndLockJobWithDetail(jobID, tobeLocked, LockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID);

                //Get Job Food including related data
                return GetJobFoodByJobID(jobID, true);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Search Job Food
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<JobFoodSO> JobFoodSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobFoodSO> list = new List<JobFoodSO>();
                JobFoodDataController control = new JobFoodDataController();
                List<DAL.BusinessEntities.JobFood> objBEList = control.Search(parameter);
                JobService _objService = new JobService();

                foreach (var item in objBEList)
                {
                    // Search returns food entities. Each one passes through a JobSO alias to
                    // JobService and then to the food translator, so unlike GetManyJobFood and
                    // GetAllJobFood every result also gets its inherited job fields. No child
                    // collections are loaded.
                    JobFoodSO _boSO = new JobFoodSO();
                    JobSO jobObj = _boSO;
                    _objService.TranslateJobBusinessEntityToServiceObject(item, ref jobObj);
                    TranslateJobFoodBusinessEntityToServiceObject(item, ref _boSO);

                    list.Add(_boSO);
                }


                return list;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFoodService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method Insert/Update/Delte multiple Job Food
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<JobFoodSO> ProcessManyJobFoodXML(List<JobFoodSO> items)
        {
            List<JobFoodSO> JobFoodList = new List<JobFoodSO>();

            try
            {
                List<DAL.BusinessEntities.JobFood> objList = new List<DAL.BusinessEntities.JobFood>();
                // The translator carries each item's ActionRequired into its entity, and the
                // controller's batch call acts on it per row.
                foreach (var item in items)
                {
                    DAL.BusinessEntities.JobFood _objBE = new DAL.BusinessEntities.JobFood();
                    TranslateJobFoodServiceObjectToBusinessEntity(item, ref _objBE);
                    objList.Add(_objBE);
                }
                // Insert Job Food
                JobFoodDataController control = new JobFoodDataController();
                List<DAL.BusinessEntities.JobFood> objBEList = control.ProcessManyJobFoodXML(objList);

                // The returned list is built from the controller's result, not from the input
                // items.
                foreach (var _objBE in objBEList)
                {
                    JobFoodSO _boSO = new JobFoodSO();
                    TranslateJobFoodBusinessEntityToServiceObject(_objBE, ref _boSO);
                    JobFoodList.Add(_boSO);
                }


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return JobFoodList;
        }

        /// <summary>
        /// This method Translates JobFood Business Entity To JobFood ServiceObject
        /// </summary>
        /// <param name="_objBE">Source BusinessEntity</param>
        /// <param name="_objSO">Destination ServiceObject</param>
        //hand Coded to treat JobFood as a sub type of job
        private void TranslateJobFoodBusinessEntityToServiceObject(DAL.BusinessEntities.JobFood _objBE, ref JobFoodSO _objSO)
        {
            //Caller takes the responsibility to ensure input parameters are not null ( And may need to do some handling outside of this method depending on what happens to the destination parameter )
            //Update the navigational properties manually 
            if (_objBE != null && _objSO != null)
            {
                ((JobSO)_objSO).RCount = ((DAL.BusinessEntities.Job)_objBE).RCount;
                ((JobSO)_objSO).JobID = ((DAL.BusinessEntities.Job)_objBE).JobID;
                // Food-specific fields are copied one to one. The casts around them reach members
                // inherited from the job types, so this translator also overwrites RCount, JobID,
                // Flags and the created/updated fields on the destination. If either argument is
                // null, nothing is copied and the destination stays as it was.
                _objSO.Processor = _objBE.Processor;
                _objSO.ProcessorDetail = _objBE.ProcessorDetail;
                _objSO.TotalContainer = _objBE.TotalContainer;
                _objSO.PackageDetail = _objBE.PackageDetail;
                _objSO.SerialNo = _objBE.SerialNo;
                _objSO.ConsignmentGrade = _objBE.ConsignmentGrade;
                _objSO.ConsignmentCode = _objBE.ConsignmentCode;
                _objSO.RegistrationNo = _objBE.RegistrationNo;
                _objSO.TotalCases = _objBE.TotalCases;
                _objSO.SealNo = _objBE.SealNo;
                _objSO.Brand = _objBE.Brand;
                _objSO.DestinationCountry = _objBE.DestinationCountry;
                _objSO.JobCoordinator = _objBE.JobCoordinator;
                _objSO.SaleCoordinator = _objBE.SaleCoordinator;
                ((JobSO)_objSO).Flags = ((DAL.BusinessEntities.Job)_objBE).Flags;
                ((JobSO)_objSO).CreatedOn = ((DAL.BusinessEntities.Job)_objBE).CreatedOn;
                ((JobSO)_objSO).CreatedBy = ((DAL.BusinessEntities.Job)_objBE).CreatedBy;
                ((JobSO)_objSO).LastUpdatedOn = ((DAL.BusinessEntities.Job)_objBE).LastUpdatedOn;
                ((JobSO)_objSO).LastUpdatedBy = ((DAL.BusinessEntities.Job)_objBE).LastUpdatedBy;
                // Carries each row's requested action from entity to service object, so it
                // survives a round trip through the data layer.
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }


        /// <summary>
        /// This method Translates JobFood ServiceObject To JobFood BusinessEntity
        /// </summary>
        /// <param name="_objSO">Source ServiceObject</param>
        /// <param name="_objBE">Destination BusinessEntity</param>
        //hand Coded to treat JobFood as a sub type of job
        private void TranslateJobFoodServiceObjectToBusinessEntity(JobFoodSO _objSO, ref DAL.BusinessEntities.JobFood _objBE)
        {
            //Caller takes the responsibility to ensure input parameters are not null ( And may need to do some handling outside of this method depending on what happens to the destination parameter )
            //Update the navigational properties manually  
            if (_objBE != null && _objSO != null)
            {
                ((DAL.BusinessEntities.Job)_objBE).RCount = ((JobSO)_objSO).RCount;
                ((DAL.BusinessEntities.Job)_objBE).JobID = ((JobSO)_objSO).JobID;
                // This mirrors the translator above in the other direction. Because JobID is
                // copied from the service object, a caller that needs a different id, such as
                // InsertJobFood, sets it after this call.
                _objBE.Processor = _objSO.Processor;
                _objBE.ProcessorDetail = _objSO.ProcessorDetail;
                _objBE.TotalContainer = _objSO.TotalContainer;
                _objBE.PackageDetail = _objSO.PackageDetail;
                _objBE.SerialNo = _objSO.SerialNo;
                _objBE.ConsignmentGrade = _objSO.ConsignmentGrade;
                _objBE.ConsignmentCode = _objSO.ConsignmentCode;
                _objBE.RegistrationNo = _objSO.RegistrationNo;
                _objBE.TotalCases = _objSO.TotalCases;
                _objBE.SealNo = _objSO.SealNo;
                _objBE.Brand = _objSO.Brand;
                _objBE.DestinationCountry = _objSO.DestinationCountry;
                _objBE.JobCoordinator = _objSO.JobCoordinator;
                _objBE.SaleCoordinator = _objSO.SaleCoordinator;
                ((DAL.BusinessEntities.Job)_objBE).Flags = ((JobSO)_objSO).Flags;
                ((DAL.BusinessEntities.Job)_objBE).CreatedOn = ((JobSO)_objSO).CreatedOn;
                ((DAL.BusinessEntities.Job)_objBE).CreatedBy = ((JobSO)_objSO).CreatedBy;
                ((DAL.BusinessEntities.Job)_objBE).LastUpdatedOn = ((JobSO)_objSO).LastUpdatedOn;
                ((DAL.BusinessEntities.Job)_objBE).LastUpdatedBy = ((JobSO)_objSO).LastUpdatedBy;
                // Carries each item's requested action into the entity, which
                // ProcessManyJobFoodXML passes to the data controller.
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }


    }
}
