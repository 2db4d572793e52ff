/*
 * Provides job operations on service objects by translating between JobSO and the Job business
 * entity and handing storage to JobDataController. Read methods translate each fetched entity and
 * attach its client, either with one lookup per job or with one batched lookup by comma-joined
 * client IDs. InsertJob writes the job first and then uses its new JobID to write an owner
 * JobLocation, job clients and instruction notes. UpdateJobIncludedRelatedData replaces job
 * clients wholesale and marks each note for insert, update or delete. Each method here logs any
 * exception with the same message and rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Job Services
    /// </summary>
    public partial class JobService
    {
        /// <summary>
        /// Get object record by ID
        /// </summary>
        /// <param name="id"></param>
        /// <param name="dbTransaction"></param>
        /// <returns></returns>
        public JobSO GetJobByID(long id, DbTransaction dbTransaction = null)
        {
            // objSO is created up front because the translation takes it by ref and may replace
            // it; whatever it holds afterwards is what the caller receives.
            var objSO = new JobSO();
            try
            {
                // The optional transaction is passed only to this fetch; the client lookup below
                // runs without it.
                var objBE = new JobDataController().GetOne(id, dbTransaction);
                TranslateJobBusinessEntityToServiceObject(objBE, ref objSO);
                // The client is attached only if objSO is still non-null after translation, so a
                // null result goes back with no client lookup.
                if (objSO != null)
                {
                    // One extra client call per job, keyed by the job's ClientID.
                    objSO.ClientSO = new ClientService().GetClientByID(objSO.ClientID);
                }
            }
            catch (System.Exception ex)
            {
                // Logs with a fixed message, then "throw;" rethrows so the caller gets the
                // original exception and stack trace.
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Get object record by job type, location and status
        /// </summary>
        /// <param name="jobTypeId"></param>
        /// <param name="locationId"></param>
        /// <param name="statusId"></param>
        /// <returns></returns>
        public JobSO GetJobByJobTypeIDAndByLocationIDAndByStatusID(int jobTypeId, int locationId, int statusId)
        {
            var objSO = new JobSO();
            try
            {
                // Fetches one job for the given job type, location and status; from here on it
                // follows GetJobByID, but with no transaction.
                var objBE = new JobDataController().GetJobByJobTypeIDAndByLocationIDAndByStatusID(jobTypeId, locationId, statusId);
                TranslateJobBusinessEntityToServiceObject(objBE, ref objSO);
                if (objSO != null)
                {
                    objSO.ClientSO = new ClientService().GetClientByID(objSO.ClientID);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Get list of records
        /// </summary>
        /// <param name="id"></param>
        public List<JobSO> GetManyJob(List<long> id)
        {
            var list = new List<JobSO>();
            try
            {
                var objBEs = new JobDataController().GetMany(id);
                // Client IDs are collected once and de-duplicated so a single batched lookup
                // serves the whole list, e.g. jobs with clients 5, 5 and 9 give "5,9".
                string clientIDs = string.Join(",", objBEs.Select(x => x.ClientID).Distinct());
                var objSOs = new ClientService().GetClientByIDs(clientIDs);
                foreach (var objBE in objBEs)
                {
                    var objSO = new JobSO();
                    TranslateJobBusinessEntityToServiceObject(objBE, ref objSO);
                    if (objSO != null)
                    {
                        // Matches the job to its client in memory; if the batch did not return
                        // that ID, FirstOrDefault leaves ClientSO null.
                        objSO.ClientSO = objSOs.Where(x => x.ClientID == objSO.ClientID).FirstOrDefault();
                    }
                    // The job is added even when no client was found for it.
                    list.Add(objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }
        /// <summary>
        /// Get list of records
        /// This function is to get job record only and no related data
        /// This function is used for front end lookup control
        /// </summary>
        /// <param name="id"></param>
        public List<JobSO> GetManyJobOnly(List<long> id)
        {
            var list = new List<JobSO>();
            try
            {
                // Same fetch as GetManyJob but with no client lookup, so ClientSO is left as
                // translation set it.
                var objBEs = new JobDataController().GetMany(id);
                foreach (var objBE in objBEs)
                {
                    var objSO = new JobSO();
                    TranslateJobBusinessEntityToServiceObject(objBE, ref objSO);
                    list.Add(objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }
        /// <summary>
        /// Gets all records
        /// </summary>
        /// <returns></returns>
        public List<JobSO> GetAllJob()
        {
            var list = new List<JobSO>();
            try
            {
                var objBEs = new JobDataController().GetAll();
                foreach (var objBE in objBEs)
                {
                    var objSO = new JobSO();
                    TranslateJobBusinessEntityToServiceObject(objBE, ref objSO);
                    if (objSO != null)
                    {
                        // Unlike GetManyJob, this makes a separate client call for every job, so N
                        // jobs cost N client lookups.
                        objSO.ClientSO = new ClientService().GetClientByID(objSO.ClientID);
                    }
                    list.Add(objSO);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }
        /// <summary>
        /// Insert record to database
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        public JobSO InsertJob(JobSO job)
        {
            try
            {
                var objBE = new Job();
                // The incoming job is translated into a new entity; the same incoming object is
                // updated further down and returned.
                TranslateJobServiceObjectToBusinessEntity(job, ref objBE);
                var jobDataController = new JobDataController();
                // The job row is inserted first because its generated JobID is needed by every
                // related row written below.
                var jobInserted = jobDataController.InsertOne(objBE);

                // Each new job gets an owner location row that ties it to the LocationID returned
                // by the insert.
                JobLocation jobLocation = new JobLocation()
                {
                    JobID = jobInserted.JobID,
                    Type = "Owner",
                    LocationID = jobInserted.LocationID
                };

                var jobLocationDataController = new JobLocationDataController();

                jobLocationDataController.InsertOne(jobLocation);

                // Job clients are written only when the list has entries; a null or empty list
                // skips this step.
                if (job.JobClients != null && job.JobClients.Count > 0)
                {
                    var jobClientService = new JobClientService();
                    var JobClientDataController = new JobClientDataController();
                    var jobClients = job.JobClients.Select(x =>
                    {
                        var BE = new JobClient();
                        jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref BE);
                        // JobID and RecordID are both taken from the new job, overriding whatever
                        // the incoming client objects carried.
                        BE.JobID = jobInserted.JobID;
                        BE.RecordID = jobInserted.JobID.ToString();
                        return BE;
                    }).ToList();

                    JobClientDataController.InsertMany(jobClients);
                }

                if (job.InstructionNotes != null && job.InstructionNotes.Count > 0)
                {
                    var noteService = new NoteService();
                    // Notes whose text is null, empty or whitespace are dropped before the insert.
                    List<Note> lstNote = job.InstructionNotes.Where(x => !string.IsNullOrWhiteSpace(x.NoteText)).Select(x =>
                    {
                        var BE = new Note();
                        noteService.TranslateServiceObjectToBusinessEntity(x, ref BE);
                        // BelongsTo links each note to the job as "Job." plus the ID, e.g.
                        // "Job.1234" for JobID 1234.
                        BE.BelongsTo = $"Job.{jobInserted.JobID}";
                        return BE;
                    }).ToList();

                    var insertedNotes = new NoteDataController().InsertMany(lstNote);
                    
                    // The caller's notes are replaced by the ones the insert returned, so the
                    // returned job carries their stored values.
                    job.InstructionNotes = new List<NoteSO>();
                    foreach (var noteBE in insertedNotes)
                    {
                        var objSO = new NoteSO();
                        noteService.TranslateBusinessEntityToServiceObject(noteBE, ref objSO);
                        job.InstructionNotes.Add(objSO);
                    }
                }
                // we will return job object that includes the inserted job notes.
                job.CreatedBy = jobInserted.CreatedBy;
                // Only CreatedBy, CreatedOn and JobID are copied back; every other field of the
                // returned job is what the caller sent.
                job.CreatedOn = jobInserted.CreatedOn;
                job.JobID = jobInserted.JobID;                
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return job;
        }

        /// <summary>
        /// Insert record to database
        /// </summary>
        /// <param name="job"></param>
        /// <returns></returns>
        public JobSO InsertJobBunk(JobSO job)
        {
            try
            {
                var objBE = new Job();
                TranslateJobServiceObjectToBusinessEntity(job, ref objBE);

                
                // Only the job row is written on this path, with no owner location, job clients or
                // notes.
                var jobSO = new JobDataController().InsertOneBunk(objBE);

                
                // As in InsertJob, the generated values are copied onto the caller's object, which
                // is then returned.
                job.CreatedBy = jobSO.CreatedBy;
                job.CreatedOn = jobSO.CreatedOn;
                job.JobID = jobSO.JobID;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return job;
        }

        /// <summary>
        /// Insert multiple records to database
        /// </summary>
        /// <param name="jobs"></param>
        /// <returns></returns>
        public List<JobSO> InsertManyJob(List<JobSO> jobs)
        {
            var list = new List<JobSO>();
            try
            {
                // objSO holds entities despite its name; all jobs are translated before one
                // batched insert.
                var objSO = new List<Job>();
                foreach (var job in jobs)
                {
                    var objBE = new Job();
                    TranslateJobServiceObjectToBusinessEntity(job, ref objBE);
                    objSO.Add(objBE);
                }
                var objBEs = new JobDataController().InsertMany(objSO);

                // The result is built from the entities the insert returned, not from the input
                // objects.
                foreach (var objBE in objBEs)
                {
                    var objSOs = new JobSO();
                    TranslateJobBusinessEntityToServiceObject(objBE, ref objSOs);
                    list.Add(objSOs);
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }
        /// <summary>
        /// Update record to database
        /// </summary>
        /// <param name="job"></param>
        public void UpdateJob(JobSO job)
        {
            try
            {
                var objBE = new Job();
                TranslateJobServiceObjectToBusinessEntity(job, ref objBE);
                var jobDataController = new JobDataController();
                // Only the job row is updated; its clients and notes are left as they are, unlike
                // UpdateJobIncludedRelatedData.
                jobDataController.UpdateOne(objBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update record to database with related data
        /// </summary>
        /// <param name="job"></param>
        public void UpdateJobIncludedRelatedData(JobSO job)
        {
            try
            {
                var objBE = new Job();
                TranslateJobServiceObjectToBusinessEntity(job, ref objBE);
                var jobDataController = new JobDataController();
                jobDataController.UpdateOne(objBE);

                var jcDataController = new JobClientDataController();
                // No matter what, you need to delete the Job Client record first
                jcDataController.DeleteByJobID(job.JobID, null);

                // With a null JobClients nothing is re-inserted, so after the delete above the job
                // has no client rows.
                if (job.JobClients != null)
                {
                    // Insert the new list of Job Client records
                    var jobClientService = new JobClientService();

                    // convert the SO to BE
                    var JobClients = job.JobClients.Select(x =>
                    {
                        var BE = new JobClient();
                        // Each client is translated into a fresh entity; its RecordID is not set
                        // here, unlike InsertJob.
                        jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref BE);
                        // As in InsertJob, JobID is set from this job.
                        BE.JobID = job.JobID;
                        return BE;
                    }).ToList();
                
                    // insert the list of BEs
                    jcDataController.InsertMany(JobClients);
                }
                // Update the Job Notes to database
                if (job.InstructionNotes != null && job.InstructionNotes.Count > 0)
                {
                    // convert the SO to BE
                    var notesBE = new List<Note>();
                    var noteService = new NoteService();
                    foreach (var objSO in job.InstructionNotes)
                    {
                        var objBE2 = new Note();
                        noteService.TranslateServiceObjectToBusinessEntity(objSO, ref objBE2);
                        objBE2.ActionRequired = objBE2.NoteID < 1 ? "Insert" : "Update";
                        // A NoteID below 1 marks a new note, which is inserted and linked by
                        // BelongsTo; an existing note is deleted when its text is blank and
                        // updated otherwise. E.g. NoteID 0 gives Insert, NoteID 42 with "" gives
                        // Delete and NoteID 42 with "x" gives Update.
                        if(objBE2.NoteID < 1)
                        {
                            objBE2.ActionRequired = "Insert";
                            // New notes are not filtered for blank text here, unlike InsertJob.
                            objBE2.BelongsTo = $"Job.{job.JobID}";
                        }
                        else
                        {
                            objBE2.ActionRequired = string.IsNullOrWhiteSpace(objBE2.NoteText) ? "Delete" : "Update";
                        }
                        notesBE.Add(objBE2);
                    }

                    // process the list of BEs
                    var processedNotes = new NoteDataController().ProcessManyNoteXML(notesBE, null);

                    // The job's notes are replaced with what the processing returned, so the
                    // caller sees notes as stored after the inserts, updates and deletes.
                    job.InstructionNotes = new List<NoteSO>();
                    foreach (var b in processedNotes)
                    {
                        var objSO = new NoteSO();
                        noteService.TranslateBusinessEntityToServiceObject(b, ref objSO);
                        job.InstructionNotes.Add(objSO);
                    }
                }
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Update multiple records to database
        /// </summary>
        /// <param name="jobs"></param>
        public void UpdateManyJob(List<JobSO> jobs)
        {
            try
            {
                var objSO = new List<Job>();
                foreach (var job in jobs)
                {
                    var objBE = new Job();
                    TranslateJobServiceObjectToBusinessEntity(job, ref objBE);
                    objSO.Add(objBE);
                }
                // All jobs are translated first and sent to the data controller in one call.
                new JobDataController().UpdateMany(objSO);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Update TargetDaysToFinish EstimatedDaysToFinish into database 
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="locationID"></param>
        /// <param name="clientID"></param>
        /// <param name="clientAddressID"></param>
        /// <param name="siteID"></param>
        /// <param name="targetDaysToFinish"></param>
        /// <param name="estimatedDaysToFinish"></param>
        /// <param name="productionListPriority"></param>
        /// <param name="dateReceived"></param>
        public void UpdateJobTFDEFD(long jobID, int locationID, int clientID, int? clientAddressID, int? siteID, int? targetDaysToFinish, int? estimatedDaysToFinish, int? productionListPriority, DateTime? dateReceived)
        {
            try
            {
                var jobDataController = new JobDataController();
                // The values go straight through; no job is loaded or translated.
                jobDataController.UpdateJobTFDEFD(jobID, locationID, clientID, clientAddressID, siteID, targetDaysToFinish, estimatedDaysToFinish, productionListPriority, dateReceived);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete object record from database
        /// </summary>
        /// <param name="job"></param>
        public void DeleteJob(JobSO job)
        {
            try
            {
                var objBE = new Job();
                // The whole service object is translated, though which of its fields the delete
                // uses is left to the data controller.
                TranslateJobServiceObjectToBusinessEntity(job, ref objBE);
                new JobDataController().DeleteOne(objBE);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Update job prebook order
        /// </summary>
        /// <param name="jobs"></param>
        public void UpdateJobPreBookOrder(List<JobSO> jobs)
        {
            try
            {
                var objSO = new List<Job>();
                foreach (var job in jobs)
                {
                    // Only JobID is copied into each entity; no other field of the incoming jobs
                    // is passed on, and the list keeps the caller's order.
                    Job JBE = new Job
                    {
                        JobID = job.JobID
                    };
                    objSO.Add(JBE);
                }
                new JobDataController().UpdateJobPreBookOrder(objSO);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Update job prebook order
        /// </summary>
        /// <param name="jobIDOrderNopairs"></param>
        public void UpdateJobPreBookOrderJobIDPrebookNo(List<KeyValuePair<long, int?>> jobIDOrderNopairs)
        {
            try
            {
                // The job ID and prebook number pairs go through unchanged; a pair's number may be
                // null.
                new JobDataController().UpdatePrebookOrderJobIDPrebookNo(jobIDOrderNopairs);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update job prep order
        /// </summary>
        /// <param name="jobIDOrderNopairs"></param>
        /// <param name="priorityID"></param>
        public void UpdatePrepOrder(List<KeyValuePair<long, int?>> jobIDOrderNopairs, int priorityID)
        {
            try
            {
                // The pairs and priorityID go through unchanged.
                new JobDataController().UpdatePrepOrder(jobIDOrderNopairs, priorityID);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete multiple records from database
        /// </summary>
        /// <param name="jobTypes"></param>
        public void DeleteManyJob(List<JobSO> jobTypes)
        {
            try
            {
                var objSO = new List<Job>();
                foreach (var job in jobTypes)
                {
                    var objBE = new Job();
                    TranslateJobServiceObjectToBusinessEntity(job, ref objBE);
                    objSO.Add(objBE);
                }
                // As with the single delete, whole jobs are translated and sent in one call.
                new JobDataController().DeleteMany(objSO);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        
        /// <summary>
        /// Runs the search, translates each result and attaches client data from one batched
        /// lookup. When IDsRequired is given, it also gathers each result's ClientID or JobID as
        /// strings into items, keyed by those names.
        /// </summary>
        private List<JobSO> JobSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // Each required name gets exactly one list; a name listed twice in IDsRequired
                // shares the same key.
                items = new Dictionary<string, List<string>>();
                bool hasRequiredID = false;
                if (IDsRequired != null)
                {
                    hasRequiredID = true;
                    foreach (var item in IDsRequired)
                    {
                        if (!items.ContainsKey(item))
                            items.Add(item, new List<string>());
                    }
                }
                var list = new List<JobSO>();
                List<Job> objBEs = new JobDataController().Search(parameter);
                   
                var objSOsClient = new List<ClientSO>();
                try
                {
                    var clientIDList = new List<string>();

                    foreach (var objBE in objBEs)
                    {
                        // Null entries and client IDs of 0 or less are left out of the lookup; the
                        // IDs are not de-duplicated here.
                        if (objBE != null && objBE.ClientID > 0)
                            clientIDList.Add(Convert.ToString(objBE.ClientID));
                    }

                    // Any failure in this lookup is swallowed by the empty catch, leaving
                    // objSOsClient empty so the search still returns jobs without client data.
                    objSOsClient = new ClientService().GetClientByIDs(string.Join(",", clientIDList));
                }
                catch 
                { }

                foreach (Job objBE in objBEs)
                {
                    var objBE2 = objBE;
                    var objSO = new JobSO();
                    TranslateJobBusinessEntityToServiceObject(objBE2, ref objSO);

                    // Find returns null when no client matched, in which case ClientSO and
                    // ClientName keep what translation set.
                    ClientSO objSO2 = objSOsClient.Find(t => t.ClientID == objSO.ClientID);
                    if (objSO2 != null)
                    {
                        objSO.ClientSO = objSO2;
                        objSO.ClientName = objSO2.ClientName;
                    }
                    list.Add(objSO);
                    if (hasRequiredID)
                    {
                        // Names other than ClientID and JobID get no values, and a name listed
                        // twice appends each value twice. E.g. ["JobID","ClientID"] with jobs 101
                        // and 102, both for client 5, gives JobID ["101","102"] and ClientID
                        // ["5","5"].
                        foreach (var item in IDsRequired)
                        {
                            switch (item)
                            {
                                case "ClientID":
                                    items[item].Add(objSO.ClientID.ToString());
                                    break;

                                case "JobID":
                                    items[item].Add(objSO.JobID.ToString());
                                    break;
                            }
                        }
                    }
                }

                return list;
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Find records
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<JobSO> JobSearch(WCFSearchParameter parameter)
        {
            try
            {
                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                // No IDs are requested, so the out dictionary comes back empty and is discarded;
                // the instance created above is replaced by the out assignment.
                return JobSearchFunction(parameter, null, out items);
            }
            catch (System.Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}
