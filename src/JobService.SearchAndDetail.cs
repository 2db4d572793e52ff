/*
 * Reads jobs for callers and turns data-layer Job entities into JobSO service objects, either as
 * search results, as a single job with work-type-specific detail, or as filtered lists. Every
 * public method creates its own data controller and helper services for the call, fills each JobSO
 * through TranslateJobBusinessEntityToServiceObject, and on any exception logs it and rethrows it.
 * JobSearch turns the requested extended item names into key columns, runs JobSearchFunction, and
 * then merges sample-preparation or production-list data into the matching jobs by JobID. The two
 * detail methods share one switch on WorkTypeID that sends each job to a type-specific service,
 * and unmatched types get their clients and instruction notes attached instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.Utilities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobService
    {
        /// <summary>
        /// to search jobs according to criteria
        /// </summary>
        /// <param name="parameter">search parameter</param>
        /// <returns>list of job</returns>
        public List<JobSO> JobSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                // Turns the caller's extended item names into the key columns JobSearchFunction
                // should collect. "Client" needs ClientID, while both "JobSamplePreparation" and
                // "JobStatistic" need JobID, so the Contains checks add JobID only once. For
                // example, ["JobStatistic", "JobSamplePreparation"] gives ["JobID"]. Names that
                // match none of the three are ignored.
                List<string> extendedSearchItems = new List<string>();
                foreach (var extendedItem in extendedItems)
                {
                    if (extendedItem == "Client")
                    {
                        extendedSearchItems.Add("ClientID");
                    }
                    else if (extendedItem == "JobSamplePreparation")
                    {
                        if (!extendedSearchItems.Contains("JobID"))
                        {
                            extendedSearchItems.Add("JobID");
                        }
                    }
                    else if (extendedItem == "JobStatistic")
                    {
                        if (!extendedSearchItems.Contains("JobID"))
                        {
                            extendedSearchItems.Add("JobID");
                        }
                    }
                }
                Dictionary<string, List<string>> extendedSearchResults;
                // The out dictionary is indexed below by the "JobID" key alone, so whenever a
                // JobID-based item was requested, this call must return that key. A null value
                // under it means the related data is simply skipped.
                List<JobSO> jobSOs = JobSearchFunction(parameter, extendedSearchItems, out extendedSearchResults);

                if (extendedSearchItems != null)
                {
                    // This loops over the caller's original names, not the mapped columns, so only
                    // the two JobID-based items have a merge step. "Client" contributes only the
                    // ClientID column to the search.
                    foreach (var extendedItem in extendedItems)
                    {
                        if (extendedItem=="JobSamplePreparation")
                        {
                            List<JobSamplePreparationSO> jobSamplePreparationSOs = null;
                            if (extendedSearchResults["JobID"] != null)
                            {
                                // Loads the preparation records for all matched job IDs in one
                                // call rather than one call per job.
                                jobSamplePreparationSOs = new JobSamplePreparationService().GetManyJobSamplePreparationByJobID(extendedSearchResults["JobID"]);
                            }
                            if (jobSamplePreparationSOs != null)
                            {
                                int jobIndex = -1;
                                foreach (var jobSamplePreparationSO in jobSamplePreparationSOs)
                                {
                                    // FindIndex does a linear scan of the results for each record,
                                    // and records whose JobID is not among the returned jobs give
                                    // -1 and are dropped. If one job has two preparation records,
                                    // the one later in the list wins, because each assignment
                                    // overwrites the last.
                                    jobIndex = jobSOs.FindIndex(p => p.JobID == jobSamplePreparationSO.JobID);
                                    if (jobIndex >= 0)
                                    {
                                        jobSOs[jobIndex].JobSamplePreparationSO = jobSamplePreparationSO;
                                    }
                                }
                            }
                        }
                        else if (extendedItem=="JobStatistic")
                        {
                            List<ProductionListSO> productionListSOs = null;
                            if (extendedSearchResults["JobID"] != null)
                            {
                                // Production-list rows supply the statistics fields and are
                                // fetched in bulk for the same set of job IDs.
                                productionListSOs = new ProductionListService().GetProductionListByJobIDs(extendedSearchResults["JobID"]);
                            }
                            if (productionListSOs != null)
                            {
                                var jobIndex = -1;
                                foreach (var productionListSO in productionListSOs)
                                {
                                    jobIndex = jobSOs.FindIndex(p => p.JobID == productionListSO.JobID);
                                    if (jobIndex >= 0)
                                    {
                                        // A missing ClientSampleCount becomes 0 rather than
                                        // leaving TotalSamples unset. For example, null gives
                                        // TotalSamples = 0. The other three fields are copied as
                                        // they are, so the last matching row for a job sets them.
                                        jobSOs[jobIndex].TotalSamples = Convert.ToInt32(productionListSO.ClientSampleCount ?? 0);
                                        jobSOs[jobIndex].FirstClientSampleNo = productionListSO.FirstClientSampleNo;
                                        jobSOs[jobIndex].JobPercentDone = productionListSO.JobPercentDone;
                                        jobSOs[jobIndex].IsReportMark = productionListSO.IsReportMark;
                                    }
                                }
                            }
                        }
                    }
                }
                return jobSOs;
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace intact after
                // logging, so callers still see the failure.
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns only the job IDs that the data controller matches for the parameter, with no
        /// translation into JobSO and no extended data.
        /// </summary>
        public List<long> JobSearchExitingJobIDs(WCFSearchParameter parameter)
        {
            try
            {
                JobDataController controller = new JobDataController();
                return controller.GetListExistingJobIDs(parameter);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// to get the job and lock job at the same time
        /// </summary>
        /// <param name="jobID">jobID</param>
        /// <param name="tobeLocked">true if the job is to be locked</param>
        /// <param name="LockedBy">the person that lock the job</param>
        /// <param name="lockedOn">the time lock the job</param>
        /// <param name="auditDescription">audit description</param>
        /// <param name="auditDetailDescription">audit detail description</param>
        /// <param name="currentLocationID">current location ID</param>
        /// <param name="auditTypeID">audit type ID</param>
        /// <returns>JobSO</returns>
        public JobSO GetAndLockJobWithDetail(long jobID, bool tobeLocked, string LockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID, IEnumerable<string> extendedItems)
        {
            // Created before the try block so that the translation below can fill it through the
            // ref parameter; because the catch rethrows, it is returned only on success.
            JobSO returnVal = new JobSO();
            try
            {
                // Locking, auditing and reading happen in a single data-controller call here.
                // LockAndGetJobWithDetail instead splits them into a lock call followed by a
                // separate read.
                Job job = new JobDataController().GetAndLockJobWithDetail(jobID, tobeLocked,
                    LockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID);
                TranslateJobBusinessEntityToServiceObject(job, ref returnVal);

                if (extendedItems != null && extendedItems.Any())
                {
                    foreach (var extendedItem in extendedItems)
                    {
                        // ToUpper makes the match case-insensitive, so "client" and "Client" both
                        // work. The ClientID > 0 check skips the lookup for a job with no client
                        // set. A repeated "Client" entry repeats the lookup.
                        if (extendedItem.ToUpper() == "CLIENT" && returnVal.ClientID > 0)
                        {
                            returnVal.ClientSO = new ClientService().GetClientByID(returnVal.ClientID);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnVal;
        }

        /// <summary>
        /// to get the job and lock job at the same time
        /// </summary>
        /// <param name="jobID">jobID</param>
        /// <param name="tobeLocked">true if the job is to be locked</param>
        /// <param name="LockedBy">the person that lock the job</param>
        /// <param name="lockedOn">the time lock the job</param>
        /// <param name="auditDescription">audit description</param>
        /// <param name="auditDetailDescription">audit detail description</param>
        /// <param name="currentLocationID">current location ID</param>
        /// <param name="auditTypeID">audit type ID</param>
        /// <returns>JobWrapperSO</returns>
        public JobWrapperSO LockAndGetJobWithDetail(long jobID, bool tobeLocked, string LockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription, int currentLocationID, int auditTypeID, IEnumerable<string> extendedItems)
        {
            try
            {
                JobDataController controller = new JobDataController();
                // With tobeLocked false no lock or audit entry is written, and the method acts as
                // a plain read that ignores the lock and audit arguments.
                if (tobeLocked)
                {
                    controller.LockJobWithAudit(jobID, LockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID);
                }

                // The read comes after the lock call, so the job is loaded once locking has
                // finished.
                Job lockedJob = controller.GetOne(jobID);
                JobSO lockedJobSO = new JobSO();
                TranslateJobBusinessEntityToServiceObject(lockedJob, ref lockedJobSO);

                JobWrapperSO wrapperSO = new JobWrapperSO()
                {
                    JobSO = lockedJobSO
                };
                // A null WorkTypeID becomes 0, which no case lists, so it falls to the default
                // branch. Types 1–5, 6, 7–9, 10, 11–20 and 21 each fill exactly one type-specific
                // property of the wrapper. Every other value, 26 among them, reaches the default
                // branch.
                switch (lockedJob.WorkTypeID ?? 0)
                {
                    case 7:
                    case 8:
                    case 9:
                        // The Verifuel service is called with the job ID rather than the loaded
                        // entity and takes no fetch flag, so it loads its own copy of the job
                        // detail.
                        wrapperSO.JobVerifuelSO = new JobVerifuelService().GetJobVerifuelByJobIDWithDetail(jobID);
                        break;
                    case 21:
                        // This locking path always passes true, so related data is always fetched.
                        // GetJobWithDetail forwards the caller's flag instead.
                        wrapperSO.JobMineralsSO = new JobMineralsService().GetJobMineralsByJob(lockedJob, true);
                        break;
                    case 6:
                        wrapperSO.JobOPSO = new JobOPService().GetJobOPByJob(lockedJob, true);
                        break;
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                        wrapperSO.JobFoodSO = new JobFoodService().GetJobFoodByJob(lockedJob, true);
                        break;
                    case 10:
                        wrapperSO.JobMMTSO = new JobMMTService().GetJobMMTByJob(lockedJob, true);
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        wrapperSO.JobCoalSO = new JobCoalService().GetJobCoalByJob(lockedJob, true);
                        break;
                    case 27:
                    default:
                        // Chooses which object receives the clients and notes. For WorkTypeID 26
                        // it is the JobVerifuelSO, which must therefore be usable as a JobSO,
                        // while the base JobSO in the wrapper gets none. For any other unmatched
                        // type, such as 0, they go on the base JobSO.
                        var targetJobSO = lockedJobSO;
                        if ((lockedJob.WorkTypeID ?? 0) == 26)
                        {
                            wrapperSO.JobVerifuelSO = new JobVerifuelService().GetJobVerifuelByJobIDWithDetail(jobID);
                            targetJobSO = wrapperSO.JobVerifuelSO;
                        }

                        List<JobClient> lockedJobClients = new JobClientDataController().GetManyByJobID(lockedJob.JobID);
                        JobClientService clientTranslator = new JobClientService();
                        // Assigns a fresh list, so the target ends up holding only the clients
                        // loaded here, one JobClientSO per JobClient row.
                        targetJobSO.JobClients = new List<JobClientSO>();
                        foreach (var lockedJobClient in lockedJobClients)
                        {
                            JobClientSO lockedJobClientSO = new JobClientSO();
                            clientTranslator.TranslateJobClientBusinessEntityToServiceObject(lockedJobClient, ref lockedJobClientSO);
                            targetJobSO.JobClients.Add(lockedJobClientSO);
                        }

                        targetJobSO.InstructionNotes = new List<NoteSO>();
                        // Notes are looked up by a belongs-to key built from the job ID. For
                        // example, job 42 gives "Job.42".
                        List<Note> instructionNotes = new NoteDataController().SearchByBelongsToAndNoteType(string.Format("Job.{0}", jobID));
                        NoteService noteTranslator = new NoteService();
                        foreach (var instructionNote in instructionNotes)
                        {
                            NoteSO instructionNoteSO = new NoteSO();
                            noteTranslator.TranslateBusinessEntityToServiceObject(instructionNote, ref instructionNoteSO);
                            targetJobSO.InstructionNotes.Add(instructionNoteSO);
                        }
                        break;
                }

                return wrapperSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// to return the job summary with extended Item
        /// </summary>
        /// <param name="jobID">jobID</param>
        /// <returns>JobWrapperSO</returns>
        public JobWrapperSO GetJobWithDetail(long jobID, bool willfetchRelatedData)
        {
            try
            {
                // Reads the job without locking it or writing an audit entry.
                Job job = new JobDataController().GetOne(jobID);
                JobSO jobSO = new JobSO();
                TranslateJobBusinessEntityToServiceObject(job, ref jobSO);

                JobWrapperSO jobWrapperSO = new JobWrapperSO()
                {
                    JobSO = jobSO
                };
                // Routes by work type in the same way as LockAndGetJobWithDetail, but forwards
                // willfetchRelatedData to the type services. The Verifuel calls for types 7–9 and
                // 26 take no flag and so ignore it.
                switch (job.WorkTypeID ?? 0)
                {
                    case 7:
                    case 8:
                    case 9:
                        jobWrapperSO.JobVerifuelSO = new JobVerifuelService().GetJobVerifuelByJobIDWithDetail(jobID);
                        break;
                    case 21:
                        jobWrapperSO.JobMineralsSO = new JobMineralsService().GetJobMineralsByJob(job, willfetchRelatedData);
                        break;
                    case 6:
                        jobWrapperSO.JobOPSO = new JobOPService().GetJobOPByJob(job, willfetchRelatedData);
                        break;
                    case 11:
                    case 12:
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                        jobWrapperSO.JobFoodSO = new JobFoodService().GetJobFoodByJob(job, willfetchRelatedData);
                        break;
                    case 10:
                        jobWrapperSO.JobMMTSO = new JobMMTService().GetJobMMTByJob(job, willfetchRelatedData);
                        break;
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        jobWrapperSO.JobCoalSO = new JobCoalService().GetJobCoalByJob(job, willfetchRelatedData);
                        break;
                    case 27:
                    default:
                        // For WorkTypeID 26 the clients and notes are attached to the
                        // JobVerifuelSO; otherwise they go on the base JobSO.
                        var currentJobSO = jobSO;
                        if ((job.WorkTypeID ?? 0) == 26)
                        {
                            jobWrapperSO.JobVerifuelSO = new JobVerifuelService().GetJobVerifuelByJobIDWithDetail(jobID);
                            currentJobSO = jobWrapperSO.JobVerifuelSO;
                        }
                        // When this is false, JobClients and InstructionNotes are left as the
                        // translation produced them, and neither the client nor the note data
                        // controller is queried.
                        if (willfetchRelatedData)
                        {
                            List<JobClient> jobClients = new JobClientDataController().GetManyByJobID(job.JobID);
                            JobClientService jobClientService = new JobClientService();
                            currentJobSO.JobClients = new List<JobClientSO>();
                            foreach (var jobClient in jobClients)
                            {
                                JobClientSO jobClientSO = new JobClientSO();
                                jobClientService.TranslateJobClientBusinessEntityToServiceObject(jobClient, ref jobClientSO);
                                currentJobSO.JobClients.Add(jobClientSO);
                            }

                            // The notes list is replaced, not appended to, and is filled from
                            // notes keyed as "Job.{jobID}".
                            currentJobSO.InstructionNotes = new List<NoteSO>();
                            List<Note>
                                notes =
                                    new NoteDataController().SearchByBelongsToAndNoteType(string.Format("Job.{0}",
                                        jobID));
                            NoteService noteService = new NoteService();
                            foreach (var note in notes)
                            {
                                NoteSO noteSO = new NoteSO();
                                noteService.TranslateBusinessEntityToServiceObject(note, ref noteSO);
                                currentJobSO.InstructionNotes.Add(noteSO);
                            }
                        }
                        break;
                }

                return jobWrapperSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// to get a colletion of job of job by statusID
        /// </summary>
        /// <param name="statusID"></param>
        /// <returns>list of job</returns>
        public List<JobSO> GetJobSummaryByStatus(int statusID, int? clientID, string priority, int? locationID)
        {
            // Builds one JobSO per summary row returned for the status and the optional client,
            // priority and location filters, with an empty list when nothing matches.
            List<JobSO> jobSO = new List<JobSO>();
            try
            {
                foreach (var item in new JobDataController().GetJobSummaryByStatus(statusID, clientID, priority, locationID))
                {
                    JobSO job = new JobSO();
                    TranslateJobBusinessEntityToServiceObject(item, ref job);
                    if (job != null)
                    {
                        // Each job triggers its own client lookup, so n jobs make n ClientService
                        // calls. Unlike GetAndLockJobWithDetail, ClientID is not checked for being
                        // above zero first.
                        job.ClientSO = new ClientService().GetClientByID(job.ClientID);
                    }
                    jobSO.Add(job);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobSO;
        }

        /// <summary>
        /// to get the list of jobs to be marked as finished
        /// </summary>
        /// <param name="locationID">Current location id</param>
        /// <param name="statusID">Job Status id to be filtered</param>
        /// <returns>List of Jobs to be marked as finished</returns>
        public List<JobSO> GetManyJobToMarkStautsAsFinished(int locationID, int statusID)
        {
            // Only lists the jobs at the given location that have the given status; it does not
            // change any job's status itself.
            List<JobSO> jobSO = new List<JobSO>();
            try
            {
                // Each returned entity is translated without client or extended data.
                foreach (var item in new JobDataController().GetManyJobByLocationIDAndStatusID(locationID, statusID))
                {
                    JobSO job = new JobSO();
                    TranslateJobBusinessEntityToServiceObject(item, ref job);
                    jobSO.Add(job);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobSO;
        }

        /// <summary>
        /// Returns translated jobs for the given name; how names are matched is left to the data
        /// controller, and the list is empty when nothing matches.
        /// </summary>
        public List<JobSO> GetManyJobByJobName(string jobName)
        {
            List<JobSO> jobSO = new List<JobSO>();
            try
            {
                JobDataController controller = new JobDataController();
                foreach (var item in controller.GetManyJobByJobName(jobName))
                {
                    JobSO job = new JobSO();
                    TranslateJobBusinessEntityToServiceObject(item, ref job);
                    jobSO.Add(job);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobSO;
        }
    }
}
