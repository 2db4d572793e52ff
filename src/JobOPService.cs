/*
 * Reads and writes OP jobs, which combine a base job record with a JobOP record stored under the
 * same job ID. Reads translate both records into one JobOPSO and can add job clients, contract
 * fields and notes whose BelongsTo is "Job.{id}". Inserts write the base job first to get its ID,
 * then an "Owner" job location, the JobOP row, the clients and the non-blank notes. OMS inserts
 * are passed to a transaction runner instead. JobOPSO is used as a JobSO and JobOP as a Job, so
 * one object goes through both the base-job translator and the OP translator, and most public
 * methods log any exception and rethrow it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobOPService
    {
        private const int JobCreatedStatusID = 1;

        /// <summary>
        /// Delegates the lock and audit write to JobDataController, then reloads the job by ID, so
        /// the result shows the state after the lock call.
        /// </summary>
        public JobOPSO GetAndLockJobOPWithDetail(long jobID, bool tobeLocked, string LockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID, IEnumerable<string> extendedItems)
        {
            try
            {
                // Get and lock job from job data layer
                var jobDataController = new JobDataController();

                jobDataController.GetAndLockJobWithDetail(jobID, tobeLocked, LockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID);

                // Related data is always requested here, so clients, contract fields and notes are
                // filled in.
                return this.GetJobOPByJobID(jobID, fetchRelatedData: true);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
        }

        public JobOPSO GetJobOPByJobID(long jobID, bool fetchRelatedData)
        {
            try
            {
                var jobController = new JobDataController();

                // Get a job business entity
                Job jobBE = jobController.GetOne(jobID);

                return this.GetJobOPByJob(jobBE, fetchRelatedData);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public JobOPSO GetJobOPByJob(Job job, bool fetchRelatedData)
        {
            JobOPSO jobOPSO = new JobOPSO();
            try
            {
                long jobID = job.JobID;

                // jobSO starts as the same object as jobOPSO, so translating the base job into
                // jobSO fills the inherited job fields of jobOPSO.
                JobSO jobSO = jobOPSO;

                JobOP JobOpBE = new JobOPDataController().GetOne(jobID);

                // Convert the business entities to the service objects
                new JobService().TranslateJobBusinessEntityToServiceObject(job, ref jobSO);
                // Runs after the base-job translation, so the OP-specific fields are added on top
                // of the job fields.
                this.TranslateJobOPBusinessEntityToServiceObject(JobOpBE, ref jobOPSO);
                if (jobSO != null)
                {
                    // Only attaches the client if the translator left jobSO non-null.
                    jobSO.ClientSO = new ClientService().GetClientByID(jobSO.ClientID);
                }

                // Both lists are set even when related data is not requested, so callers get empty
                // lists rather than null.
                jobOPSO.JobClients = new List<JobClientSO>();
                jobOPSO.InstructionNotes = new List<NoteSO>();

                if (fetchRelatedData)
                {
                    // Get the job client business entity list
                    var jobClientBEList = new JobClientDataController().GetManyByJobID(jobID, (DbTransaction)null);
                    // Get the job client service object list
                    var jobClientService = new JobClientService();
                    foreach (var jobClientBE in jobClientBEList)
                    {
                        JobClientSO jobClientSO = new JobClientSO();
                        jobClientService.TranslateJobClientBusinessEntityToServiceObject(jobClientBE, ref jobClientSO);
                        jobOPSO.JobClients.Add(jobClientSO);
                    }

                    // Fetch the contract information
                    if (jobOPSO.ContractID.HasValue)
                    {
                        // Runs only when the translated OP record carries a contract ID; otherwise
                        // the contract fields keep the values the translators gave them.
                        var contractBE = new ContractDataController().GetOne(jobOPSO.ContractID.Value);
                        jobOPSO.ContractNumber = contractBE.ContractNumber;
                        jobOPSO.ContractName = contractBE.ContractName;
                        jobOPSO.ContractDescription = contractBE.Description;
                    }

                    // Fetch notes from job belongs to
                    var jobInstructionNoteBEList = new NoteDataController().SearchByBelongsToAndNoteType($"Job.{jobID}");
                    var noteService = new NoteService();
                    foreach (var InstructionNote in jobInstructionNoteBEList)
                    {
                        NoteSO InstructionNoteSO = new NoteSO();
                        noteService.TranslateBusinessEntityToServiceObject(InstructionNote, ref InstructionNoteSO);
                        jobOPSO.InstructionNotes.Add(InstructionNoteSO);
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return jobOPSO;        
        }

        /// <summary>
		/// To Load Jobs By Job Ids
		/// </summary>
		/// <param name="jobIds"></param>
		/// <param name="fetchRelatedData"></param>
		/// <returns></returns>
		public List<JobOPSO> LoadJobOPsByIDs(List<long> jobIds, bool fetchRelatedData)
        {
            // A null or empty ID list returns a new empty list without calling the data layer.
            if (jobIds == null || jobIds.Count < 1)
            {
                return new List<JobOPSO>();
            }

            // Each ID is loaded separately in input order, so a repeated ID is loaded twice. An
            // exception for any ID ends the loop, and no partial list is returned.
            List<JobOPSO> jobOPSOList = new List<JobOPSO>(jobIds.Count + 1);
            foreach (long jobId in jobIds)
            {
                jobOPSOList.Add(this.GetJobOPByJobID(jobId, fetchRelatedData));
            }
            return jobOPSOList;
        }

        public JobOPSO InsertJobOP(JobOPSO jobOPSO)
        {
            try
            {

                var jobService = new JobService();
                // Transalte service object to business entity
                JobOP newJobOP = new JobOP();
                // newJob points to newJobOP, so the base-job translation fills the inherited
                // fields of the same object that is later inserted as the OP record.
                Job newJob = newJobOP;
                jobService.TranslateJobServiceObjectToBusinessEntity(jobOPSO, ref newJob);
                this.TranslateJobOPServiceObjectToBusinessEntity(jobOPSO, ref newJobOP);

                // Insert job
                Job insertedJob = new JobDataController().InsertOne(newJob);

                long jobId = insertedJob.JobID;

                // Each new job gets one job location of type "Owner", taken from the service
                // object's LocationID.
                new JobLocationDataController().InsertOne(new JobLocation()
                {
                    JobID = jobId,
                    Type = "Owner",
                    LocationID = jobOPSO.LocationID
                });

                // Copies the generated ID onto the OP record so that it is stored under the same
                // job.
                newJobOP.JobID = jobId;

                // Insert Job OP
                new JobOPDataController().InsertOne(newJobOP);

                // Clients are inserted only when the list is non-null and has entries, and each
                // one is stamped with the new job ID.
                if (jobOPSO.JobClients != null && jobOPSO.JobClients.Count > 0)
                {
                    // Insert job client
                    var jobClientService = new JobClientService();
                    var container = jobOPSO.JobClients.Select(x =>
                    {
                        var jobClientBE = new JobClient();
                        jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClientBE);
                        jobClientBE.JobID = jobId;
                        return jobClientBE;
                    }).ToList();
                    new JobClientDataController().InsertMany(container);
                }

                // Insert job instruction notes
                if (jobOPSO.InstructionNotes != null && jobOPSO.InstructionNotes.Count > 0)
                {
                    var NoteService = new NoteService();
                    // Notes with null, empty or whitespace-only text are dropped, so if every note
                    // is blank an empty list is passed to InsertMany.
                    var noteContainer = jobOPSO.InstructionNotes.Where(x => !string.IsNullOrWhiteSpace(x.NoteText)).Select(x =>
                    {
                        var InstructionNote = new Note();
                        NoteService.TranslateServiceObjectToBusinessEntity(x, ref InstructionNote);
                        InstructionNote.BelongsTo = $"Job.{jobId}";
                        return InstructionNote;
                    }).ToList();
                    var insertedInstructionNotes = new NoteDataController().InsertMany(noteContainer);

                    // Replaces the caller's notes with the translated results of InsertMany, so
                    // the returned notes carry whatever the data layer returned and the blank
                    // notes are gone.
                    jobOPSO.InstructionNotes = new List<NoteSO>();
                    foreach (var InstructionNote in insertedInstructionNotes)
                    {
                        NoteSO InstructionNoteSO = new NoteSO();
                        NoteService.TranslateBusinessEntityToServiceObject(InstructionNote, ref InstructionNoteSO);
                        jobOPSO.InstructionNotes.Add(InstructionNoteSO);
                    }
                }

                // The created-by and created-on values come from the inserted job, so the caller
                // sees the values returned by the data layer.
                jobOPSO.CreatedBy = insertedJob.CreatedBy;
                jobOPSO.CreatedOn = insertedJob.CreatedOn;
                jobOPSO.JobID = jobId;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return jobOPSO;
        }

        /// <summary>
        /// Insert a new job created by OMS
        /// </summary>
        /// <param name="jobOPSO"></param>
        /// <returns></returns>
        public JobOPSO InsertNewJobFromOMS(JobOPSO jobOPSO)
        {
            // Passes the service object to DoInsertNewJobFromOMS under the key "JobOPSO" and runs
            // the whole insert in one transaction at ReadUncommitted isolation.
            return DatabaseTransactionDataController.Execute(new Dictionary<string, object>()
            {
                { nameof(JobOPSO), jobOPSO}
            }, DoInsertNewJobFromOMS, IsolationLevel.ReadUncommitted);
        }
    }
}
