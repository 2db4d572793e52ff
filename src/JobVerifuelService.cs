/*
 * Moves fuel-delivery job records between the service layer's JobVerifuelSO objects and the data
 * layer's JobVerifuel entities, and runs the reads, inserts, updates, deletes, searches and bulk
 * processing for them. Each data-access method first translates incoming service objects with
 * TranslateJobVerifuelServiceObjectToBusinessEntity, then calls one or more data controllers, and
 * finally translates the returned entities back with
 * TranslateJobVerifuelBusinessEntityToServiceObject. The detail read, the full insert and the full
 * update also handle child data: seals, tanks, a pickup, clients and instruction notes. Per-item
 * translation of that child data is delegated to each child's own service class, and the children
 * are tied to the job's ID. Every data-access method catches exceptions, logs them through
 * BVLogger and rethrows them.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields. Every data controller and companion service (seal, tank, pickup, client,
    /// note) is created inside the method that uses it, so separate calls share nothing except what
    /// the data controllers store.
    /// </summary>
    public class JobVerifuelService
    {
        /// <summary>
        /// Get and Lock JobVerifuel with details
        /// </summary>
        /// <param name="jobID">jobID</param>
        /// <param name="tobeLocked">tobeLocked</param>
        /// <param name="LockedBy">LockedBy</param>
        /// <param name="lockedOn">lockedOn</param>
        /// <param name="auditDescription">auditDescription</param>
        /// <param name="auditDetailDescription">auditDetailDescription</param>
        /// <param name="currentLocationID">currentLocationID</param>
        /// <param name="auditTypeID">auditTypeID</param>
        /// <param name="extendedItems">extendedItems</param>
        /// <returns>JobVerifuelSO</returns>
        public JobVerifuelSO GetAndLockJobVerifuelWithDetail(long jobID, bool tobeLocked, string LockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID, IEnumerable<string> extendedItems)
        {
            try
            {
                // The job-level controller receives all of the lock and audit arguments, and its
                // return value is ignored. The object handed back to the caller comes from the
                // separate read below.
                JobDataController jobDataController = new JobDataController();
                jobDataController.GetAndLockJobWithDetail(jobID, tobeLocked, LockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID);
                // The result is read again through the full detail path after the job-level call.
                // It therefore carries seals, tanks, pickup and contract fields, and its lock
                // fields are the values translated from the stored row, not the arguments passed
                // in.
                return GetJobVerifuelByJobIDWithDetail(jobID);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception object with its original stack trace
                // after logging. Callers never receive a partly built result, only the exception.
                throw;
            }
        }


        /// <summary>
        /// To get the JobVerifuel by ID with all detail.
        /// </summary>
        /// <param name="id">JobVerifuel ID.</param>
        /// <returns>Returns the JobVerifuelSO.</returns>
        public JobVerifuelSO GetJobVerifuelByJobIDWithDetail(long id)
        {
            // Created before the try and filled in step by step. It is returned only when every
            // lookup below has completed, because any exception leaves the method through the
            // rethrow.
            JobVerifuelSO objSO = new JobVerifuelSO();
            try
            {
                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                JobVerifuel objBE = jobVerifuelDataController.GetOneWithDetail(id);
                // If the controller returns a null entity, the translator returns at once and
                // objSO keeps its default values. The seal, tank, pickup and contract lookups
                // below still run with the same id.
                TranslateJobVerifuelBusinessEntityToServiceObject(objBE, ref objSO);

                //To get JobVerifuelSeal data.
                JobVerifuelSealService jobVerifuelSealService = new JobVerifuelSealService();
                // Starts empty, so JobVerifuelSeals becomes an empty list rather than null when
                // the job has no seals.
                List<JobVerifuelSealSO> jobVerifuelSealSOs = new List<JobVerifuelSealSO>();
                JobVerifuelSealDataController jobVerifuelSealDataController = new JobVerifuelSealDataController();
                //To Get the JobVerifuelSeal as per the jobID.
                foreach (var jobVerifuelSeal in jobVerifuelSealDataController.SearchByJobID(id))
                {
                    // A new service object is made for each row because the translator writes into
                    // whatever instance it is given. Reusing one instance would add the same
                    // object to the list repeatedly, and every entry would show the last seal.
                    JobVerifuelSealSO jobVerifuelSealSO = new JobVerifuelSealSO();
                    jobVerifuelSealService.TranslateJobVerifuelSealBusinessEntityToServiceObject(jobVerifuelSeal, ref jobVerifuelSealSO);
                    jobVerifuelSealSOs.Add(jobVerifuelSealSO);
                }
                // Assigned after the loop, so the service object holds the complete seal list at
                // once, never a partly filled one.
                objSO.JobVerifuelSeals = jobVerifuelSealSOs;

                //To get Job Tank Data
                JobTankService jobTankService = new JobTankService();
                List<JobTankSO> jobTankSOs = new List<JobTankSO>();
                JobTankDataController jobTankDataController = new JobTankDataController();
                //to Get the JobTank Based on the jobID.
                foreach (var jobTank in jobTankDataController.SearchByJobID(id))
                {
                    JobTankSO jobTankSO = new JobTankSO();
                    jobTankService.TranslateJobTankBusinessEntityToServiceObject(jobTank, ref jobTankSO);
                    jobTankSOs.Add(jobTankSO);
                }
                // Tanks are found with the same id passed into this method, following the same
                // pattern as seals. A job without tanks gets an empty list.
                objSO.JobTanks = jobTankSOs;

                //To Get the JobVerifuelPickup.
                JobVerifuelPickup jobVerifuelPickup = new JobVerifuelPickupDataController().GetOne(id);
                JobVerifuelPickupSO jobVerifuelPickupSo = new JobVerifuelPickupSO();
                new JobVerifuelPickupService().TranslateJobVerifuelPickupBusinessEntityToServiceObject(jobVerifuelPickup, ref jobVerifuelPickupSo);
                // JobVerifuelPickup is set to a new service object in every case, including when
                // no pickup row was found, so callers cannot use null to detect a missing pickup.
                objSO.JobVerifuelPickup = jobVerifuelPickupSo;

                // When ContractID has a value, the contract row overwrites the number, name and
                // description the translator copied from the entity. Example: ContractID 7 leads
                // to GetOne(7), and that contract's ContractNumber, ContractName and Description
                // replace the copied values. When ContractID is null, the copied values stay.
                if (objSO.ContractID != null)
                {
                    Contract contract = new ContractDataController().GetOne(objSO.ContractID.Value);
                    objSO.ContractNumber = contract.ContractNumber;
                    objSO.ContractName = contract.ContractName;
                    objSO.ContractDescription = contract.Description;
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Lighter read than GetJobVerifuelByJobIDWithDetail. Only the main verifuel row is
        /// translated, so the seal, tank, pickup and client collections keep whatever defaults
        /// JobVerifuelSO gives them.
        /// </summary>
        public JobVerifuelSO GetJobVerifuelByJobID(long id)
        {
            JobVerifuelSO objSO = new JobVerifuelSO();
            try
            {
                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                // GetOne is used here instead of GetOneWithDetail, and no child controller is
                // called.
                JobVerifuel objBE = jobVerifuelDataController.GetOne(id);
                TranslateJobVerifuelBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }


        /// <summary>
        /// Fetches several jobs in one controller call. Results are translated in the order the
        /// controller returns them, which need not match the order of the requested ids.
        /// </summary>
        public List<JobVerifuelSO> GetManyJobVerifuel(List<long> id)
        {
            List<JobVerifuelSO> objSOList = new List<JobVerifuelSO>();
            try
            {
                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                // Duplicate ids are removed before joining them into one comma-separated string.
                // Example: [5, 3, 5] is sent as "5,3", so a repeated id produces one result, not
                // two.
                foreach (JobVerifuel objBE in jobVerifuelDataController.GetMany(string.Join(",", id == null ? null : id.Distinct())))
                {
                    JobVerifuelSO objSO = new JobVerifuelSO();
                    TranslateJobVerifuelBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }


        /// <summary>
        /// Returns every row the controller yields, translated one by one without child
        /// collections. An empty table gives an empty list, not null.
        /// </summary>
        public List<JobVerifuelSO> GetAllJobVerifuel()
        {
            List<JobVerifuelSO> objSOList = new List<JobVerifuelSO>();
            try
            {
                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                foreach (JobVerifuel objBE in jobVerifuelDataController.GetAll())
                {
                    JobVerifuelSO objSO = new JobVerifuelSO();
                    TranslateJobVerifuelBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }

        /// <summary>
        /// Insert JobVerifuel
        /// </summary>
        /// <param name="JobVerifuel"></param>
        public JobVerifuelSO InsertJobVerifuel(JobVerifuelSO JobVerifuel)
        {
            try
            {
                // Writes run in a fixed order. The base job goes first because its generated JobID
                // is needed by everything after it. Then come the owner location, the verifuel
                // row, and each optional child collection.
                JobVerifuel objBE = new JobVerifuel();
                TranslateJobVerifuelServiceObjectToBusinessEntity(JobVerifuel, ref objBE);
                JobDataController jobDataController = new JobDataController();
                // The JobID on the returned job is the key that the seals and tanks below are tied
                // to.
                Job job = jobDataController.InsertOne(objBE);
                //Insert JobLocation
                JobLocationDataController jobLocationDataController = new JobLocationDataController();
                // Each new job gets exactly one location row of type "Owner", taken from the
                // LocationID on the incoming service object.
                jobLocationDataController.InsertOne(new JobLocation() { JobID = job.JobID, Type = "Owner", LocationID = JobVerifuel.LocationID });
                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                // The same entity is passed to the verifuel insert. Its returned entity supplies
                // the JobID used for the pickup, clients and notes, and the JobID, CreatedBy and
                // CreatedOn written back to the caller at the end.
                JobVerifuel jobInserted = jobVerifuelDataController.InsertOne(objBE);

                //To insert JobVerifuelSeal.
                if (JobVerifuel.JobVerifuelSeals != null)
                {
                    // A null seal list skips this block entirely. An empty list still reaches
                    // InsertMany, with nothing to insert.
                    JobVerifuelSealService jobVerifuelSealService = new JobVerifuelSealService();
                    // ToList runs the translating lambda immediately, so every seal is translated
                    // and given its JobID before InsertMany receives the list.
                    List<JobVerifuelSeal> jobVerifuelSeals = JobVerifuel.JobVerifuelSeals.Select(x =>
                    {
                        JobVerifuelSeal jobVerifuelSeal = new JobVerifuelSeal();
                        jobVerifuelSealService.TranslateJobVerifuelSealServiceObjectToBusinessEntity(x, ref jobVerifuelSeal);
                        // Set after translation, so any JobID on the incoming seal is replaced by
                        // the new job's ID.
                        jobVerifuelSeal.JobID = job.JobID;
                        return jobVerifuelSeal;
                    }).ToList();
                    JobVerifuelSealDataController jobVerifuelSealDataController = new JobVerifuelSealDataController();
                    jobVerifuelSealDataController.InsertMany(jobVerifuelSeals);
                }

                //To insert JobTank.
                if (JobVerifuel.JobTanks != null)
                {
                    // Same pattern as the seals: translate each tank, stamp it with the new job's
                    // ID, then insert them all in one call.
                    JobTankService jobTankService = new JobTankService();
                    List<JobTank> jobTanks = JobVerifuel.JobTanks.Select(x =>
                    {
                        JobTank jobTank = new JobTank();
                        jobTankService.TranslateJobTankServiceObjectToBusinessEntity(x, ref jobTank);
                        // Overwrites any JobID from the incoming tank, for the same reason as with
                        // seals.
                        jobTank.JobID = job.JobID;
                        return jobTank;
                    }).ToList();
                    JobTankDataController jobTankDataController = new JobTankDataController();
                    jobTankDataController.InsertMany(jobTanks);
                }

                //To insert the JobVerifuelPickup.
                if (JobVerifuel.JobVerifuelPickup != null)
                {
                    // Only one pickup row is written, and only when the caller supplied one. A
                    // null pickup leaves the job without a pickup row.
                    JobVerifuelPickupDataController jobVerifuelPickupDataController = new JobVerifuelPickupDataController();
                    JobVerifuelPickup jobVerifuelPickup = new JobVerifuelPickup();
                    new JobVerifuelPickupService().TranslateJobVerifuelPickupServiceObjectToBusinessEntity(JobVerifuel.JobVerifuelPickup, ref jobVerifuelPickup);
                    // The pickup is tied to the JobID returned by the verifuel insert, which is
                    // also the key GetJobVerifuelByJobIDWithDetail uses to read it back.
                    jobVerifuelPickup.JobID = jobInserted.JobID;
                    jobVerifuelPickupDataController.InsertOne(jobVerifuelPickup);
                }

                //To insert JobClient
                if (JobVerifuel.JobClients != null && JobVerifuel.JobClients.Count > 0)
                {
                    // Unlike seals and tanks, clients are skipped both when the list is null and
                    // when it is empty, so InsertMany never receives an empty client list.
                    JobClientService jobClientService = new JobClientService();
                    List<JobClient> jobClients = JobVerifuel.JobClients.Select(x =>
                    {
                        JobClient jobClient = new JobClient();             
                        jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                        jobClient.JobID = jobInserted.JobID;
                        // RecordID holds the same job ID in text form. Example: JobID 1234 gives
                        // RecordID "1234".
                        jobClient.RecordID = jobInserted.JobID.ToString();
                        return jobClient;
                    }).ToList();
                    JobClientDataController jobClientDataController = new JobClientDataController();
                    jobClientDataController.InsertMany(jobClients);
                }

                // To insert InstructionNote.
                if (JobVerifuel.InstructionNotes != null && JobVerifuel.InstructionNotes.Count > 0)
                {
                    NoteService noteService = new NoteService();
                    // Notes whose text is null, empty or only whitespace are dropped before
                    // translation, so a blank instruction never becomes a stored note.
                    List<Note> notesList = JobVerifuel.InstructionNotes.
                        Where(x => !String.IsNullOrWhiteSpace(x.NoteText)).Select(x =>
                    {
                        Note note = new Note();
                        noteService.TranslateServiceObjectToBusinessEntity(x, ref note);
                        // Notes link to the job only through this text key. Example: JobID 1234
                        // gives "Job.1234", the same key UpdateJobVerifuelIncludedRelatedData uses
                        // to find existing notes.
                        note.BelongsTo = String.Format("Job.{0}", jobInserted.JobID);
                        return note;
                    }).ToList();
                    NoteDataController noteDataController = new NoteDataController();
                    List<Note> insertedNotes = noteDataController.InsertMany(notesList);
                    // The caller's note list is replaced by the notes InsertMany returned,
                    // translated back. The caller then sees the stored notes, and any blank notes
                    // filtered out above are no longer in the list.
                    JobVerifuel.InstructionNotes = new List<NoteSO>();
                    foreach (Note insertedNote in insertedNotes)
                    {
                        NoteSO objSO = new NoteSO();
                        noteService.TranslateBusinessEntityToServiceObject(insertedNote, ref objSO);
                        JobVerifuel.InstructionNotes.Add(objSO);
                    }
                }

                // The stored values are written back onto the caller's own object, and that same
                // instance is returned. Callers holding the argument therefore see the new JobID
                // without using the return value.
                JobVerifuel.CreatedBy = jobInserted.CreatedBy;
                JobVerifuel.CreatedOn = jobInserted.CreatedOn;
                JobVerifuel.JobID = jobInserted.JobID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobVerifuel;
        }

        /// <summary>
        /// Insert Many JobVerifuel
        /// </summary>
        /// <param name="JobVerifuel"></param>
        public List<JobVerifuelSO> InsertManyJobVerifuel(List<JobVerifuelSO> JobVerifuel)
        {
            // Bulk insert of verifuel rows only. Unlike InsertJobVerifuel, no base job, owner
            // location or child rows are written here.
            List<JobVerifuelSO> objSOList = new List<JobVerifuelSO>();
            try
            {
                List<JobVerifuel> objBEList = new List<JobVerifuel>();
                // A null list makes foreach throw a NullReferenceException, which the catch logs
                // and rethrows.
                foreach (JobVerifuelSO objSO in JobVerifuel)
                {
                    JobVerifuel objBE = new JobVerifuel();
                    TranslateJobVerifuelServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                // The returned list is built from what InsertMany hands back, not from the inputs,
                // so any values the data layer assigns show up in the results.
                foreach (JobVerifuel objBE in jobVerifuelDataController.InsertMany(objBEList))
                {
                    JobVerifuelSO objSO = new JobVerifuelSO();
                    TranslateJobVerifuelBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }

        /// <summary>
        /// Update JobVerifuel
        /// </summary>
        /// <param name="JobVerifuel"></param>
        public void UpdateJobVerifuel(JobVerifuelSO JobVerifuel)
        {
            try
            {
                // Updates both the base job row and the verifuel row from the same translated
                // entity. Child collections on the service object are ignored here.
                JobVerifuel objBE = new JobVerifuel();
                TranslateJobVerifuelServiceObjectToBusinessEntity(JobVerifuel, ref objBE);
                JobDataController jobDataController = new JobDataController();
                // The job row is updated before the verifuel row, and both use the JobID copied
                // from the service object.
                jobDataController.UpdateOne(objBE);
                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                jobVerifuelDataController.UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update JobVerifuel
        /// </summary>
        /// <param name="JobVerifuel"></param>
        public void UpdateJobVerifuelIncludedRelatedData(JobVerifuelSO JobVerifuel)
        {
            try
            {
                // Updates the job and verifuel rows, then replaces seals and tanks wholesale,
                // upserts the pickup, replaces clients, and merges instruction notes by type. Each
                // child set follows its own rule for null and empty input.
                JobVerifuel objBE = new JobVerifuel();
                TranslateJobVerifuelServiceObjectToBusinessEntity(JobVerifuel, ref objBE);

                // update the job.
                JobDataController jobDataController = new JobDataController();
                // The base job row is updated first, before any child data is touched.
                jobDataController.UpdateOne(objBE);

                // Delete the existing jobVerifuelSeal based on jobID.
                // Insert the new jobVerifuelSeals.
                JobVerifuelSealDataController jobVerifuelSealDataController = new JobVerifuelSealDataController();
                // Existing seals are captured before anything is deleted. This list, not a fresh
                // query, decides which rows the later DeleteMany removes.
                List<JobVerifuelSeal> oldJobVerifuelSeals = jobVerifuelSealDataController.SearchByJobID(JobVerifuel.JobID);
                List<JobVerifuelSeal> newJobVerifuelSeals = new List<JobVerifuelSeal>();
                // A null or empty incoming list both leave newJobVerifuelSeals empty, which later
                // means all existing seals are deleted and none are inserted.
                if (JobVerifuel.JobVerifuelSeals != null && JobVerifuel.JobVerifuelSeals.Count > 0)
                {
                    JobVerifuelSealService jobVerifuelSealService = new JobVerifuelSealService();
                    foreach (var jobVerifuelSeal in JobVerifuel.JobVerifuelSeals)
                    {
                        JobVerifuelSeal objBEJobVerifuelSeal = new JobVerifuelSeal();
                        // No JobID is assigned here, so each new seal keeps whatever JobID its
                        // translated service object carried.
                        jobVerifuelSealService.TranslateJobVerifuelSealServiceObjectToBusinessEntity(jobVerifuelSeal, ref objBEJobVerifuelSeal);
                        newJobVerifuelSeals.Add(objBEJobVerifuelSeal);
                    }
                }

                // Delete the existing jobTank based on jobID.
                // Insert the new jobTank.
                JobTankDataController jobTankDataController = new JobTankDataController();
                // objBE.JobID equals JobVerifuel.JobID because the translator copies it, so tanks
                // and seals are looked up by the same job.
                List<JobTank> oldJobTanks = jobTankDataController.SearchByJobID(objBE.JobID);
                List<JobTank> newJobTanks = new List<JobTank>();
                if (JobVerifuel.JobTanks != null && JobVerifuel.JobTanks.Count > 0)
                {
                    JobTankService jobTankService = new JobTankService();
                    foreach (var jobTank in JobVerifuel.JobTanks)
                    {
                        JobTank objBEJobTank = new JobTank();
                        jobTankService.TranslateJobTankServiceObjectToBusinessEntity(jobTank, ref objBEJobTank);
                        newJobTanks.Add(objBEJobTank);
                    }
                }

                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                // The verifuel row is updated after the replacement lists are built but before any
                // child row is deleted or inserted.
                jobVerifuelDataController.UpdateOne(objBE);

                // Seals are replaced, not matched. Example: 2 stored seals and 3 incoming gives
                // DeleteMany of the 2, then InsertMany of the 3. With 2 stored and 0 incoming,
                // only the delete runs. Empty lists skip their controller call.
                if (oldJobVerifuelSeals.Count > 0)
                {
                    jobVerifuelSealDataController.DeleteMany(oldJobVerifuelSeals);
                }
                // The insert runs after the delete, so the new seals are not removed by it.
                if (newJobVerifuelSeals.Count > 0)
                {
                    jobVerifuelSealDataController.InsertMany(newJobVerifuelSeals);
                }
                // Tanks follow the same delete-then-insert replacement as seals, so a null or
                // empty tank list clears every stored tank for the job.
                if (oldJobTanks.Count > 0)
                {
                    jobTankDataController.DeleteMany(oldJobTanks);
                }
                if (newJobTanks.Count > 0)
                {
                    jobTankDataController.InsertMany(newJobTanks);
                }

                //To update the JobVerifuelPickup.
                if (JobVerifuel.JobVerifuelPickup != null)
                {
                    JobVerifuelPickupDataController jobVerifuelPickupDataController = new JobVerifuelPickupDataController();
                    JobVerifuelPickup jobVerifuelPickup = new JobVerifuelPickup();
                    new JobVerifuelPickupService().TranslateJobVerifuelPickupServiceObjectToBusinessEntity(JobVerifuel.JobVerifuelPickup, ref jobVerifuelPickup);
                    // The pickup is linked to and looked up by the JobID of the job itself.
                    jobVerifuelPickup.JobID = JobVerifuel.JobID;
                    // Upsert. If a pickup row already exists for this job it is updated, otherwise
                    // a new one is inserted. A null incoming pickup leaves the stored one
                    // untouched.
                    var old = jobVerifuelPickupDataController.GetOne(JobVerifuel.JobID);
                    // jobVerifuelPickup.JobID was just set to JobVerifuel.JobID, so this compares
                    // the fetched row's JobID with the id it was fetched by. A null result always
                    // leads to the insert branch.
                    if (old != null && old.JobID == jobVerifuelPickup.JobID)
                    {
                        jobVerifuelPickupDataController.UpdateOne(jobVerifuelPickup);
                    }
                    else
                    {
                        // Reached when no pickup row exists for the job yet, for example on a job
                        // created without one.
                        jobVerifuelPickupDataController.InsertOne(jobVerifuelPickup);
                    }
                }

                // To update JobClient
                if (JobVerifuel.JobClients != null)
                {
                    // When the client list is non-null, all stored clients for the job are deleted
                    // and the incoming list is inserted, so an empty list clears them. A null list
                    // leaves clients untouched. RecordID is not set here, so it keeps whatever
                    // value the translation gave it.
                    JobClientService jobClientService = new JobClientService();
                    List<JobClient> jobClients = JobVerifuel.JobClients.Select(x =>
                    {
                        JobClient jobClient = new JobClient();
                        jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                        jobClient.JobID = JobVerifuel.JobID;
                        return jobClient;
                    }).ToList();
                    JobClientDataController jobClientDataController = new JobClientDataController();
                    // The delete runs before the insert, so the rows inserted from the incoming
                    // list are not removed by it.
                    jobClientDataController.DeleteByJobID(JobVerifuel.JobID);
                    jobClientDataController.InsertMany(jobClients);
                }

                // To Update the instruction note.
                if (JobVerifuel.InstructionNotes != null && JobVerifuel.InstructionNotes.Count > 0)
                {
                    // Notes change only when the incoming list has at least one entry. A null or
                    // empty list leaves stored notes alone, unlike seals and tanks, which are
                    // cleared in that case.
                    List<Note> noteList = new List<Note>();
                    NoteService noteService = new NoteService();
                    NoteDataController noteDataController = new NoteDataController();
                    // Get the existing notes.
                    List<NoteSO> existingInstructionNotes = noteService.GetManyNotesByField(new List<string> { String.Format("Job.{0}", JobVerifuel.JobID) }, "BelongsTo");
                    foreach (NoteSO jobOpsoInstructionNote in JobVerifuel.InstructionNotes)
                    {
                        Note note = new Note();
                        noteService.TranslateServiceObjectToBusinessEntity(jobOpsoInstructionNote, ref note);
                        // Incoming notes are matched to stored ones by NoteTypeID, taking the
                        // first stored note of that type. Two incoming notes of one type both
                        // match that same stored note.
                        var old = existingInstructionNotes.FirstOrDefault(obj => obj.NoteTypeID == jobOpsoInstructionNote.NoteTypeID);
                        // To check whether a note of this type already exists.
                        if (old != null)
                        {
                            note.NoteID = old.NoteID;
                        }
                        else
                        {
                            // -1 marks the note as new. The checks below treat any NoteID below 1
                            // as "not yet stored".
                            note.NoteID = -1;
                        }

                        // To deciding the insert, Update, Delete Actions.
                        note.ActionRequired = note.NoteID < 1 ? "Insert" : "Update";
                        if (note.NoteID < 1)
                        {
                            // A new note with blank text is skipped entirely, so clearing a type
                            // that was never stored sends nothing.
                            if (!string.IsNullOrWhiteSpace(note.NoteText))
                            {
                                note.ActionRequired = "Insert";
                                note.BelongsTo = String.Format("Job.{0}", JobVerifuel.JobID);
                                noteList.Add(note);
                            }
                        }
                        else
                        {
                            // Blanking the text of an existing note type is how a caller asks for
                            // that note to be deleted.
                            note.ActionRequired = string.IsNullOrWhiteSpace(note.NoteText) ? "Delete" : "Update";
                            noteList.Add(note);
                        }
                    }
                    
                    // To bulk process the notes.
                    noteDataController.ProcessManyNoteXML(noteList);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update Many JobVerifuel
        /// </summary>
        /// <param name="JobVerifuel"></param>
        public void UpdateManyJobVerifuel(List<JobVerifuelSO> JobVerifuel)
        {
            try
            {
                // Bulk update of verifuel rows only. Unlike UpdateJobVerifuel, the base job rows
                // are not updated and child data is ignored.
                List<JobVerifuel> objBEList = new List<JobVerifuel>();
                foreach (JobVerifuelSO objSO in JobVerifuel)
                {
                    JobVerifuel objBE = new JobVerifuel();
                    TranslateJobVerifuelServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                // Every item is translated first, so one bad item fails the whole call before
                // UpdateMany runs.
                jobVerifuelDataController.UpdateMany(objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete JobVerifuel
        /// </summary>
        /// <param name="JobVerifuel"></param>
        public void DeleteJobVerifuel(JobVerifuelSO JobVerifuel)
        {
            try
            {
                // Only the verifuel row is passed to a controller. This method makes no call for
                // the base job, its location, seals, tanks, pickup, clients or notes.
                JobVerifuel objBE = new JobVerifuel();
                TranslateJobVerifuelServiceObjectToBusinessEntity(JobVerifuel, ref objBE);
                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                jobVerifuelDataController.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete Many JobVerifuel
        /// </summary>
        /// <param name="JobVerifuel"></param>
        public void DeleteManyJobVerifuel(List<JobVerifuelSO> JobVerifuel)
        {
            try
            {
                // Same as DeleteJobVerifuel, applied to a list. Only verifuel rows are handed to
                // DeleteMany.
                List<JobVerifuel> objBEList = new List<JobVerifuel>();
                foreach (JobVerifuelSO objSO in JobVerifuel)
                {
                    JobVerifuel objBE = new JobVerifuel();
                    TranslateJobVerifuelServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                jobVerifuelDataController.DeleteMany(objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Search JobVerifuel
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<JobVerifuelSO> JobVerifuelSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The search parameter is passed through unchanged, and each match is translated
                // without child collections.
                List<JobVerifuelSO> objSOList = new List<JobVerifuelSO>();
                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                foreach (JobVerifuel objBE in jobVerifuelDataController.Search(parameter))
                {
                    JobVerifuelSO objSO = new JobVerifuelSO();
                    TranslateJobVerifuelBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }
                return objSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// To process bulk insert update and Delete
        /// </summary>
        /// <param name="items">JobVerifuelSOs</param>
        public List<JobVerifuelSO> ProcessManyJobVerifuelXML(List<JobVerifuelSO> items)
        {
            List<JobVerifuelSO> objSOList = new List<JobVerifuelSO>();
            try
            {
                // Each item keeps the ActionRequired value the translator copies from its service
                // object. The controller receives the whole list in one call.
                List<JobVerifuel> objBEList = new List<JobVerifuel>();
                foreach (JobVerifuelSO objSO in items)
                {
                    JobVerifuel objBE = new JobVerifuel();
                    TranslateJobVerifuelServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                // Results come from the controller's return value and are translated back in the
                // order it yields them.
                foreach (JobVerifuel objBE in new JobVerifuelDataController().ProcessManyJobVerifuelXML(objBEList))
                {
                    JobVerifuelSO objSO = new JobVerifuelSO();
                    TranslateJobVerifuelBusinessEntityToServiceObject(objBE, ref objSO);
                    objSOList.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSOList;
        }

        /// <summary>
        /// Insert JobVerifuel Included Job
        /// </summary>
        /// <param name="JobVerifuel"></param>
        public JobVerifuelSO InsertJobVerifuelIncludedJob(JobVerifuelSO JobVerifuel)
        {
            try
            {
                // Creates the job and verifuel rows in one controller call. Only the header fields
                // are stored.
                JobVerifuel objBE = new JobVerifuel();
                TranslateJobVerifuelServiceObjectToBusinessEntity(JobVerifuel, ref objBE);
                JobVerifuelDataController jobVerifuelDataController = new JobVerifuelDataController();
                // The base job and the verifuel row are created in a single data-layer call.
                // Unlike InsertJobVerifuel, no location or child rows are written.
                JobVerifuel jobInserted = jobVerifuelDataController.InsertOneIncludedJob(objBE);
                // As in InsertJobVerifuel, the stored JobID, CreatedBy and CreatedOn are written
                // onto the caller's object, and that same object is returned.
                JobVerifuel.JobID = jobInserted.JobID;
                JobVerifuel.CreatedBy = jobInserted.CreatedBy;
                JobVerifuel.CreatedOn = jobInserted.CreatedOn;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobVerifuel;
        }

        /// <summary>
        /// Translate JobVerifuel Business Entity To ServiceObject
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateJobVerifuelBusinessEntityToServiceObject(JobVerifuel _objBE, ref JobVerifuelSO _objSO)
        {
            // A null source or target ends the copy without writing anything, so the target keeps
            // its previous values. Callers must create the target before passing it in.
            if (_objBE == null || _objSO == null) return;

            // base job
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.Flags = _objBE.Flags;
            _objSO.ConsignmentNote = _objBE.ConsignmentNote;
            _objSO.CourierID = _objBE.CourierID;
            _objSO.ClientID = _objBE.ClientID;
            _objSO.ClientOrderNO = _objBE.ClientOrderNO;
            _objSO.DateReceived = _objBE.DateReceived;
            _objSO.DepartmentsID = _objBE.DepartmentsID;
            _objSO.EstimatedDaysToFinish = _objBE.EstimatedDaysToFinish;
            _objSO.Fibrous = _objBE.Fibrous;
            _objSO.Flags = _objBE.Flags;
            _objSO.JobDescription = _objBE.JobDescription;
            _objSO.JobID = _objBE.JobID;
            _objSO.JobTypeID = _objBE.JobTypeID;
            _objSO.JobPrefix = _objBE.JobPrefix;
            _objSO.JobSuffix = _objBE.JobSuffix;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.Project = _objBE.Project;
            _objSO.SamplePrepTypeID = _objBE.SamplePrepTypeID;
            _objSO.SampleTypeID = _objBE.SampleTypeID;
            _objSO.StatusID = _objBE.StatusID;
            _objSO.TargetDaysToFinish = _objBE.TargetDaysToFinish;
            _objSO.YardLocationID = _objBE.YardLocationID;
            _objSO.ExtraBlankAt = _objBE.ExtraBlankAt;
            _objSO.CycleSize = _objBE.CycleSize;
            _objSO.FixedStandardAt = _objBE.FixedStandardAt;
            _objSO.FixedDuplicateAt = _objBE.FixedDuplicateAt;
            _objSO.RandomStandardPerCycle = _objBE.RandomStandardPerCycle;
            _objSO.RandomSplitPerCycle = _objBE.RandomSplitPerCycle;
            _objSO.RandomDuplicatePerCycle = _objBE.RandomDuplicatePerCycle;
            _objSO.NumberInRanges = _objBE.NumberInRanges;
            _objSO.IncrementBetween = _objBE.IncrementBetween;
            _objSO.PriorityStatusID = _objBE.PriorityStatusID;
            _objSO.SampleStatusID = _objBE.SampleStatusID;
            // RCount, TotalSamples, TotalMessages and EarliestSampleReceivedDate are copied only
            // in this direction. Values a caller sets on them never reach the entity through the
            // reverse translator.
            _objSO.TotalSamples = _objBE.TotalSamples;
            _objSO.TotalMessages = _objBE.TotalMessages;
            _objSO.PrebookSummaryOrder = _objBE.PrebookSummaryOrder;
            _objSO.ParentJobID = _objBE.ParentJobID;
            _objSO.WorkflowID = _objBE.WorkflowID;
            _objSO.JobName = _objBE.JobName;
            _objSO.ClientAddressID = _objBE.ClientAddressID;
            _objSO.ContractID = _objBE.ContractID;
            _objSO.SiteID = _objBE.SiteID;
            _objSO.GroupCount = _objBE.GroupCount;
            _objSO.LockedBy = _objBE.LockedBy;
            _objSO.LockedOn = _objBE.LockedOn;
            _objSO.IsLocked = _objBE.IsLocked;
            _objSO.SchemeID = _objBE.SchemeID;
            _objSO.SamplePrepSizingComplete = _objBE.SamplePrepSizingComplete;
            // The two sides name these members differently ("PC" against "Pc", and a lowercase
            // first letter on the entity's sizing report). Any rename must be mirrored here and in
            // the reverse translator.
            _objSO.SamplePrepPCComplete = _objBE.SamplePrepPcComplete;
            _objSO.SamplePrepSizingPcReport = _objBE.samplePrepSizingPcReport;
            _objSO.SamplePrepSizeSampleNo = _objBE.SamplePrepSizeSampleNo;
            _objSO.SamplePrepSizeDate = _objBE.SamplePrepSizeDate;
            _objSO.DateFinished = _objBE.DateFinished;
            _objSO.PrepFinishedDate = _objBE.PrepFinishedDate;
            _objSO.ProductionListPriority = _objBE.ProductionListPriority;
            _objSO.WebSubmissionID = _objBE.WebSubmissionID;
            _objSO.BlankAtZero = _objBE.BlankAtZero;
            _objSO.IsBlankFixed = _objBE.IsBlankFixed;
            _objSO.OriginalDateFinished = _objBE.OriginalDateFinished;
            _objSO.BuyerID = _objBE.BuyerID;
            _objSO.AnalysisTonnage = _objBE.AnalysisTonnage;
            _objSO.BusinessUnitName = _objBE.BusinessUnitName;
            _objSO.CoalTypeID = _objBE.CoalTypeID;
            _objSO.CustomerRef = _objBE.CustomerRef;
            _objSO.ExportCoalTypeID = _objBE.ExportCoalTypeID;
            _objSO.LoadingStartDate = _objBE.LoadingStartDate;
            _objSO.LoadingFinishDate = _objBE.LoadingFinishDate;
            _objSO.LoadPortID = _objBE.LoadPortID;
            _objSO.LotSize = _objBE.LotSize;
            _objSO.CompositeMass = _objBE.CompositeMass;
            _objSO.NumberOfLots = _objBE.NumberOfLots;
            _objSO.BerthID = _objBE.BerthID;
            _objSO.RemnantTon = _objBE.RemnantTon;
            _objSO.TaskCode = _objBE.TaskCode;
            _objSO.TurnAroundTime = _objBE.TurnAroundTime;
            _objSO.VesselName = _objBE.VesselName;
            _objSO.VesselTonnage = _objBE.VesselTonnage;
            _objSO.WorkTypeID = _objBE.WorkTypeID;
            _objSO.ZigProductCode = _objBE.ZigProductCode;
            _objSO.ZigContractNo = _objBE.ZigContractNo;
            _objSO.ClientContact = _objBE.ClientContact;
            _objSO.CoreDiameter = _objBE.CoreDiameter;
            _objSO.IsReportMark = _objBE.IsReportMark;
            _objSO.DivisionID = _objBE.DivisionID;
            _objSO.ClientName = _objBE.ClientName;
            _objSO.ClientAddress = _objBE.ClientAddress;
            _objSO.SiteName = _objBE.SiteName;
            // For a detail read, GetJobVerifuelByJobIDWithDetail overwrites these three contract
            // values from the contract table whenever ContractID is set.
            _objSO.ContractNumber = _objBE.ContractNumber;
            _objSO.ContractName = _objBE.ContractName;
            _objSO.ContractDescription = _objBE.ContractDescription;
            _objSO.CoalTypeName = _objBE.CoalTypeName;
            _objSO.ExportCoalTypeName = _objBE.ExportCoalTypeName;
            _objSO.BerthName = _objBE.BerthName;
            _objSO.LoadPortName = _objBE.LoadPortName;
            _objSO.LoadPortDescription = _objBE.LoadPortDescription;
            _objSO.BuyerName = _objBE.BuyerName;
            _objSO.RequestDate = _objBE.RequestDate;
            _objSO.TerminalOther = _objBE.TerminalOther;
            _objSO.ProductOther = _objBE.ProductOther;
            _objSO.GradeOther = _objBE.GradeOther;
            _objSO.EarliestSampleReceivedDate = _objBE.EarliestSampleReceivedDate;
            _objSO.SampleStatusesName = _objBE.SampleStatusesName;
            _objSO.DensityType = _objBE.DensityType;
            _objSO.JobID = _objBE.JobID;
            _objSO.FleetID = _objBE.FleetID;
            _objSO.TerminalID = _objBE.TerminalID;
            _objSO.AssetID = _objBE.AssetID;
            _objSO.BunkerDate = _objBE.BunkerDate;
            _objSO.GradeOrdered = _objBE.GradeOrdered;
            _objSO.GradeSulphurContent = _objBE.GradeSulphurContent;
            _objSO.FuelUsage = _objBE.FuelUsage;
            _objSO.QuantityOrdered = _objBE.QuantityOrdered;
            _objSO.QuantityOrderedUnitID = _objBE.QuantityOrderedUnitID;
            _objSO.Supplier = _objBE.Supplier;
            _objSO.ProductGradeID = _objBE.ProductGradeID;
            _objSO.ProductGradeSulphurContent = _objBE.ProductGradeSulphurContent;
            _objSO.SulphurLevel = _objBE.SulphurLevel;
            _objSO.BunkerInstallation = _objBE.BunkerInstallation;
            _objSO.Density = _objBE.Density;
            _objSO.DensityUnitID = _objBE.DensityUnitID;
            _objSO.Viscocity = _objBE.Viscocity;
            _objSO.ViscocityTempurature = _objBE.ViscocityTempurature;
            _objSO.ViscocityTempuratureUnitID = _objBE.ViscocityTempuratureUnitID;
            _objSO.StartPumping = _objBE.StartPumping;
            _objSO.Sulphur = _objBE.Sulphur;
            _objSO.SulphurUnitID = _objBE.SulphurUnitID;
            _objSO.EndPumping = _objBE.EndPumping;
            _objSO.Flashpoint = _objBE.Flashpoint;
            _objSO.FlashpointUnitID = _objBE.FlashpointUnitID;
            _objSO.DeliveredVolume = _objBE.DeliveredVolume;
            _objSO.DeliveredVolumeUnitID = _objBE.DeliveredVolumeUnitID;
            _objSO.DeliveredTempurature = _objBE.DeliveredTempurature;
            _objSO.DeliveredTempuratureUnitID = _objBE.DeliveredTempuratureUnitID;
            _objSO.DeliveredQty = _objBE.DeliveredQty;
            _objSO.DeliveredQtyUnitID = _objBE.DeliveredQtyUnitID;
            _objSO.WeatherCondition = _objBE.WeatherCondition;
            _objSO.SeaState = _objBE.SeaState;
            _objSO.PumpingRate = _objBE.PumpingRate;
            _objSO.PumpingRateUnitID = _objBE.PumpingRateUnitID;
            _objSO.FuelTemperatureDelivery = _objBE.FuelTemperatureDelivery;
            _objSO.FuelTemperatureDeliveryUnitID = _objBE.FuelTemperatureDeliveryUnitID;
            _objSO.Feedback = _objBE.Feedback;
            _objSO.IsNoticeGiven = _objBE.IsNoticeGiven;
            _objSO.SampleGivenTo = _objBE.SampleGivenTo;
            _objSO.SepConfiguration = _objBE.SepConfiguration;
            _objSO.SepInletTemperature = _objBE.SepInletTemperature;
            _objSO.SepInletTempUnitID = _objBE.SepInletTempUnitID;
            _objSO.SepInletFlowRate = _objBE.SepInletFlowRate;
            _objSO.SepInletFlowRateUnitID = _objBE.SepInletFlowRateUnitID;
            _objSO.VesselLocation = _objBE.VesselLocation;
            _objSO.CreatedOn = _objBE.CreatedOn;
            // ActionRequired is copied both ways, so a value returned by ProcessManyJobVerifuelXML
            // reaches the caller unchanged from the entity.
            _objSO.ActionRequired = _objBE.ActionRequired;
            _objSO.Installation = _objBE.Installation;
            _objSO.Sulphur = _objBE.Sulphur;
            // AssetNo, AssetName, SampleID and SealNumber also exist only on this side of the
            // mapping. The reverse translator does not copy them into the entity.
            _objSO.AssetNo = _objBE.AssetNo;
            _objSO.AssetName = _objBE.AssetName;
            _objSO.SampleID = _objBE.SampleID;
            _objSO.SealNumber = _objBE.SealNumber;
            _objSO.ProductID = _objBE.ProductID;
            _objSO.GradeID = _objBE.GradeID;
            _objSO.InvoiceValue = _objBE.InvoiceValue;
            _objSO.InvoiceCurrencyID = _objBE.InvoiceCurrencyID;
            _objSO.PROFORMACURRENCYID = _objBE.PROFORMACURRENCYID;
            _objSO.PROFORMAVALUE = _objBE.PROFORMAVALUE;
            _objSO.TargetDate = _objBE.TargetDate;
            _objSO.TargetDateApprovedBy = _objBE.TargetDateApprovedBy;
            _objSO.TargetDateApprovedOn = _objBE.TargetDateApprovedOn;
            _objSO.ExpectedDate = _objBE.ExpectedDate;
            _objSO.IsJobHoldingArea = _objBE.IsJobHoldingArea;
            _objSO.SourceSystemID = _objBE.SourceSystemID;
            _objSO.SourceSystemJobName = _objBE.SourceSystemJobName;
            _objSO.SourceSystemLastIntegratedOn = _objBE.SourceSystemLastIntegratedOn;
            _objSO.ReasonForNotice = _objBE.ReasonForNotice;
            _objSO.DensityTempurature = _objBE.DensityTempurature;
            _objSO.DensityTempuratureUnitID = _objBE.DensityTempuratureUnitID;
            _objSO.StartPumpingTime = _objBE.StartPumpingTime;
            _objSO.EndPumpingTime = _objBE.EndPumpingTime;
        }

        /// <summary>
        /// Translate JobVerifuel ServiceObject to BusinessEntity
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        public void TranslateJobVerifuelServiceObjectToBusinessEntity(JobVerifuelSO _objSO, ref JobVerifuel _objBE)
        {
            // Writes into an entity the caller has already created. A null on either side returns
            // without copying, which leaves the new entity at its defaults.
            if (_objBE == null || _objSO == null) return;

            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.Flags = _objSO.Flags;
            _objBE.ConsignmentNote = _objSO.ConsignmentNote;
            _objBE.CourierID = _objSO.CourierID;
            _objBE.ClientID = _objSO.ClientID;
            _objBE.ClientOrderNO = _objSO.ClientOrderNO;
            _objBE.DateReceived = _objSO.DateReceived;
            _objBE.DepartmentsID = _objSO.DepartmentsID;
            _objBE.EstimatedDaysToFinish = _objSO.EstimatedDaysToFinish;
            _objBE.Fibrous = _objSO.Fibrous;
            _objBE.Flags = _objSO.Flags;
            _objBE.JobDescription = _objSO.JobDescription;
            // The JobID comes from the service object, so updates and deletes act on whichever job
            // ID the caller supplied.
            _objBE.JobID = _objSO.JobID;
            _objBE.JobTypeID = _objSO.JobTypeID;
            _objBE.JobPrefix = _objSO.JobPrefix;
            _objBE.JobSuffix = _objSO.JobSuffix;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.Project = _objSO.Project;
            _objBE.SamplePrepTypeID = _objSO.SamplePrepTypeID;
            _objBE.SampleTypeID = _objSO.SampleTypeID;
            _objBE.StatusID = _objSO.StatusID;
            _objBE.TargetDaysToFinish = _objSO.TargetDaysToFinish;
            _objBE.YardLocationID = _objSO.YardLocationID;
            _objBE.ExtraBlankAt = _objSO.ExtraBlankAt;
            _objBE.CycleSize = _objSO.CycleSize;
            _objBE.FixedStandardAt = _objSO.FixedStandardAt;
            _objBE.FixedDuplicateAt = _objSO.FixedDuplicateAt;
            _objBE.RandomStandardPerCycle = _objSO.RandomStandardPerCycle;
            _objBE.RandomSplitPerCycle = _objSO.RandomSplitPerCycle;
            _objBE.RandomDuplicatePerCycle = _objSO.RandomDuplicatePerCycle;
            _objBE.NumberInRanges = _objSO.NumberInRanges;
            _objBE.IncrementBetween = _objSO.IncrementBetween;
            _objBE.PriorityStatusID = _objSO.PriorityStatusID;
            _objBE.SampleStatusID = _objSO.SampleStatusID;
            _objBE.PrebookSummaryOrder = _objSO.PrebookSummaryOrder;
            _objBE.ParentJobID = _objSO.ParentJobID;
            _objBE.WorkflowID = _objSO.WorkflowID;
            _objBE.JobName = _objSO.JobName;
            _objBE.ClientAddressID = _objSO.ClientAddressID;
            _objBE.ContractID = _objSO.ContractID;
            // Contract name, number and description are sent to the entity along with ContractID,
            // even though the detail read takes them from the contract table.
            _objBE.ContractName = _objSO.ContractName;
            _objBE.SiteID = _objSO.SiteID;
            _objBE.GroupCount = _objSO.GroupCount;
            _objBE.LockedBy = _objSO.LockedBy;
            _objBE.LockedOn = _objSO.LockedOn;
            _objBE.IsLocked = _objSO.IsLocked;
            _objBE.SchemeID = _objSO.SchemeID;
            _objBE.SamplePrepSizingComplete = _objSO.SamplePrepSizingComplete;
            // Mirrors the naming differences in the other translator. Both methods must change
            // together if either property is renamed.
            _objBE.SamplePrepPcComplete = _objSO.SamplePrepPCComplete;
            _objBE.SamplePrepSizeSampleNo = _objSO.SamplePrepSizeSampleNo;
            _objBE.samplePrepSizingPcReport = _objSO.SamplePrepSizingPcReport;
            _objBE.SamplePrepSizeDate = _objSO.SamplePrepSizeDate;
            _objBE.DateFinished = _objSO.DateFinished;
            _objBE.PrepFinishedDate = _objSO.PrepFinishedDate;
            _objBE.ProductionListPriority = _objSO.ProductionListPriority;
            _objBE.WebSubmissionID = _objSO.WebSubmissionID;
            _objBE.BlankAtZero = _objSO.BlankAtZero;
            _objBE.IsBlankFixed = _objSO.IsBlankFixed;
            _objBE.OriginalDateFinished = _objSO.OriginalDateFinished;
            _objBE.DivisionID = _objSO.DivisionID;
            _objBE.BuyerID = _objSO.BuyerID;
            _objBE.AnalysisTonnage = _objSO.AnalysisTonnage;
            _objBE.BusinessUnitName = _objSO.BusinessUnitName;
            _objBE.CoalTypeID = _objSO.CoalTypeID;
            _objBE.CustomerRef = _objSO.CustomerRef;
            _objBE.ExportCoalTypeID = _objSO.ExportCoalTypeID;
            _objBE.LoadingStartDate = _objSO.LoadingStartDate;
            _objBE.LoadingFinishDate = _objSO.LoadingFinishDate;
            _objBE.LoadPortID = _objSO.LoadPortID;
            _objBE.LotSize = _objSO.LotSize;
            _objBE.CompositeMass = _objSO.CompositeMass;
            _objBE.NumberOfLots = _objSO.NumberOfLots;
            _objBE.BerthID = _objSO.BerthID;
            _objBE.RemnantTon = _objSO.RemnantTon;
            _objBE.TaskCode = _objSO.TaskCode;
            _objBE.TurnAroundTime = _objSO.TurnAroundTime;
            _objBE.VesselName = _objSO.VesselName;
            _objBE.VesselTonnage = _objSO.VesselTonnage;
            _objBE.WorkTypeID = _objSO.WorkTypeID;
            _objBE.ZigProductCode = _objSO.ZigProductCode;
            _objBE.ZigContractNo = _objSO.ZigContractNo;
            _objBE.ClientContact = _objSO.ClientContact;
            _objBE.CoreDiameter = _objSO.CoreDiameter;
            _objBE.IsReportMark = _objSO.IsReportMark;
            _objBE.ClientName = _objSO.ClientName;
            _objBE.ClientAddress = _objSO.ClientAddress;
            _objBE.SiteName = _objSO.SiteName;
            _objBE.ContractNumber = _objSO.ContractNumber;
            _objBE.ContractDescription = _objSO.ContractDescription;
            _objBE.CoalTypeName = _objSO.CoalTypeName;
            _objBE.ExportCoalTypeName = _objSO.ExportCoalTypeName;
            _objBE.BerthName = _objSO.BerthName;
            _objBE.LoadPortName = _objSO.LoadPortName;
            _objBE.LoadPortDescription = _objSO.LoadPortDescription;
            _objBE.BuyerName = _objSO.BuyerName;
            _objBE.RequestDate = _objSO.RequestDate;
            _objBE.TerminalOther = _objSO.TerminalOther;
            _objBE.ProductOther = _objSO.ProductOther;
            _objBE.GradeOther = _objSO.GradeOther;
            _objBE.SampleStatusesName = _objSO.SampleStatusesName;
            _objBE.DensityType = _objSO.DensityType;
            _objBE.FleetID = _objSO.FleetID;
            _objBE.BunkerDate = _objSO.BunkerDate;
            _objBE.GradeOrdered = _objSO.GradeOrdered;
            _objBE.GradeSulphurContent = _objSO.GradeSulphurContent;
            _objBE.FuelUsage = _objSO.FuelUsage;
            _objBE.QuantityOrdered = _objSO.QuantityOrdered;
            _objBE.QuantityOrderedUnitID = _objSO.QuantityOrderedUnitID;
            _objBE.Supplier = _objSO.Supplier;
            _objBE.ProductGradeID = _objSO.ProductGradeID;
            _objBE.ProductGradeSulphurContent = _objSO.ProductGradeSulphurContent;
            _objBE.SulphurLevel = _objSO.SulphurLevel;
            _objBE.BunkerInstallation = _objSO.BunkerInstallation;
            _objBE.Density = _objSO.Density;
            _objBE.DensityUnitID = _objSO.DensityUnitID;
            _objBE.Viscocity = _objSO.Viscocity;
            _objBE.ViscocityTempurature = _objSO.ViscocityTempurature;
            _objBE.ViscocityTempuratureUnitID = _objSO.ViscocityTempuratureUnitID;
            _objBE.StartPumping = _objSO.StartPumping;
            _objBE.Sulphur = _objSO.Sulphur;
            _objBE.SulphurUnitID = _objSO.SulphurUnitID;
            _objBE.EndPumping = _objSO.EndPumping;
            _objBE.Flashpoint = _objSO.Flashpoint;
            _objBE.FlashpointUnitID = _objSO.FlashpointUnitID;
            _objBE.DeliveredVolume = _objSO.DeliveredVolume;
            _objBE.DeliveredVolumeUnitID = _objSO.DeliveredVolumeUnitID;
            _objBE.DeliveredTempurature = _objSO.DeliveredTempurature;
            _objBE.DeliveredTempuratureUnitID = _objSO.DeliveredTempuratureUnitID;
            _objBE.DeliveredQty = _objSO.DeliveredQty;
            _objBE.DeliveredQtyUnitID = _objSO.DeliveredQtyUnitID;
            _objBE.WeatherCondition = _objSO.WeatherCondition;
            _objBE.SeaState = _objSO.SeaState;
            _objBE.PumpingRate = _objSO.PumpingRate;
            _objBE.PumpingRateUnitID = _objSO.PumpingRateUnitID;
            _objBE.FuelTemperatureDelivery = _objSO.FuelTemperatureDelivery;
            _objBE.FuelTemperatureDeliveryUnitID = _objSO.FuelTemperatureDeliveryUnitID;
            _objBE.Feedback = _objSO.Feedback;
            _objBE.IsNoticeGiven = _objSO.IsNoticeGiven;
            _objBE.SampleGivenTo = _objSO.SampleGivenTo;
            _objBE.SepConfiguration = _objSO.SepConfiguration;
            _objBE.SepInletTemperature = _objSO.SepInletTemperature;
            _objBE.SepInletTempUnitID = _objSO.SepInletTempUnitID;
            _objBE.SepInletFlowRate = _objSO.SepInletFlowRate;
            _objBE.SepInletFlowRateUnitID = _objSO.SepInletFlowRateUnitID;
            _objBE.VesselLocation = _objSO.VesselLocation;
            _objBE.Installation = _objSO.Installation;
            _objBE.Sulphur = _objSO.Sulphur;
            _objBE.TerminalID = _objSO.TerminalID;
            _objBE.AssetID = _objSO.AssetID;
            // ActionRequired travels with every translated entity. ProcessManyJobVerifuelXML
            // passes it to its controller unchanged.
            _objBE.ActionRequired = _objSO.ActionRequired;
            _objBE.ProductID = _objSO.ProductID;
            _objBE.GradeID = _objSO.GradeID;
            _objBE.InvoiceValue = _objSO.InvoiceValue;
            _objBE.InvoiceCurrencyID = _objSO.InvoiceCurrencyID;
            _objBE.PROFORMACURRENCYID = _objSO.PROFORMACURRENCYID;
            _objBE.PROFORMAVALUE = _objSO.PROFORMAVALUE;
            _objBE.TargetDate = _objSO.TargetDate;
            _objBE.TargetDateApprovedBy = _objSO.TargetDateApprovedBy;
            _objBE.TargetDateApprovedOn = _objSO.TargetDateApprovedOn;
            _objBE.ExpectedDate = _objSO.ExpectedDate;
            _objBE.IsJobHoldingArea = _objSO.IsJobHoldingArea;
            _objBE.SourceSystemID = _objSO.SourceSystemID;
            _objBE.SourceSystemJobName = _objSO.SourceSystemJobName;
            _objBE.SourceSystemLastIntegratedOn = _objSO.SourceSystemLastIntegratedOn;
            _objBE.ReasonForNotice = _objSO.ReasonForNotice;
            _objBE.DensityTempurature = _objSO.DensityTempurature;
            _objBE.DensityTempuratureUnitID = _objSO.DensityTempuratureUnitID;
            _objBE.StartPumpingTime = _objSO.StartPumpingTime;
            _objBE.EndPumpingTime = _objSO.EndPumpingTime;
        }
    }
}
