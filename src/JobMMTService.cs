/*
 * Converts job records and their MMT extension between data-layer entities and service objects,
 * and reads, inserts, updates, deletes and searches them through the data controllers. Each
 * operation fills the shared Job part through JobService and then the MMT part through the private
 * translators, because JobMMTSO is usable as a JobSO and JobMMT as a Job. Writes store the Job row
 * first and stamp its JobID onto every child row they create, such as the location, clients, lab
 * sections, hazards with their notes, and seals. The two OMS entry points run all their steps with
 * one DbTransaction from DatabaseTransactionDataController. They finish by calling stored
 * procedures built as SQL text and sent through CommonService.GenericSearchILSQL. Each public
 * method except the two OMS wrappers logs a failure through BVLogger and rethrows it.
 */
#region NameSpaces
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
#endregion
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class keeps no state apart from its constants. Each method creates the data controllers
    /// and helper services it needs, so an instance needs no setup and can be created per call.
    /// </summary>
    public class JobMMTService
    {
        #region Services
        private const int JobCreatedStatusID = 1;
        /// <summary>
        /// Note type given to the note that holds each hazard object's message text. The same value
        /// finds and deletes those notes when hazards are replaced, so changing it would leave
        /// notes written with the old value behind.
        /// </summary>
        private const int JobHazardMessageNoteType = 27;
        /// <summary>
        /// Prefixes passed to BVLogger.LogException in the catch blocks below. Each method picks
        /// one of these three strings.
        /// </summary>
        private const string JobMMTServiceErrorMessage = "Error in OblavanServiceLibrary JobMMTService Class -> BraveNor.LIMS.ServicesLibrary";
        private const string JobVerifuelServiceErrorMessage = "Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary";
        private const string AssetClientContactToReportServiceErrorMessage = "Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary";
        /// <summary>
        /// Written to Job.LockedBy while an OMS insert is in progress. The lock is cleared again in
        /// the finally block of DoInsertJobFromOMS.
        /// </summary>
        private const string OMSJobLockedBy = "OblavanLIMSSchedulerService";

        ///<summary>
        ///GetAndLockJobWithDetail: Calls BAL to get a Job with  
        ///and Lock on database level
        ///</summary>
        ///<param name="jobID">Integer parameter containing JobID value</param>
        ///<returns>JobMMTSO object containing the JobMMT data</returns>
        public JobMMTSO GetAndLockJobMMTWithDetail(long jobID, bool tobeLocked, string LockedBy, Nullable<DateTime> lockedOn, string auditDescription, string auditDetailDescription, Int32 currentLocationID, Int32 auditTypeID, IEnumerable<string> extendedItems)
        {
            try
            {
                JobDataController _obj = new JobDataController();

                // The lock call receives the lock flag, owner, time and audit data. Its return
                // value is not used, so the caller gets a fresh read made after the lock step. An
                // exception from either step is logged and rethrown, so a failed lock never yields
                // a result.
                _obj.GetAndLockJobWithDetail(jobID, tobeLocked, LockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID);

                // Reloads with fetchRelatedData true. The result therefore carries the clients,
                // lab sections, hazards with note text and seals, plus contract fields when
                // ContractID is set.
                return GetJobMMTByJobID(jobID, true);
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobVerifuelServiceErrorMessage, serviceExcep);
                // A bare throw rethrows the same exception with its original stack trace after it
                // has been logged.
                throw;
            }
        }

        ///<summary>
        ///GetJobByID: Calls BAL to fetch Job
        ///</summary>
        ///<param name="jobID">Int32 jobID containing JobID value</param>
        ///<returns>JobMMTSO object containing the Job data</returns>
        public JobMMTSO GetJobMMTByJobID(long jobID, bool fetchRelatedData)
        {
            try
            {
                JobDataController _objController = new JobDataController();
                // The job read here goes straight to GetJobMMTByJob, which reads its JobID first.
                // If GetOne yields null, that read throws, and the exception is logged in both
                // methods and rethrown.
                Job jobItem = _objController.GetOne(jobID);

                return GetJobMMTByJob(jobItem, fetchRelatedData);
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobMMTServiceErrorMessage, serviceExcep);
                throw;
            }
        }

        /// <summary>
        /// Builds one JobMMTSO from a Job that is already loaded, then adds the MMT row and, when
        /// asked, the related collections read by JobID. The job must not be null, because its
        /// JobID is read first inside the try; a null job is logged and rethrown as a
        /// NullReferenceException.
        /// </summary>
        public JobMMTSO GetJobMMTByJob(Job job, bool fetchRelatedData)
        {
            // The four collections start empty rather than null. Callers can enumerate them even
            // when fetchRelatedData is false or nothing is found.
            var resultSO = new JobMMTSO()
            {
                JobClients = new List<JobClientSO>(),
                JobLabSections = new List<JobLabSectionSO>(),
                HazardObjects = new List<HazardObjectSO>(),
                JobVerifuelSeals = new List<JobVerifuelSealSO>()
            };
            try
            {
                long jobId = job.JobID;
                // jobSO and resultSO are the same object seen through its JobSO type. JobService
                // therefore fills the shared job fields directly on the result before the MMT
                // fields are added.
                JobSO jobSO = resultSO;
                new JobService().TranslateJobBusinessEntityToServiceObject(job, ref jobSO);

                // If no MMT row comes back, the translator returns at its null guard, and the
                // result keeps only the shared job fields.
                JobMMT jobMMT = new JobMMTDataController().GetOne(jobId);
                TranslateJobMMTBusinessEntityToServiceObject(jobMMT, ref resultSO);

                if (fetchRelatedData)
                {
                    // Contract fields are filled only when a ContractID is present. The contract
                    // lookup result is used without a null check.
                    if (resultSO.ContractID.HasValue)
                    {
                        Contract contract = new ContractDataController().GetOne(resultSO.ContractID.Value);
                        resultSO.ContractNumber = contract.ContractNumber;
                        resultSO.ContractName = contract.ContractName;
                        resultSO.ContractDescription = contract.Description;
                    }

                    // Each related list is read by JobID and translated item by item by its own
                    // service. Items are appended in the order the controller returns them.
                    List<JobClient> jobClients = new JobClientDataController().GetManyByJobID(jobId);
                    var jobClientService = new JobClientService();
                    foreach (var item in jobClients)
                    {
                        JobClientSO jobClientSO = new JobClientSO();
                        jobClientService.TranslateJobClientBusinessEntityToServiceObject(item, ref jobClientSO);
                        resultSO.JobClients.Add(jobClientSO);
                    }

                    List<JobLabSection> jobLabSections = new JobLabSectionDataController().GetManyByJobID(jobId);
                    var jobLabSectionService = new JobLabSectionsService();
                    foreach (var item in jobLabSections)
                    {
                        JobLabSectionSO jobLabSectionSO = new JobLabSectionSO();
                        jobLabSectionService.TranslateBusinessEntityToServiceObject(item, ref jobLabSectionSO);
                        resultSO.JobLabSections.Add(jobLabSectionSO);
                    }

                    List<HazardObject> hazardObjects = new HazardObjectDataController().GetManyByJobID(jobId);
                    var hazardObjectService = new HazardObjectService();
                    foreach (var item in hazardObjects)
                    {
                        var hazardObjectSO = new HazardObjectSO();
                        hazardObjectService.TranslateHazardObjectBusinessEntityToServiceObject(item, ref hazardObjectSO);
                        resultSO.HazardObjects.Add(hazardObjectSO);
                    }
                    // Hazard texts are stored in notes. One batch read fetches every note whose
                    // NoteID the hazards reference, and the read is skipped when there are no
                    // hazards.
                    if (hazardObjects.Count > 0)
                    {
                        var hazardNotes = new NoteDataController().GetMany(hazardObjects.Select(x => x.NoteID).ToList());
                        foreach (var jobMmtsoHazardObject in resultSO.HazardObjects)
                        {
                            // Each hazard takes the text of the first note with its NoteID, and a
                            // hazard whose note is not found gets a null NoteText. For example,
                            // with hazards pointing to NoteIDs 11 and 12 and only note 12 fetched,
                            // the first hazard gets null and the second gets note 12's text.
                            jobMmtsoHazardObject.NoteText = hazardNotes.FirstOrDefault(x => x.NoteID == jobMmtsoHazardObject.NoteID)?.NoteText;
                        }
                    }

                    // Seals are read with SearchByJobID and appended without filtering.
                    var vfSealSrv = new JobVerifuelSealService();
                    foreach (var item in new JobVerifuelSealDataController().SearchByJobID(jobId))
                    {
                        var jobVerifuelSealSO = new JobVerifuelSealSO();
                        vfSealSrv.TranslateJobVerifuelSealBusinessEntityToServiceObject(item, ref jobVerifuelSealSO);
                        resultSO.JobVerifuelSeals.Add(jobVerifuelSealSO);
                    }
                }
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobMMTServiceErrorMessage, serviceExcep);
                throw;
            }
            return resultSO;
        }

        /// <summary>
        /// Reads MMT rows for the given IDs and translates only the MMT fields, so the shared job
        /// fields of each result keep their defaults. An empty result from the controller gives an
        /// empty list.
        /// </summary>
        public List<JobMMTSO> GetManyJobMMT(List<long> id)
        {
            List<JobMMTSO> _objSOCollection = new List<JobMMTSO>();
            try
            {
                JobMMTDataController _objController = new JobMMTDataController();
                List<JobMMT> _objBECollection = _objController.GetMany(id);
                foreach (JobMMT _objBE in _objBECollection)
                {
                    JobMMTSO _objSO = new JobMMTSO();
                    TranslateJobMMTBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOCollection.Add(_objSO);
                }
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobMMTServiceErrorMessage, serviceExcep);
                throw;
            }
            return _objSOCollection;
        }

        /// <summary>
        /// Reads jobs and MMT rows for the same ID list in two queries and joins them in memory by
        /// JobID. The output follows the MMT rows: a job without an MMT row is left out, and an MMT
        /// row without a matching job gets only its MMT fields. Related collections are not loaded.
        /// </summary>
        public List<JobMMTSO> LoadJobMMTsByJobIDs(List<long> ids, bool fetchRelatedData)
        {
            var result = new List<JobMMTSO>();
            try
            {
                JobDataController _objController = new JobDataController();
                // Both queries use the same ID list, so it must hold JobIDs.
                List<Job> jobs = _objController.GetMany(ids);

                JobMMTDataController jobMMTController = new JobMMTDataController();
                List<JobMMT> jobMMTs = jobMMTController.GetMany(ids);

                JobService jobService = new JobService();

                foreach (var jobMMT in jobMMTs)
                {
                    JobMMTSO jobMMTSO = new JobMMTSO();
                    JobSO jobSO = jobMMTSO;
                    // The null-conditional covers a null job list. Find scans the list once for
                    // each MMT row, so the join time grows with the square of the ID count.
                    Job jobBE = jobs?.Find(s => s.JobID == jobMMT.JobID);
                    if (jobBE != null)
                        jobService.TranslateJobBusinessEntityToServiceObject(jobBE, ref jobSO);
                    TranslateJobMMTBusinessEntityToServiceObject(jobMMT, ref jobMMTSO);

                    result.Add(jobMMTSO);
                }
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobMMTServiceErrorMessage, serviceExcep);
                throw;
            }
            return result;
        }

        /// <summary>
        /// Loads every MMT row, with no paging, and translates only the MMT fields. The result
        /// grows with the size of the table.
        /// </summary>
        public List<JobMMTSO> GetAllJobMMT()
        {
            List<JobMMTSO> _objSOCollection = new List<JobMMTSO>();
            try
            {
                JobMMTDataController _objController = new JobMMTDataController();
                List<JobMMT> _objBECollection = _objController.GetAll();
                foreach (JobMMT _objBE in _objBECollection)
                {
                    JobMMTSO _objSO = new JobMMTSO();
                    TranslateJobMMTBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOCollection.Add(_objSO);
                }
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobMMTServiceErrorMessage, serviceExcep);
                throw;
            }
            return _objSOCollection;
        }

        /// <summary>
        /// Creates a new job in stages: the Job row first to obtain its JobID, then its owner
        /// location, the MMT row and each child collection tagged with that JobID. The passed
        /// object is updated in place with the new JobID and with the stored MMT row's CreatedBy
        /// and CreatedOn, then returned. No DbTransaction argument is passed to the controllers
        /// here.
        /// </summary>
        public JobMMTSO InsertJobMMT(JobMMTSO JobMMT)
        {
            try
            {
                var jobSrv = new JobService();
                Job job = new Job();
                // JobMMT is passed where a JobSO is expected, so only the shared job fields are
                // copied into the Job entity here.
                jobSrv.TranslateJobServiceObjectToBusinessEntity(JobMMT, ref job);

                JobDataController _objController = new JobDataController();
                Job resultJob = _objController.InsertOne(job);

                // Each job inserted here gets one JobLocation of Type "Owner" at the service
                // object's LocationID.
                new JobLocationDataController().InsertOne(new JobLocation
                {
                    JobID = resultJob.JobID,
                    Type = "Owner",
                    LocationID = JobMMT.LocationID
                });

                JobMMT jobMMT = new JobMMT();
                TranslateJobMMTServiceObjectToBusinessEntity(JobMMT, ref jobMMT);
                // JobID is set after translation, because the translator copies whatever JobID the
                // incoming object holds, and that is not yet the stored ID.
                jobMMT.JobID = resultJob.JobID;
                JobMMT resultJobMMT = new JobMMTDataController().InsertOne(jobMMT);

                // Child lists are inserted only when they are non-null and non-empty. Each item's
                // JobID is overwritten with the new job's ID.
                if (JobMMT.JobClients != null && JobMMT.JobClients.Count > 0)
                {
                    var jobClientService = new JobClientService();
                    var jobClients = JobMMT.JobClients.Select(x =>
                    {
                        JobClient jobClient = new JobClient();
                        jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                        jobClient.JobID = resultJob.JobID;
                        return jobClient;
                    }).ToList();
                    new JobClientDataController().InsertMany(jobClients);
                }

                if (JobMMT.JobLabSections != null && JobMMT.JobLabSections.Count > 0)
                {
                    var jobLabSectionsService = new JobLabSectionsService();
                    var jobLabSections = JobMMT.JobLabSections.Select(x =>
                    {
                        JobLabSection jobLabSection = new JobLabSection();
                        jobLabSectionsService.TranslateServiceObjectToBusinessEntity(x, ref jobLabSection);
                        jobLabSection.JobID = resultJob.JobID;
                        return jobLabSection;
                    }).ToList();
                    new JobLabSectionDataController().InsertMany(jobLabSections);
                }

                if (JobMMT.HazardObjects != null && JobMMT.HazardObjects.Count > 0)
                {
                    var hazardObjectService = new HazardObjectService();
                    // One note per hazard, in list order, is written first, because each hazard
                    // object stores the NoteID of its message. A job with ID 42 gives notes with
                    // BelongsTo "Job.42" and NoteTypeID JobHazardMessageNoteType.
                    var hazardMessages = JobMMT.HazardObjects.Select(x =>
                    {
                        var note = new Note
                        {
                            LocationID = resultJob.LocationID,
                            BelongsTo = $"Job.{resultJob.JobID}",
                            NoteTypeID = JobHazardMessageNoteType,
                            NoteText = x.NoteText
                        };
                        return note;
                    }).ToList();
                    var resultNotes = new NoteDataController().InsertMany(hazardMessages);
                    var hazardObjects = new List<HazardObject>();
                    // Hazards and notes are paired by index. This assumes InsertMany returns one
                    // note per input, in the order given, so hazard i gets resultNotes[i].NoteID.
                    // If fewer notes come back than there are hazards, indexing throws
                    // ArgumentOutOfRangeException.
                    for (int i = 0; i < JobMMT.HazardObjects.Count; ++i)
                    {
                        HazardObject hazardObject = new HazardObject();
                        hazardObjectService.TranslateHazardObjectServiceObjectToBusinessEntity(JobMMT.HazardObjects[i], ref hazardObject);
                        hazardObject.NoteID = resultNotes[i].NoteID;
                        // RecordID holds the JobID as text, for example "42" for job 42.
                        hazardObject.RecordID = resultJob.JobID.ToString();
                        hazardObjects.Add(hazardObject);
                    }
                    new HazardObjectDataController().InsertMany(hazardObjects);
                }

                // Seals are collected first and inserted in one call, only if at least one was
                // translated.
                var vfSeals = new List<JobVerifuelSeal>();
                if (JobMMT.JobVerifuelSeals != null && JobMMT.JobVerifuelSeals.Count > 0)
                {
                    var srv = new JobVerifuelSealService();
                    foreach (var item in JobMMT.JobVerifuelSeals)
                    {
                        var jobVerifuelSealBE = new JobVerifuelSeal();
                        srv.TranslateJobVerifuelSealServiceObjectToBusinessEntity(item, ref jobVerifuelSealBE);
                        jobVerifuelSealBE.JobID = resultJob.JobID;
                        vfSeals.Add(jobVerifuelSealBE);
                    }
                }
                if (vfSeals.Count > 0)
                {
                    var controller = new JobVerifuelSealDataController();
                    controller.InsertMany(vfSeals);
                }

                // Only the MMT row's creation audit fields and the new JobID are copied back onto
                // the returned object.
                JobMMT.CreatedBy = resultJobMMT.CreatedBy;
                JobMMT.CreatedOn = resultJobMMT.CreatedOn;
                JobMMT.JobID = resultJob.JobID;
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobVerifuelServiceErrorMessage, serviceExcep);
                throw;
            }
            return JobMMT;
        }

        /// <summary>
        /// Inserts only MMT rows, one per input item, using each item's JobID as given. No Job rows
        /// or child rows are created. The returned list is translated from what InsertMany returns.
        /// </summary>
        public List<JobMMTSO> InsertManyJobMMT(List<JobMMTSO> JobMMT)
        {
            List<JobMMTSO> _objSOCollection = new List<JobMMTSO>();
            try
            {
                List<JobMMT> _objBECollection = new List<JobMMT>();
                foreach (JobMMTSO _objSO in JobMMT)
                {
                    JobMMT _objBE = new JobMMT();
                    TranslateJobMMTServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBECollection.Add(_objBE);
                }
                JobMMTDataController _objController = new JobMMTDataController();
                List<JobMMT> objUpdated = _objController.InsertMany(_objBECollection);
                foreach (JobMMT _objBE in objUpdated)
                {
                    JobMMTSO _objSO = new JobMMTSO();
                    TranslateJobMMTBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOCollection.Add(_objSO);
                }
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobMMTServiceErrorMessage, serviceExcep);
                throw;
            }
            return _objSOCollection;
        }

        /// <summary>
        /// Updates both rows of one job from a single service object and leaves all child data
        /// alone.
        /// </summary>
        public void UpdateJobMMT(JobMMTSO JobMMTSO)
        {
            try
            {
                var jobSrv = new JobService();
                JobMMT jobMMT = new JobMMT();
                // job is the same object as jobMMT, seen as a Job. After both translators run, one
                // entity holds the shared and the MMT fields, and that entity is passed to both
                // controllers.
                Job job = jobMMT;
                jobSrv.TranslateJobServiceObjectToBusinessEntity(JobMMTSO, ref job);
                TranslateJobMMTServiceObjectToBusinessEntity(JobMMTSO, ref jobMMT);

                // The Job row is updated before the MMT row.
                new JobDataController().UpdateOne(job);
                new JobMMTDataController().UpdateOne(jobMMT);
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobMMTServiceErrorMessage, serviceExcep);
                throw;
            }
        }

        /// <summary>
        /// Updates the Job and MMT rows, then replaces related data. For clients and hazards, a
        /// null collection leaves stored rows alone, while a non-null collection, even an empty
        /// one, deletes what is stored and inserts the given items. Seals follow a different rule,
        /// described below. A separate final step writes the MMT row once more, with its own log
        /// prefix.
        /// </summary>
        public void UpdateJobMMTIncludedRelatedData(JobMMTSO JobMMT)
        {
            try
            {
                var jobSrv = new JobService();
                Job job = new Job();
                jobSrv.TranslateJobServiceObjectToBusinessEntity(JobMMT, ref job);
                JobDataController jobCtrl = new JobDataController();
                jobCtrl.UpdateOne(job);

                JobMMT jobMMTObj = new JobMMT();
                TranslateJobMMTServiceObjectToBusinessEntity(JobMMT, ref jobMMTObj);
                new JobMMTDataController().UpdateOne(jobMMTObj);

                if (JobMMT.JobClients != null)
                {
                    var jobClientService = new JobClientService();
                    var jobClients = JobMMT.JobClients.Select(x =>
                    {
                        JobClient jobClient = new JobClient();
                        jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                        // Clients are keyed to JobMMT.JobID, so the service object must carry the
                        // existing job's ID.
                        jobClient.JobID = JobMMT.JobID;
                        return jobClient;
                    }).ToList();

                    var jobClientCtrl = new JobClientDataController();
                    // The delete runs before the insert, so the stored clients end up matching the
                    // given list exactly.
                    jobClientCtrl.DeleteByJobID(JobMMT.JobID);
                    jobClientCtrl.InsertMany(jobClients);

                    // Replacing clients also removes every stored report control of the job, and
                    // this method recreates none of them.
                    new JobReportControlDataController().DeleteJobReportControlByJobID(JobMMT.JobID);
                }

                if (JobMMT.HazardObjects != null)
                {
                    var hazardObjectService = new HazardObjectService();

                    var noteDataController = new NoteDataController();
                    var noteBelongsTo = $"Job.{JobMMT.JobID}";
                    // Hazard notes are matched by the "Job.{JobID}" owner string and the hazard
                    // note type. Only this job's hazard-message notes are removed; other notes
                    // under the same owner stay.
                    noteDataController.DeleteByBelongsToAndNoteType(noteBelongsTo, JobHazardMessageNoteType);

                    var hazardObjectDataController = new HazardObjectDataController();
                    // Hazard objects are deleted by owner type "Job" and the JobID as text, which
                    // matches the RecordID written on insert.
                    hazardObjectDataController.DeleteByBelongsToAndRecordID("Job", JobMMT.JobID.ToString());

                    var hazardMessages = JobMMT.HazardObjects.Select(x =>
                    {
                        var note = new Note
                        {
                            LocationID = JobMMT.LocationID,
                            BelongsTo = noteBelongsTo,
                            NoteTypeID = JobHazardMessageNoteType,
                            NoteText = x.NoteText
                        };
                        return note;
                    }).ToList();
                    // Pairing works as in InsertJobMMT: hazard i takes the NoteID of the i-th
                    // returned note.
                    var resultNotes = noteDataController.InsertMany(hazardMessages);
                    var hazardObjects = new List<HazardObject>();
                    for (int i = 0; i < JobMMT.HazardObjects.Count; ++i)
                    {
                        HazardObject hazardObject = new HazardObject();
                        hazardObjectService.TranslateHazardObjectServiceObjectToBusinessEntity(JobMMT.HazardObjects[i], ref hazardObject);
                        hazardObject.NoteID = resultNotes[i].NoteID;
                        hazardObjects.Add(hazardObject);
                    }
                    hazardObjectDataController.InsertMany(hazardObjects);
                }

                var vfSealCtrl = new JobVerifuelSealDataController();
                // Existing seals are read before anything is deleted. Unlike clients and hazards,
                // they are deleted whenever any exist, so a null or empty JobVerifuelSeals list
                // clears all seals of the job.
                var existingVfSeals = vfSealCtrl.SearchByJobID(JobMMT.JobID);
                var vfSeals = new List<JobVerifuelSeal>();

                if (JobMMT.JobVerifuelSeals != null && JobMMT.JobVerifuelSeals.Count > 0)
                {
                    var srv = new JobVerifuelSealService();
                    foreach (var item in JobMMT.JobVerifuelSeals)
                    {
                        var jobVerifuelSealBE = new JobVerifuelSeal();
                        srv.TranslateJobVerifuelSealServiceObjectToBusinessEntity(item, ref jobVerifuelSealBE);
                        vfSeals.Add(jobVerifuelSealBE);
                    }
                }
                if (existingVfSeals.Count > 0)
                {
                    vfSealCtrl.DeleteMany(existingVfSeals);
                }
                if (vfSeals.Count > 0)
                {
                    vfSealCtrl.InsertMany(vfSeals);
                }
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobVerifuelServiceErrorMessage, serviceExcep);
                throw;
            }
            // A second try block writes the MMT row again from the same service object, after the
            // related data, and logs under the JobMMT prefix instead.
            try
            {
                JobMMT _objBE = new JobMMT();
                TranslateJobMMTServiceObjectToBusinessEntity(JobMMT, ref _objBE);
                new JobMMTDataController().UpdateOne(_objBE);
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobMMTServiceErrorMessage, serviceExcep);
                throw;
            }
        }

        /// <summary>
        /// Updates only MMT rows, in one controller call. Job rows and child rows are not touched.
        /// </summary>
        public void UpdateManyJobMMT(List<JobMMTSO> JobMMT)
        {
            try
            {
                List<JobMMT> _objBECollection = new List<JobMMT>();
                foreach (JobMMTSO _objSO in JobMMT)
                {
                    JobMMT _objBE = new JobMMT();
                    TranslateJobMMTServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBECollection.Add(_objBE);
                }
                JobMMTDataController _objController = new JobMMTDataController();
                _objController.UpdateMany(_objBECollection);
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobMMTServiceErrorMessage, serviceExcep);
                throw;
            }
        }

        /// <summary>
        /// Deletes the MMT row described by the object. The Job row and its child rows are not
        /// deleted here.
        /// </summary>
        public void DeleteJobMMT(JobMMTSO JobMMT)
        {
            try
            {
                JobMMT _objBE = new JobMMT();
                TranslateJobMMTServiceObjectToBusinessEntity(JobMMT, ref _objBE);
                JobMMTDataController _objController = new JobMMTDataController();
                _objController.DeleteOne(_objBE);
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobMMTServiceErrorMessage, serviceExcep);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first, then deletes all MMT rows in one controller call. If
        /// translation fails, nothing is sent to the controller.
        /// </summary>
        public void DeleteManyJobMMT(List<JobMMTSO> JobMMT)
        {
            try
            {
                List<JobMMT> _objBECollection = new List<JobMMT>();
                foreach (JobMMTSO _objSO in JobMMT)
                {
                    JobMMT _objBE = new JobMMT();
                    TranslateJobMMTServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBECollection.Add(_objBE);
                }
                JobMMTDataController _objController = new JobMMTDataController();
                _objController.DeleteMany(_objBECollection);
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobMMTServiceErrorMessage, serviceExcep);
                throw;
            }
        }

        /// <summary>
        /// Runs the MMT search, translates the shared and MMT fields of each hit, and attaches
        /// client data. SearchObjects must be an object array with at least one element. When its
        /// first element is boolean true, sample and element counts are also computed per job,
        /// which costs one sample query and one suite query per result.
        /// </summary>
        public List<JobMMTSO> JobMMTSearch(WCFSearchParameter parameter)
        {
            try
            {
                var result = new List<JobMMTSO>();
                var resultBE = new JobMMTDataController().Search(parameter);
                var jobService = new JobService();
                var jobClientCtrl = new JobClientDataController();
                var sampleCtrl = new SampleDataController();
                var jobElementCtrl = new JobElementDataController();
                var clientCtrl = new ClientDataController();

                // The cast needs SearchObjects to be an object[]. Equals(true) matches only a
                // boxed boolean true, so a string such as "true" does not turn on the counts.
                if (((object[])parameter.SearchObjects)[0] != null && ((object[])parameter.SearchObjects)[0].Equals(true))
                {
                    new JobLabSectionsService().GetManyJobLabSectionAnalysisByManyJobID(resultBE.Select(x => x.JobID).ToList());
                }
                // Client IDs above zero are de-duplicated and joined with commas, so ClientIDs 5,
                // 9, 5 and 0 become "5,9", and all clients are fetched in one call.
                var clientIDs = string.Join(",", resultBE.Where(x => x.ClientID > 0).Select(x => x.ClientID).Distinct());
                var clientSOes = new ClientService().GetClientByIDs(clientIDs);

                foreach (var jobMMT in resultBE)
                {
                    JobMMTSO jobMMTSO = new JobMMTSO();
                    JobSO jobSO = jobMMTSO;
                    // The search entity is passed both as a Job and as a JobMMT, so one row fills
                    // both field sets of the same service object.
                    jobService.TranslateJobBusinessEntityToServiceObject(jobMMT, ref jobSO);
                    TranslateJobMMTBusinessEntityToServiceObject(jobMMT, ref jobMMTSO);

                    if (jobMMTSO.ClientID > 0)
                    {
                        // ClientSO is set through jobSO, which is the same object as jobMMTSO. A
                        // job whose client was not returned gets null.
                        jobSO.ClientSO = clientSOes.FirstOrDefault(x => x.ClientID == jobMMTSO.ClientID);
                    }

                    if (((object[])parameter.SearchObjects)[0] != null && ((object[])parameter.SearchObjects)[0].Equals(true))
                    {
                        // Only top-level samples, those without a ParentSampleID, are counted.
                        // This overwrites the NumberOfSamples copied from the MMT row.
                        var samples = sampleCtrl.GetSamplesByJobID(jobMMT.JobID).Where(obj => !obj.ParentSampleID.HasValue);
                        jobMMTSO.NumberOfSamples = samples.Count();
                        var sampleIDs = samples.Select(s => s.SampleID).ToList();

                        // Suite entries whose BelongsTo starts with "Sample" are left out, so only
                        // job-level entries count. Names are sorted and joined: elements Fe and Cu
                        // give NumberOfElements 2 and ElementNames "Cu, Fe". Repeated names are
                        // kept.
                        var suiteList = new SuiteInclusionExclusionService().GetManySuiteInclusionExclusionByJobID(jobMMT.JobID).Where(obj => !obj.BelongsTo.StartsWith("Sample"));
                        var suiteCount = suiteList.Count();
                        jobMMTSO.NumberOfElements = suiteCount;
                        jobMMTSO.ElementNames = string.Join(", ", suiteList.OrderBy(obj => obj.ElementName).Select(obj => obj.ElementName));
                    }

                    result.Add(jobMMTSO);
                }
            return result;
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobMMTServiceErrorMessage, serviceExcep);
                throw;
            }
        }

        /// <summary>
        /// Translates each item to an MMT entity, hands the whole list to the controller's XML
        /// processing call, and translates what it returns back into service objects. Only MMT
        /// fields take part.
        /// </summary>
        public List<JobMMTSO> ProcessManyJobMMTXML(List<JobMMTSO> items)
        {
            var resultSO = new List<JobMMTSO>();
            try
            {
                List<JobMMT> resultBE = new List<JobMMT>();
                foreach (JobMMTSO jobMMTSO in items)
                {
                    var jobMMT = new JobMMT();
                    TranslateJobMMTServiceObjectToBusinessEntity(jobMMTSO, ref jobMMT);
                    resultBE.Add(jobMMT);
                }
                var returnedValues = new JobMMTDataController().ProcessManyJobMMTXML(resultBE);

                foreach (JobMMT jobMMTBE in returnedValues)
                {
                    var jobMMTSO = new JobMMTSO();
                    TranslateJobMMTBusinessEntityToServiceObject(jobMMTBE, ref jobMMTSO);
                    resultSO.Add(jobMMTSO);
                }
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(AssetClientContactToReportServiceErrorMessage, serviceExcep);
                throw;
            }
            return resultSO;
        }

        /// <summary>
        /// Insert JobMMT from OMS
        /// </summary>
        /// <param name="JobMMT">Object. Send XML message in GeneralMessage2</param>
        /// <param name="paramInfo">Param.</param>
        public JobMMTSO InsertJobFromOMS(JobMMTSO JobMMT, UpdateMMTJobParamSO paramInfo)
        {
            // The two dictionary keys must match the ones DoInsertJobFromOMS reads. Execute
            // receives the worker as a delegate, together with ReadUncommitted isolation, and the
            // worker gets its DbTransaction from that call.
            return DatabaseTransactionDataController.Execute(new Dictionary<string, object> { { "JobMMTSO", JobMMT }, { "ParamInfo", paramInfo } },
                DoInsertJobFromOMS, IsolationLevel.ReadUncommitted);
        }

        /// <summary>
        /// Creates a job and everything attached to it from an OMS message, passing dbTransaction
        /// to every write. The new Job is stored locked by OMSJobLockedBy and unlocked in the
        /// finally block, whether later steps succeed or throw, provided the Job insert returned an
        /// ID. The order matters: the Job insert yields the JobID that later rows need, suite
        /// elements depend on the inserted suite entries, and the copy procedures run after samples
        /// and results exist. The input object is returned with its JobID and audit fields filled.
        /// </summary>
        private JobMMTSO DoInsertJobFromOMS(IDictionary<string, object> dataDictionary, DbTransaction dbTransaction)
        {
            // The as casts give null for a missing or wrong-typed entry. A null paramInfo throws
            // at its first use, in the object XML check.
            var jobMMTSO = dataDictionary["JobMMTSO"] as JobMMTSO;
            var paramInfo = dataDictionary["ParamInfo"] as UpdateMMTJobParamSO;
            try
            {
                var jobMMTCtrl = new JobMMTDataController();
                var jobCtrl = new JobDataController();
                // Declared outside the inner try so the finally block can tell whether the Job
                // insert produced a row to unlock.
                Job resultJob = null;
                try
                {
                    var jobSrv = new JobService();
                    Job job = new Job();
                    jobSrv.TranslateJobServiceObjectToBusinessEntity(jobMMTSO, ref job);
                    // lock job to avoid Sample LIMS-Recalculation for new job
                    job.IsLocked = true;
                    job.LockedBy = OMSJobLockedBy;
                    // The lock time is stored in UTC.
                    job.LockedOn = DateTime.UtcNow;
                    resultJob = jobCtrl.InsertOne(job, dbTransaction);

                    new JobLocationDataController().InsertOne(new JobLocation
                    {
                        JobID = resultJob.JobID,
                        Type = "Owner",
                        LocationID = jobMMTSO.LocationID
                    }, dbTransaction);

                    JobMMT jobMMT = new JobMMT();
                    TranslateJobMMTServiceObjectToBusinessEntity(jobMMTSO, ref jobMMT);
                    jobMMT.JobID = resultJob.JobID;
                    // The creation audit of the MMT row returned here is what the caller gets back
                    // at the end.
                    var resultJobMMT = jobMMTCtrl.InsertOne(jobMMT, dbTransaction);

                    // Object XML rows are inserted only when the flag is set and the list is
                    // non-empty. Each row is tied to the job through BelongsTo "Job.{JobID}".
                    if (paramInfo.HasNewObjectToXML && paramInfo.NewObjectToXMLs != null && paramInfo.NewObjectToXMLs.Count > 0)
                    {
                        var objectXmlCtrl = new ObjectXMLService();
                        var objectXmls = paramInfo.NewObjectToXMLs.Select(x =>
                        {
                            var ox = new ObjectXML();
                            objectXmlCtrl.TranslateServiceObjectToBusinessEntity(x, ref ox);
                            ox.BelongsTo = $"Job.{resultJobMMT.JobID}";
                            return ox;
                        }).ToList();
                        new ObjectXMLDataController().InsertMany(objectXmls, dbTransaction);
                    }

                    if (jobMMTSO.JobClients != null && jobMMTSO.JobClients.Count > 0)
                    {
                        var jobClientService = new JobClientService();
                        var jobClients = jobMMTSO.JobClients.Select(x =>
                        {
                            JobClient jobClient = new JobClient();
                            jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                            jobClient.JobID = resultJob.JobID;
                            return jobClient;
                        }).ToList();
                        new JobClientDataController().InsertMany(jobClients, dbTransaction);

                        // Report controls nested under each client are flattened into one list and
                        // stamped with the new JobID.
                        var jobReportControls = new List<JobReportControl>();
                        var jobReportControlService = new JobReportControlService();
                        foreach (var jobClient in jobMMTSO.JobClients)
                        {
                            if (jobClient.JobReportControls != null && jobClient.JobReportControls.Count > 0)
                            {
                                jobReportControls.AddRange(jobClient.JobReportControls.Select(x =>
                                {
                                    JobReportControl jobRepoCtrol = new JobReportControl();
                                    jobReportControlService.TranslateJobReportControlServiceObjectToBusinessEntity(x, ref jobRepoCtrol);
                                    jobRepoCtrol.JobID = resultJob.JobID;
                                    return jobRepoCtrol;
                                }));
                            }
                        }

                        // InsertMany is called even when no client carried report controls, so it
                        // receives an empty list in that case.
                        new JobReportControlDataController().InsertMany(jobReportControls, dbTransaction);
                    }

                    // Seals are checked only for null, so an empty list still reaches InsertMany.
                    if (jobMMTSO.JobVerifuelSeals != null)
                    {
                        var jobVerifuelSealService = new JobVerifuelSealService();
                        var newJobVerifuelSeks = jobMMTSO.JobVerifuelSeals.Select(x =>
                        {
                            var jobVerifuelSeal = new JobVerifuelSeal();
                            jobVerifuelSealService.TranslateJobVerifuelSealServiceObjectToBusinessEntity(x, ref jobVerifuelSeal);
                            jobVerifuelSeal.JobID = resultJob.JobID;
                            return jobVerifuelSeal;
                        }).ToList();
                        new JobVerifuelSealDataController().InsertMany(newJobVerifuelSeks, dbTransaction);
                    }

                    if (jobMMTSO.HazardObjects != null && jobMMTSO.HazardObjects.Count > 0)
                    {
                        var hazardObjectService = new HazardObjectService();
                        
                        var hazardMessages = jobMMTSO.HazardObjects.Select(x =>
                        {
                            var note = new Note
                            {
                                LocationID = resultJob.LocationID,
                                BelongsTo = $"Job.{resultJob.JobID}",
                                NoteTypeID = JobHazardMessageNoteType,
                                NoteText = x.NoteText
                            };
                            return note;
                        }).ToList();
                        // Pairing works as in the other hazard writes: hazard i stores the NoteID
                        // of the i-th returned note.
                        var resultNotes = new NoteDataController().InsertMany(hazardMessages, dbTransaction);
                        var hazardObjects = new List<HazardObject>();
                        for (int i = 0; i < jobMMTSO.HazardObjects.Count; ++i)
                        {
                            HazardObject hazardObject = new HazardObject();
                            hazardObjectService.TranslateHazardObjectServiceObjectToBusinessEntity(jobMMTSO.HazardObjects[i], ref hazardObject);
                            hazardObject.NoteID = resultNotes[i].NoteID;
                            hazardObject.RecordID = resultJob.JobID.ToString();
                            hazardObjects.Add(hazardObject);
                        }
                        new HazardObjectDataController().InsertMany(hazardObjects, dbTransaction);
                    }

                    var resultSIEs = new List<SuiteInclusionExclusion>();
                    if (jobMMTSO.SuiteInclusionExclusions?.Count > 0)
                    {
                        var inclusionExclusionService = new SuiteInclusionExclusionService();

                        var suiteInclusionExclusions = jobMMTSO.SuiteInclusionExclusions.Select(x =>
                        {
                            SuiteInclusionExclusion item = new SuiteInclusionExclusion();
                            inclusionExclusionService.TranslateSuiteInclusionExclusionServiceObjectToBusinessEntity(x, ref item);
                            item.JobID = resultJob.JobID;
                            return item;
                        }).ToList();

                        // resultSIEs holds what InsertMany returns and stays empty when no suite
                        // entries are given.
                        resultSIEs = new SuiteInclusionExclusionDataController().InsertMany(suiteInclusionExclusions, dbTransaction);
                    }

                    if (jobMMTSO.SuiteInclusionExclusions?.Count > 0)
                    {
                        // One suite element row is made for each scheme element of every distinct
                        // positive SuiteID. For inserted entries with SuiteIDs 7, 7 and 12, the
                        // query gets "7,12". Each element of scheme 7 takes the ReportingUnitID of
                        // the first entry with SuiteID 7; if no entry matches, UnitID is null.
                        var schemeIDs = string.Join(",", resultSIEs.Where(x => x.SuiteID > 0).Select(x => x.SuiteID).Distinct());
                        var schemeElms = new SchemeElementDataController();
                        var schemeElements = schemeElms.GetManySchemeElementsBySchemeIDs(schemeIDs, dbTransaction);
                        var suiteElements = new List<SuiteInclusionExclusionElement>();
                        foreach (var schemeElement in schemeElements)
                        {
                            var unitId = resultSIEs.FirstOrDefault(x => x.SuiteID == schemeElement.SchemeID)?.ReportingUnitID;
                            var jobElement = new SuiteInclusionExclusionElement
                            {
                                JobID = resultJob.JobID,
                                SchemeID = schemeElement.SchemeID,
                                ElementSymbol = schemeElement.ElementSymbol,
                                UnitID = unitId,
                                SpecType = string.Empty,
                                CreatedBy = resultJob.CreatedBy,
                                CreatedOn = resultJob.CreatedOn
                            };
                            suiteElements.Add(jobElement);
                        }
                        new SuiteInclusionExclusionElementDataController().InsertMany(suiteElements, dbTransaction);
                    }

                    if (jobMMTSO.Samples?.Count > 0)
                    {
                        var sampleSrv = new SampleMMTService();
                        foreach (var sampleMMTSO in jobMMTSO.Samples)
                        {
                            // The new JobID is copied down three levels before insertion: onto
                            // samples, their trial samples, and those trial samples' own trial
                            // samples. Deeper levels are not visited.
                            sampleMMTSO.JobID = resultJob.JobID;
                            if (sampleMMTSO.TrialSamples != null)
                            {
                                foreach (var trialSample in sampleMMTSO.TrialSamples)
                                {
                                    trialSample.JobID = resultJob.JobID;
                                    if(trialSample.TrialSamples != null)
                                    {
                                        foreach (var eltSample in trialSample.TrialSamples)
                                        {
                                            eltSample.JobID = resultJob.JobID;
                                        }
                                    }
                                }
                            }
                        }
                        // Samples and their results are created in one call within the same
                        // transaction. The call gets the test status, variant IDs, element test
                        // flag and processing audit from paramInfo, and the job's location.
                        sampleSrv.InsertJobSamplesAndCreateResults(jobMMTSO.Samples, true, -1, resultJob.LocationID,
                            paramInfo.CreatedTestStatusID, null, paramInfo.ExtraTrialSampleVariantIDs, paramInfo.OMSElementTestFlag, paramInfo.ProcessedBy, paramInfo.ProcessedOn, dbTransaction);
                    }

                    // This acts only for an activated MMT row with an activation time; see
                    // UpdateSampleReceived.
                    UpdateSampleReceived(resultJobMMT, paramInfo.SampleReceivedStatusID, dbTransaction);

                    // A sample preparation row is created only for an activated job that has
                    // samples. It is made only for the first sample in the list and uses the
                    // default drying and pulverizing statuses from paramInfo.
                    if (resultJobMMT.IsActivated == true)
                    {
                        if (jobMMTSO.Samples?.Count > 0)
                        {
                            var jobSamplePrep = new JobSamplePreparation
                            {
                                JobID = resultJob.JobID,
                                LocationID = resultJob.LocationID,
                                SampleID = jobMMTSO.Samples[0].SampleID,
                                DryingStatusID = paramInfo.DefaultDryingStatusID,
                                PulverizerStatusID = paramInfo.DefaultPulverizingStatusID,
                                CreatedBy = resultJobMMT.CreatedBy,
                                CreatedOn = resultJobMMT.CreatedOn
                            };
                            new JobSamplePreparationDataController().InsertOne(jobSamplePrep, dbTransaction);
                        }
                    }
                    
                    // Notes from the message are attached to the job through BelongsTo
                    // "Job.{JobID}". Their other fields come from the translator.
                    if (jobMMTSO.Notes != null && jobMMTSO.Notes.Count > 0)
                    {
                        var noteSrv = new NoteService();
                        var notes = jobMMTSO.Notes.Select(x =>
                        {
                            Note note = new Note();
                            noteSrv.TranslateServiceObjectToBusinessEntity(x, ref note);
                            note.BelongsTo = $"Job.{resultJob.JobID}";
                            return note;
                        }).ToList();
                        new NoteDataController().InsertMany(notes, dbTransaction);
                    }

                    // Need to create Result First. Portion Sample Value in Sample only use to copy to Result
                    CopyPortionSampleValueToResult(resultJob.JobID, dbTransaction);

                    // copy to other result in same job
                    if (paramInfo.ExtraTrialSampleVariantIDs != null && paramInfo.ExtraTrialSampleVariantIDs.Count > 0)
                    {
                        // Runs only when extra trial sample variant IDs were given, and always
                        // after the portion copy above.
                        CopySimilarSamplePacketToResult(resultJob.JobID, dbTransaction);
                    }

                    // The input object is changed and returned; no new object is made.
                    jobMMTSO.CreatedBy = resultJobMMT.CreatedBy;
                    jobMMTSO.CreatedOn = resultJobMMT.CreatedOn;
                    jobMMTSO.JobID = resultJob.JobID;
                }
                finally
                {
                    // This block runs before the outer catch logs, so a failing step still
                    // triggers the unlock update inside the same transaction. If the unlock itself
                    // throws, that exception replaces the original one.
                    if (resultJob != null && resultJob.JobID > 0)
                    {
                        resultJob.IsLocked = false;
                        resultJob.LockedBy = null;
                        resultJob.LockedOn = null;
                        jobCtrl.UpdateOne(resultJob, dbTransaction);
                    }
                }
            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobVerifuelServiceErrorMessage, serviceExcep);
                throw;
            }
            return jobMMTSO;
        }

        /// <summary>
        /// Update JobMMT from OMS
        /// </summary>
        /// <param name="JobMMT">Object. Send XML message in GeneralMessage2</param>
        /// <param name="paramInfo">Param.</param>
        public JobMMTSO UpdateJobFromOMS(JobMMTSO JobMMT, UpdateMMTJobParamSO paramInfo)
        {
            // Uses the same dictionary keys and isolation level as InsertJobFromOMS.
            return DatabaseTransactionDataController.Execute(new Dictionary<string, object> { { "JobMMTSO", JobMMT }, { "ParamInfo", paramInfo } },
                DoUpdateJobFromOMS, IsolationLevel.ReadUncommitted);
        }

        /// <summary>
        /// Applies an OMS update to an existing job within one transaction. JobMMT.JobID must name
        /// the stored job, since the child rows written here are keyed by it. The steps, in order:
        /// update the Job and MMT rows; rewrite object XML rows; replace clients, report controls
        /// and hazards when given; insert or update seals; update and add suite entries; cancel or
        /// add samples. Then it copies values into results, applies tests and results, and finally
        /// deletes job samples no longer listed.
        /// </summary>
        private JobMMTSO DoUpdateJobFromOMS(IDictionary<string, object> dataDictionary, DbTransaction dbTransaction)
        {
            var JobMMT = dataDictionary["JobMMTSO"] as JobMMTSO;
            var paramInfo = dataDictionary["ParamInfo"] as UpdateMMTJobParamSO;
            try
            {
                var jobSrv = new JobService();
                Job job = new Job();
                jobSrv.TranslateJobServiceObjectToBusinessEntity(JobMMT, ref job);
                JobDataController jobCtrl = new JobDataController();
                // The Job row is written from the shared fields of the incoming object, before the
                // MMT row. Both writes use the transaction.
                jobCtrl.UpdateOne(job, dbTransaction);

                JobMMT jobMMT = new JobMMT();
                TranslateJobMMTServiceObjectToBusinessEntity(JobMMT, ref jobMMT);
                new JobMMTDataController().UpdateOne(jobMMT, dbTransaction);
                // Removes this job's stored ObjectXML rows of type 17 before new ones are
                // inserted. The SQL text runs through GenericSearchILSQL in the same transaction.
                string sql = $"DELETE FROM ObjectXML WHERE ObjectXMLTypeID=17 AND BelongsTo IN ('Job.{JobMMT.JobID}')";
                WCFSearchParameter parameter = new WCFSearchParameter()
                {
                    SearchStrings = new string[] { "ObjectXMLID" },
                    SearchObjects = new object[] { string.Empty, string.Empty, sql }
                };
                CommonService cs = new CommonService();
                cs.GenericSearchILSQL(parameter, dbTransaction);
                // The new object XML rows take their BelongsTo from the translated objects as
                // given.
                if (paramInfo.HasNewObjectToXML && paramInfo.NewObjectToXMLs != null && paramInfo.NewObjectToXMLs.Count > 0)
                {
                    var objectXmlCtrl = new ObjectXMLService();
                    var objectXmls = paramInfo.NewObjectToXMLs.Select(x =>
                    {
                        var ox = new ObjectXML();
                        objectXmlCtrl.TranslateServiceObjectToBusinessEntity(x, ref ox);
                        return ox;
                    }).ToList();
                    new ObjectXMLDataController().InsertMany(objectXmls, dbTransaction);
                }

                if (JobMMT.JobClients != null)
                {
                    var jobClientService = new JobClientService();
                    var jobClients = JobMMT.JobClients.Select(x =>
                    {
                        JobClient jobClient = new JobClient();
                        jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                        jobClient.JobID = JobMMT.JobID;
                        return jobClient;
                    }).ToList();

                    var jobClientCtrl = new JobClientDataController();
                    // Clients are deleted and reinserted whenever the list is non-null, even if it
                    // is empty.
                    jobClientCtrl.DeleteByJobID(JobMMT.JobID, dbTransaction);
                    jobClientCtrl.InsertMany(jobClients, dbTransaction);

                    // Delete Old, Create New
                    var jobReportControls = new List<JobReportControl>();
                    var jobReportControlService = new JobReportControlService();
                    // Stored report controls are read before the new list is built, and deleted
                    // only if any exist. The new ones, flattened from all clients and stamped with
                    // JobMMT.JobID, are inserted afterwards, possibly as an empty list.
                    var oldReportControl = jobReportControlService.GetJobReportControlByJobID(JobMMT.JobID, dbTransaction);
                    foreach (var jobClient in JobMMT.JobClients)
                    {
                        if (jobClient.JobReportControls != null && jobClient.JobReportControls.Count > 0)
                        {
                            jobReportControls.AddRange(jobClient.JobReportControls.Select(x =>
                            {
                                JobReportControl jobRepoCtrol = new JobReportControl();
                                jobReportControlService.TranslateJobReportControlServiceObjectToBusinessEntity(x, ref jobRepoCtrol);
                                jobRepoCtrol.JobID = JobMMT.JobID;
                                return jobRepoCtrol;
                            }));
                        }
                    }
                    
                    if(oldReportControl.Count > 0)
                    {
                        jobReportControlService.DeleteManyJobReportControl(oldReportControl, dbTransaction);
                    }
                    new JobReportControlDataController().InsertMany(jobReportControls, dbTransaction);
                }

                if (JobMMT.HazardObjects != null)
                {
                    var hazardObjectService = new HazardObjectService();

                    var noteDataController = new NoteDataController();
                    var noteBelongsTo = $"Job.{JobMMT.JobID}";
                    // Replacement works as in UpdateJobMMTIncludedRelatedData: this job's hazard
                    // notes and hazard objects are deleted, then recreated with NoteIDs paired by
                    // index.
                    noteDataController.DeleteByBelongsToAndNoteType(noteBelongsTo, JobHazardMessageNoteType, dbTransaction);

                    var hazardObjectCtrl = new HazardObjectDataController();
                    hazardObjectCtrl.DeleteByBelongsToAndRecordID("Job", JobMMT.JobID.ToString(), dbTransaction);

                    var hazardMessages = JobMMT.HazardObjects.Select(x =>
                    {
                        var note = new Note
                        {
                            LocationID = JobMMT.LocationID,
                            BelongsTo = noteBelongsTo,
                            NoteTypeID = JobHazardMessageNoteType,
                            NoteText = x.NoteText
                        };
                        return note;
                    }).ToList();
                    var resultNotes = noteDataController.InsertMany(hazardMessages, dbTransaction);
                    var hazardObjects = new List<HazardObject>();
                    for (int i = 0; i < JobMMT.HazardObjects.Count; ++i)
                    {
                        HazardObject hazardObject = new HazardObject();
                        hazardObjectService.TranslateHazardObjectServiceObjectToBusinessEntity(JobMMT.HazardObjects[i], ref hazardObject);
                        hazardObject.NoteID = resultNotes[i].NoteID;
                        hazardObjects.Add(hazardObject);
                    }
                    hazardObjectCtrl.InsertMany(hazardObjects, dbTransaction);
                }

                if (JobMMT.JobVerifuelSeals != null)
                {
                    var jobVerifuelSealService = new JobVerifuelSealService();
                    // Seals are split by ID. Entries with JobVerifuelSealID below 1 are treated as
                    // new and inserted, and those above 0 are updated. Stored seals missing from
                    // the list are kept.
                    var jVfSeals = JobMMT.JobVerifuelSeals.Where(x => x.JobVerifuelSealID < 1).Select(x =>
                    {
                        var jobVerifuelSeal = new JobVerifuelSeal();
                        jobVerifuelSealService.TranslateJobVerifuelSealServiceObjectToBusinessEntity(x, ref jobVerifuelSeal);
                        return jobVerifuelSeal;
                    }).ToList();
                    if (jVfSeals.Count > 0)
                    {
                        new JobVerifuelSealDataController().InsertMany(jVfSeals, dbTransaction);
                    }

                    var jbVfSeals = JobMMT.JobVerifuelSeals.Where(x => x.JobVerifuelSealID > 0).Select(x =>
                    {
                        var jobVerifuelSeal = new JobVerifuelSeal();
                        jobVerifuelSealService.TranslateJobVerifuelSealServiceObjectToBusinessEntity(x, ref jobVerifuelSeal);
                        return jobVerifuelSeal;
                    }).ToList();
                    if (jbVfSeals.Count > 0)
                    {
                        new JobVerifuelSealDataController().UpdateMany(jbVfSeals, dbTransaction);
                    }
                }
                // Existing suite entries sent in paramInfo are processed first. New entries in
                // JobMMT.SuiteInclusionExclusions are then inserted and expanded into element
                // rows, as on insert.
                if (paramInfo.UpdatingSuiteInclusionExclusions != null && paramInfo.UpdatingSuiteInclusionExclusions.Count > 0)
                {
                    new SuiteInclusionExclusionService().ProcessManySuiteInclusionExclusionXML(paramInfo.UpdatingSuiteInclusionExclusions, dbTransaction);
                }
                var resultSIEs = new List<SuiteInclusionExclusion>();
                if (JobMMT.SuiteInclusionExclusions?.Count > 0)
                {
                    var inclusionExclusionService = new SuiteInclusionExclusionService();

                    var suiteInclusionExclusions = JobMMT.SuiteInclusionExclusions.Select(x =>
                    {
                        SuiteInclusionExclusion item = new SuiteInclusionExclusion();
                        inclusionExclusionService.TranslateSuiteInclusionExclusionServiceObjectToBusinessEntity(x, ref item);
                        item.JobID = JobMMT.JobID;
                        return item;
                    }).ToList();

                    resultSIEs = new SuiteInclusionExclusionDataController().InsertMany(suiteInclusionExclusions, dbTransaction);
                }

                if (JobMMT.SuiteInclusionExclusions?.Count > 0)
                {
                    // Expansion works as on insert: the distinct positive SuiteIDs of the entries
                    // just inserted select scheme elements, and each element takes the
                    // ReportingUnitID of the first entry whose SuiteID equals its SchemeID.
                    // Entries updated through paramInfo produce no element rows here, and audit
                    // comes from JobMMT's creation fields.
                    var schemeIDs = string.Join(",", resultSIEs.Where(x => x.SuiteID > 0).Select(x => x.SuiteID).Distinct());
                    var schemeElms = new SchemeElementDataController();
                    var schemeElements = schemeElms.GetManySchemeElementsBySchemeIDs(schemeIDs, dbTransaction);
                    var suiteElements = new List<SuiteInclusionExclusionElement>();
                    foreach (var schemeElement in schemeElements)
                    {
                        var unitId = resultSIEs.FirstOrDefault(x => x.SuiteID == schemeElement.SchemeID)?.ReportingUnitID;
                        var jobElement = new SuiteInclusionExclusionElement
                        {
                            JobID = JobMMT.JobID,
                            SchemeID = schemeElement.SchemeID,
                            ElementSymbol = schemeElement.ElementSymbol,
                            UnitID = unitId,
                            CreatedBy = JobMMT.CreatedBy,
                            CreatedOn = JobMMT.CreatedOn,
                            SpecType = string.Empty
                        };
                        suiteElements.Add(jobElement);
                    }
                    new SuiteInclusionExclusionElementDataController().InsertMany(suiteElements, dbTransaction);
                }

                // updating samples are only to update Cancellation
                var lastUpdatedOn = JobMMT.LastUpdatedOn ?? DateTime.Now;
                // A cancel procedure runs once for each listed sample that already has an ID.
                // notInSchemeIds lists its distinct non-null assigned scheme IDs: {4, null, 4, 9}
                // gives "4,9", and no IDs gives "". When LastUpdatedOn is null, the update time
                // falls back to DateTime.Now, in local time.
                if (JobMMT.Samples != null)
                foreach (var updSam in JobMMT.Samples.Where(x => x.SampleID > 0))
                {
                    var associateSchemeIDs = updSam.AssignedSchemeIDs ?? new List<int?>();
                    var notInSchemeIds = string.Join(",", associateSchemeIDs.Where(x => x != null).Select(x => x.Value).Distinct());
                    // The time is formatted with the current culture as hour on a 12-hour clock,
                    // minutes, seconds and AM/PM designator, then day, abbreviated month and
                    // four-digit year. Single quotes in LastUpdatedBy are doubled so the value
                    // stays inside its SQL quotes, so ab'c becomes ab''c. A null name gives an
                    // empty quoted value.
                    var cancelSql = String.Format(@"exec dbo.CancelOMSSamples @sampleID={0}, @notForSchemeIDs='{1}', @lastUpdatedOn='{2:h:mm:ss tt dd-MMM-yyyy}', @lastUpdatedBy='{3}'",
                        updSam.SampleID, notInSchemeIds, lastUpdatedOn, JobMMT.LastUpdatedBy?.Replace("'", "''"));
                    WCFSearchParameter cancelParameter = new WCFSearchParameter()
                    {
                        SearchStrings = new string[] { },
                        SearchObjects = new object[] { string.Empty, string.Empty, cancelSql }
                    };
                    CommonService cancelService = new CommonService();
                    cancelService.GenericSearchILSQL(cancelParameter, dbTransaction);
                }

                // Collects the IDs returned for the samples written in this call. That list
                // decides which samples the final delete keeps. It stays empty when JobMMT.Samples
                // is null or empty.
                var jobSampleIDs = new List<long>();
                if (JobMMT.Samples?.Count > 0)
                {
                    var sampleSrv = new SampleMMTService();
                    // The whole Samples list is passed, both samples that already have an ID and
                    // new ones.
                    var resultSamples = sampleSrv.InsertJobSamplesAndCreateResults(JobMMT.Samples, true, -1, JobMMT.LocationID,
                        paramInfo.CreatedTestStatusID, null, paramInfo.ExtraTrialSampleVariantIDs, paramInfo.OMSElementTestFlag, paramInfo.ProcessedBy, paramInfo.ProcessedOn, dbTransaction);
                    jobSampleIDs.AddRange(resultSamples.Select(x => x.SampleID));
                }

                // jobMMT is the entity translated from the incoming object, so its activation
                // fields decide whether the received status is applied.
                UpdateSampleReceived(jobMMT, paramInfo.SampleReceivedStatusID, dbTransaction);

                if (jobMMT.IsActivated == true)
                {
                    // Unlike on insert, the preparation row is created only if the job has none
                    // yet. Its audit comes from LastUpdatedBy and LastUpdatedOn.
                    if (JobMMT.Samples?.Count > 0 &&
                        new JobSamplePreparationDataController().GetJobSamplePreparationByJobID(JobMMT.JobID, dbTransaction).Count < 1)
                    {
                        var jobSamplePrep = new JobSamplePreparation
                        {
                            JobID = JobMMT.JobID,
                            SampleID = JobMMT.Samples.First().SampleID,
                            LocationID = JobMMT.LocationID,
                            DryingStatusID = paramInfo.DefaultDryingStatusID,
                            PulverizerStatusID = paramInfo.DefaultPulverizingStatusID,
                            CreatedBy = JobMMT.LastUpdatedBy,
                            CreatedOn = JobMMT.LastUpdatedOn
                        };
                        new JobSamplePreparationDataController().InsertOne(jobSamplePrep, dbTransaction);
                    }
                }

                if (JobMMT.Notes != null && JobMMT.Notes.Count > 0)
                {
                    var noteSrv = new NoteService();
                    var notes = JobMMT.Notes.Select(x =>
                    {
                        Note note = new Note();
                        noteSrv.TranslateServiceObjectToBusinessEntity(x, ref note);
                        note.BelongsTo = $"Job.{JobMMT.JobID}";
                        // A note with a LocationID below 1 takes the job's location.
                        if (note.LocationID < 1)
                        {
                            note.LocationID = JobMMT.LocationID;
                        }
                        return note;
                    }).ToList();
                    new NoteDataController().InsertMany(notes, dbTransaction);
                }

                // Need to create Result First. Portion Sample Value in Sample only use to copy to Result
                CopyPortionSampleValueToResult(JobMMT.JobID, dbTransaction);

                // copy to other result in same job
                if (paramInfo.ExtraTrialSampleVariantIDs != null && paramInfo.ExtraTrialSampleVariantIDs.Count > 0)
                {
                    CopySimilarSamplePacketToResult(JobMMT.JobID, dbTransaction);
                }

                // Appending tests & results - Assuming updated job is possible only first time
                if (paramInfo.UpdatingTests != null && paramInfo.UpdatingTests.Count > 0)
                {
                    // Tests and results from paramInfo are applied after the result copy
                    // procedures, tests first.
                    new TestService().ProcessManyTestXML(paramInfo.UpdatingTests, dbTransaction);
                }
                if (paramInfo.UpdatingResults != null && paramInfo.UpdatingResults.Count > 0)
                {
                    new ResultService().UpdateManyXML(paramInfo.UpdatingResults, string.Empty, -1, string.Empty, -1, -1, dbTransaction);
                }
                // Runs last, after every insert, so samples added in this call are among the IDs
                // kept.
                DeleteMissingSamplesForMMT(JobMMT.JobID, jobSampleIDs, dbTransaction);

            }
            catch (Exception serviceExcep)
            {
                BVLogger.LogException(JobVerifuelServiceErrorMessage, serviceExcep);
                throw;
            }
            return JobMMT;
        }

        private void DeleteMissingSamplesForMMT(long jobID, IList<long> currentJobSampleIDs, DbTransaction dbTransaction = null)
        {
            // if there are no existing sampleIDs then Sample will be deleted for that job.
            var sampleIDList = string.Join(",", currentJobSampleIDs);
            // IDs are joined with commas, so {101, 102} gives @exceptSampleIds='101,102' and no
            // IDs gives ''. jobID is written as a plain number.
            var sql = string.Format("exec dbo.DeleteMissingSamplesForMMT @jobID={0}, @exceptSampleIds='{1}'", jobID, sampleIDList);
            var parameter = new WCFSearchParameter()
            {
                SearchStrings = new string[] { },
                SearchObjects = new object[] { string.Empty, string.Empty, sql }
            };
            CommonService cs = new CommonService();
            // The procedure runs in the caller's transaction when one is given.
            cs.GenericSearchILSQL(parameter, dbTransaction);
        }

        /// <summary>
        /// Copy Portion Information in Sample to Result
        /// </summary>
        private void CopyPortionSampleValueToResult(long jobId, DbTransaction dbTransaction = null)
        {
            // Runs the copy procedure for one job. The SearchStrings entry "ResultID" is passed
            // along with the SQL text, and the returned data is not used.
            var sql = String.Format("EXEC MMT_CopyPortionSampleValueToResult @jobID = {0}", jobId);

            CommonService cs = new CommonService();
            var parameter = new WCFSearchParameter()
            {
                SearchStrings = new string[] { "ResultID" },
                SearchObjects = new object[] { string.Empty, string.Empty, sql }
            };
            cs.GenericSearchILSQL(parameter, dbTransaction);
        }

        /// <summary>
        /// Update Sample Received if job is activated already when job MMT job updated.
        /// </summary>
        private void UpdateSampleReceived(JobMMT job, int sampleReceivedStatusID, DbTransaction dbTransaction = null)
        {
            // Only an activated job with a recorded activation time changes the sample received
            // status. If IsActivated is null or false, or IsActivatedOn is missing, the method
            // returns without a database call.
            if (job.IsActivated != true || !job.IsActivatedOn.HasValue)
                return;
            // Passes the activation time and the activating user as received-on and received-by.
            // It uses the same date format and quote doubling as the sample cancel call.
            var sql = String.Format("exec dbo.UpdateSampleReceivedByActivatedJob @jobID={0}, @sampleReceivedStatusID={1}, @receivedOn='{2:h:mm:ss tt dd-MMM-yyyy}', @receivedBy='{3}'",
                job.JobID, sampleReceivedStatusID, job.IsActivatedOn.Value, job.IsAvtivatedBy?.Replace("'", "''"));

            CommonService cs = new CommonService();
            WCFSearchParameter parameter = new WCFSearchParameter()
            {
                SearchStrings = new string[] { },
                SearchObjects = new object[] { string.Empty, string.Empty, sql }
            };
            cs.GenericSearchILSQL(parameter, dbTransaction);
        }

        /// <summary>
        /// Copy Sample packet to similar result in the job
        /// </summary>
        private void CopySimilarSamplePacketToResult(long jobID, DbTransaction dbTransaction = null)
        {
            // Same pattern as CopyPortionSampleValueToResult, but with an empty SearchStrings
            // array.
            var sql = String.Format("EXEC MMT_CopySimilarSamplePacketToResult @jobID = {0}", jobID);

            CommonService cs = new CommonService();
            var parameter = new WCFSearchParameter()
            {
                SearchStrings = new string[] { },
                SearchObjects = new object[] { string.Empty, string.Empty, sql }
            };
            cs.GenericSearchILSQL(parameter, dbTransaction);
        }

        private void DeleteJobData(long jobID)
        {
            // Builds the call to the delete procedure for one job.
            var sql = String.Format("exec dbo.DeleteJobMMTData @jobID={0}", jobID);
            CommonService cs = new CommonService();
            WCFSearchParameter parameter = new WCFSearchParameter()
            {
                SearchStrings = new string[] { },
                SearchObjects = new object[] { string.Empty, string.Empty, sql }
            };
            // Runs the procedure with no DbTransaction argument.
            cs.GenericSearchILSQL(parameter);
        }
        #endregion
        #region Translators
        /// <summary>
        /// Copies the MMT-specific fields from the entity onto the service object; JobService fills
        /// the shared job fields. Returns without copying if either side is null, so the service
        /// object stays as it was. A field added to JobMMT must be added here, in the reverse
        /// translator and in TranslateJobMMTSO1TOSO2, or it will not be carried through reads and
        /// writes.
        /// </summary>
        private void TranslateJobMMTBusinessEntityToServiceObject(JobMMT _objBE, ref JobMMTSO _objSO)
        {
            if (_objBE is null || _objSO is null)
                return;

            _objSO.RCount = _objBE.RCount;
            _objSO.JobID = _objBE.JobID;
            _objSO.BoxNo = _objBE.BoxNo;
            _objSO.Team = _objBE.Team;
            _objSO.JobCoordinator = _objBE.JobCoordinator;
            _objSO.LotNo = _objBE.LotNo;
            _objSO.GradeOrdered = _objBE.GradeOrdered;
            _objSO.IsMadeUpComposite = _objBE.IsMadeUpComposite;
            _objSO.IsNoMsds = _objBE.IsNoMsds;
            _objSO.Presentation = _objBE.Presentation;
            _objSO.IsActivated = _objBE.IsActivated;
            _objSO.IsActivatedOn = _objBE.IsActivatedOn;
            _objSO.IsAvtivatedBy = _objBE.IsAvtivatedBy;
            _objSO.EntryBy = _objBE.EntryBy;
            _objSO.EntryDate = _objBE.EntryDate;
            _objSO.ExternalSourceSystem = _objBE.ExternalSourceSystem;
            _objSO.ExternalDestinationSystem = _objBE.ExternalDestinationSystem;
            _objSO.HoldReason = _objBE.HoldReason;
            _objSO.WeightRef = _objBE.WeightRef;
            _objSO.FirstClientSampleNo = _objBE.FirstClientSampleNo;
            _objSO.LastClientSampleNo = _objBE.LastClientSampleNo;
            _objSO.JobMessageCount = _objBE.JobMessageCount;
            _objSO.NumberOfSamples = _objBE.NumberOfSamples;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.ActionRequired = _objBE.ActionRequired;
        }
        /// <summary>
        /// Reverses the translator above over the same field set, so an update after a read sends
        /// each MMT field back unchanged.
        /// </summary>
        private void TranslateJobMMTServiceObjectToBusinessEntity(JobMMTSO _objSO, ref JobMMT _objBE)
        {
            if (_objBE is null || _objSO is null)
                return;

            _objBE.RCount = _objSO.RCount;
            _objBE.JobID = _objSO.JobID;
            _objBE.BoxNo = _objSO.BoxNo;
            _objBE.Team = _objSO.Team;
            _objBE.JobCoordinator = _objSO.JobCoordinator;
            _objBE.LotNo = _objSO.LotNo;
            _objBE.GradeOrdered = _objSO.GradeOrdered;
            _objBE.IsMadeUpComposite = _objSO.IsMadeUpComposite;
            _objBE.IsNoMsds = _objSO.IsNoMsds;
            _objBE.Presentation = _objSO.Presentation;
            _objBE.IsActivated = _objSO.IsActivated;
            _objBE.IsActivatedOn = _objSO.IsActivatedOn;
            _objBE.IsAvtivatedBy = _objSO.IsAvtivatedBy;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.ActionRequired = _objSO.ActionRequired;
            _objBE.EntryBy = _objSO.EntryBy;
            _objBE.EntryDate = _objSO.EntryDate;
            _objBE.ExternalSourceSystem = _objSO.ExternalSourceSystem;
            _objBE.ExternalDestinationSystem = _objSO.ExternalDestinationSystem;
            _objBE.HoldReason = _objSO.HoldReason;
            _objBE.WeightRef = _objSO.WeightRef;
            _objBE.FirstClientSampleNo = _objSO.FirstClientSampleNo;
            _objBE.LastClientSampleNo = _objSO.LastClientSampleNo;
            _objBE.JobMessageCount = _objSO.JobMessageCount;
            _objBE.NumberOfSamples = _objSO.NumberOfSamples;
        }
        /// <summary>
        /// Copies the same MMT field set from _objBE onto _objSO, both of them service objects.
        /// Nothing is copied when either is null.
        /// </summary>
        public void TranslateJobMMTSO1TOSO2(JobMMTSO _objBE, ref JobMMTSO _objSO)
        {
            if (_objBE is null || _objSO is null)
                return;

            _objSO.RCount = _objBE.RCount;
            _objSO.JobID = _objBE.JobID;
            _objSO.BoxNo = _objBE.BoxNo;
            _objSO.Team = _objBE.Team;
            _objSO.JobCoordinator = _objBE.JobCoordinator;
            _objSO.LotNo = _objBE.LotNo;
            _objSO.GradeOrdered = _objBE.GradeOrdered;
            _objSO.IsMadeUpComposite = _objBE.IsMadeUpComposite;
            _objSO.IsNoMsds = _objBE.IsNoMsds;
            _objSO.Presentation = _objBE.Presentation;
            _objSO.IsActivated = _objBE.IsActivated;
            _objSO.IsActivatedOn = _objBE.IsActivatedOn;
            _objSO.IsAvtivatedBy = _objBE.IsAvtivatedBy;
            _objSO.EntryBy = _objBE.EntryBy;
            _objSO.EntryDate = _objBE.EntryDate;
            _objSO.ExternalSourceSystem = _objBE.ExternalSourceSystem;
            _objSO.ExternalDestinationSystem = _objBE.ExternalDestinationSystem;
            _objSO.HoldReason = _objBE.HoldReason;
            _objSO.WeightRef = _objBE.WeightRef;
            _objSO.FirstClientSampleNo = _objBE.FirstClientSampleNo;
            _objSO.LastClientSampleNo = _objBE.LastClientSampleNo;
            _objSO.JobMessageCount = _objBE.JobMessageCount;
            _objSO.NumberOfSamples = _objBE.NumberOfSamples;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.ActionRequired = _objBE.ActionRequired;
        }
        #endregion
    }
}
