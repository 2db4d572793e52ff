/*
 * Moves coal jobs between service objects and data-layer entities. Each public method builds its
 * own data controllers and translates through JobService, so the class keeps no state between
 * calls. Reads fetch the Job row by ID and can attach its client links. Inserts write the job
 * first, then an "Owner" location and client links keyed to the new JobID, while updates either
 * touch only the job row or also replace its client links. The search methods run a data-layer
 * search, attach client records in one batch, and can enrich results with sample-preparation and
 * production statistics.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// This class consists of Get, Insert, Update and Delete methods for JobCoalService
    /// </summary>
    public class JobCoalService
    {
        /// <summary>
        /// Gets the job coal with detail.
        /// </summary>
        /// <param name="jobID">The job identifier.</param>
        /// <returns>An Object from JobCoalSO.</returns>
        public JobCoalSO GetAndLockJobCoalWithDetail(long jobID, bool tobeLocked, string LockedBy, DateTime? lockedOn, string auditDescription, string auditDetailDescription,int currentLocationID,int auditTypeID, IEnumerable<string> extendedItems)
        {
            try
            {
                JobDataController jobDataController = new JobDataController();
                // When tobeLocked is false, no lock or audit call is made and the method acts as a
                // plain read. The lock and audit arguments are handed unchanged to the data
                // controller.
                if (tobeLocked == true)
                {
                    jobDataController.GetAndLockJobWithDetail(jobID, tobeLocked, LockedBy, lockedOn, auditDescription, auditDetailDescription, currentLocationID, auditTypeID);
                }
                // The job is read after any locking, with fetchRelatedData set to true, so the
                // returned object carries its client links.
                JobCoalSO jobSO = GetJobCoalByJobID(jobID, true);
                return jobSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the logged exception with its original stack trace, so
                // callers still see where the data layer failed.
                throw;
            }
        }

        #region GET METHODS

        /// <summary>
        /// Get JobCoalSO object
        /// </summary>
        /// <param name="jobID">The job identifier.</param>
        /// <returns>Object of JobCoalSO.</returns>
        public JobCoalSO GetJobCoalByJobID(long jobID, bool fetchRelatedData)
        {
            try
            {
                JobDataController jobDataController = new JobDataController();
                // The entity from GetOne goes straight into GetJobCoalByJob. If null came back,
                // reading job.JobID there throws, and that exception is logged and rethrown by
                // both methods.
                Job job = jobDataController.GetOne(jobID);
                JobCoalSO jobCoalSO = GetJobCoalByJob(job, fetchRelatedData);
                return jobCoalSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobCoalService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public JobCoalSO GetJobCoalByJob(Job job, bool fetchRelatedData) {
            // JobClients starts as an empty list, so callers get an empty list, not null, when
            // related data isn't fetched or the job has no client links.
            JobCoalSO jobCoalSO = new JobCoalSO() { JobClients = new List<JobClientSO>() };
            try
            {
                long jobID = job.JobID;                
                JobService jobService = new JobService();
                // A ref argument must be a variable of the exact parameter type, so the JobCoalSO
                // is upcast into a JobSO local. The job fields set on that object by the
                // translation are what jobCoalSO returns.
                JobSO obj = jobCoalSO;
                jobService.TranslateJobBusinessEntityToServiceObject(job, ref obj);

                if (fetchRelatedData)
                {
                    var lstJobClient = new JobClientDataController().GetManyByJobID(jobID, null);
                    var jobClientService = new JobClientService();
                    // Each client-link entity is translated into a fresh JobClientSO and appended
                    // in the order the data controller returned them.
                    foreach (var item in lstJobClient)
                    {
                        var jobClient = new JobClientSO();
                        jobClientService.TranslateJobClientBusinessEntityToServiceObject(item, ref jobClient);
                        jobCoalSO.JobClients.Add(jobClient);
                    }                    
                }

               return jobCoalSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobCoalService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region INSERT METHODS

        /// <summary>
        /// Inserts the job coal.
        /// </summary>
        /// <param name="jobCoalSO">The job coal so.</param>
        /// <returns>JobCoalSO Object.</returns>
        public JobCoalSO InsertJobCoal(JobCoalSO jobCoalSO)
        {
            try
            {
                var jobService = new JobService();
                Job job = new Job();
                // The incoming object is translated into a new Job entity. Nothing else is
                // inserted before this entity, because every later row needs the JobID it
                // receives.
                jobService.TranslateJobServiceObjectToBusinessEntity(jobCoalSO, ref job);
                var jobDataController = new JobDataController();
                // The entity returned by InsertOne is the source of the generated JobID, CreatedBy
                // and CreatedOn used below.
                var jobInserted = jobDataController.InsertOne(job);
                // The job is linked to the caller's LocationID with the fixed type "Owner".
                var jobLocation = new JobLocation() { JobID = jobInserted.JobID, Type = "Owner", LocationID = jobCoalSO.LocationID };
                var jobLocationController = new JobLocationDataController();
                jobLocationController.InsertOne(jobLocation);

                // JobClient And Provide Job#
                if (jobCoalSO.JobClients != null && jobCoalSO.JobClients.Count > 0)
                {
                    var jobClientService = new JobClientService();
                    // Select is lazy, and ToList forces every translation and JobID overwrite to
                    // run before the batch insert. Null or empty JobClients skip this block, so
                    // the job is stored with only its owner location.
                    var lstjobs = jobCoalSO.JobClients.Select(x =>
                    {
                        var jobClient = new JobClient();
                        jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                        jobClient.JobID = jobInserted.JobID; // make sure it's the inserted job Id in Job Client table.
                        return jobClient;
                    }).ToList();

                    var jobClientController = new JobClientDataController();
                    jobClientController.InsertMany(lstjobs);
                }
                // Generated values are copied back onto the caller's object, which is also the
                // return value. For example, if the insert assigns JobID 42, the returned
                // jobCoalSO.JobID is 42 and every client link was written with 42.
                jobCoalSO.CreatedBy = jobInserted.CreatedBy;
                jobCoalSO.CreatedOn = jobInserted.CreatedOn;
                jobCoalSO.JobID = jobInserted.JobID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobCoalService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobCoalSO;
        }

        #endregion

        #region UPDATE METHODS

        /// <summary>
        /// Updates the job coal.
        /// It only updates the Job Table not related tables.
        /// </summary>
        /// <param name="jobCoalSO">The job coal so.</param>
        public void UpdateJobCoal(JobCoalSO jobCoalSO)
        {
            try
            {
                var jobService = new JobService();
                Job job = new JobCoal(); // we will use generic job table to update.
                // The translation fills a JobCoal instance held as Job, and the generic job
                // controller updates it. Client links and locations are left as they are.
                jobService.TranslateJobServiceObjectToBusinessEntity(jobCoalSO, ref job);
                var jobDataController = new JobDataController();
                jobDataController.UpdateOne(job);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobCoalService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void UpdateJobCoalIncludedRelatedData(JobCoalSO jobCoalSO)
        {
            try
            {
                var jobService = new JobService();
                Job job = new Job();
                // The job row is updated before the client links, so if the update throws, the
                // links are not deleted.
                jobService.TranslateJobServiceObjectToBusinessEntity(jobCoalSO, ref job);
                var jobDataController = new JobDataController();
                jobDataController.UpdateOne(job);

                #region save Job Client

                if (jobCoalSO.JobClients != null) // if job client is null just skip.
                {
                    var jobClientService = new JobClientService();
                    var lstjobs = jobCoalSO.JobClients.Select(x =>
                    {
                        var jobClient = new JobClient();
                        jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                        // Links take the JobID from the incoming object, so it must carry the
                        // existing job's ID for the replacement to match the rows deleted below.
                        jobClient.JobID = jobCoalSO.JobID;
                        return jobClient;
                    }).ToList();

                    var jobClientController = new JobClientDataController();
                    // Client links are replaced, not merged. Every existing link for the job is
                    // deleted before the new ones go in. An empty but non-null list therefore
                    // removes all links, while null leaves them untouched. Each new link gets this
                    // job's JobID.
                    jobClientController.DeleteByJobID(jobCoalSO.JobID, null);
                    jobClientController.InsertMany(lstjobs);
                }

                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region DELETE METHODS

        public void DeleteJobCoal(JobCoalSO jobCoalSO)
        {
            try
            {
                var jobService = new JobService();
                Job job = new Job();
                // The whole service object is translated, and the resulting entity is what
                // DeleteOne receives.
                jobService.TranslateJobServiceObjectToBusinessEntity(jobCoalSO, ref job);
                var jobDataController = new JobDataController();
                jobDataController.DeleteOne(job);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobCoalService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Searches jobs and translates each one to a JobSO with its client attached. Through items
        /// it also collects per-job ID strings for each key named in IDsRequired, and the returned
        /// list and those ID lists share the same job order.
        /// </summary>
        private List<JobSO> JobSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // items is created before any other work, so the out parameter is set even when
                // IDsRequired is null. In that case it comes back as an empty dictionary.
                items = new Dictionary<string, List<string>>();
                bool requiredIDs = false;

                if (IDsRequired != null)
                {
                    requiredIDs = true;
                    foreach (var item in IDsRequired)
                    {
                        // Duplicate names get a single key. For example, ["JobID","JobID"] yields
                        // one JobID list, and each job's ID is then appended to it twice, once per
                        // occurrence.
                        if (!(items.ContainsKey(item)))
                        {
                            items.Add(item, new List<string>());
                        }
                    }
                }
                var lstJob = new List<JobSO>();
                var lstJobBE = new JobMineralsDataController().Search(parameter);
                var lstAccount = new List<ClientSO>();
                // The client lookup is batched into one call. Its empty catch means a failed
                // lookup leaves lstAccount empty, so jobs are still returned but without ClientSO
                // or ClientName.
                try
                {
                    var accountID = new List<string>();
                    foreach (var item in lstJobBE)
                    {
                        // Only non-null entities with a positive ClientID are collected. For
                        // example, client IDs 5, 0 and 9 give the joined string "5,9", and
                        // repeated IDs are kept.
                        if (item != null && item.ClientID > 0)
                        {
                            accountID.Add(Convert.ToString(item.ClientID));
                        }
                    }
                    lstAccount = new ClientService().GetClientByIDs(string.Join(",", accountID));
                }
                catch { }

                foreach (var jobBE in lstJobBE)
                {
                    Job tempJob = jobBE;
                    JobSO jobSO = new JobSO();
                    // call to service to avoid duplicate code
                    // if we need we can another function to JobService to translate data 
                    // which will return List of JobSO 
                    TranslateJobBusinessEntityToServiceObject(tempJob, ref jobSO);
                    // Find takes the first client whose ClientID equals the job's. Jobs with no
                    // match keep whatever the translation set.
                    var jobAccount = lstAccount.Find(t => t.ClientID == jobSO.ClientID);
                    if (jobAccount != null)
                    {
                        jobSO.ClientSO = jobAccount;
                        jobSO.ClientName = jobAccount.ClientName;                      
                    }
                    lstJob.Add(jobSO);

                    // For jobs 10 and 11, both for client 5, with IDsRequired
                    // ["ClientID","JobID"], items ends as ClientID:["5","5"] and
                    // JobID:["10","11"]. Names other than these two stay as empty lists.
                    if (requiredIDs)
                    {
                        foreach (var element in IDsRequired)
                        {
                            switch (element)
                            {
                                case "ClientID":
                                    items[element].Add(jobSO.ClientID.ToString());
                                    break;
                                case "JobID":
                                    items[element].Add(jobSO.JobID.ToString());
                                    break;
                            }
                        }
                    }
                }
                return lstJob;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public List<JobSO> JobSearch(WCFSearchParameter parameter)
        {
            try
            {
                var items = new Dictionary<string, List<string>>();
                // Passing null for IDsRequired skips ID collection, and the returned dictionary is
                // discarded.
                return JobSearchFunction(parameter, null, out items);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public List<JobSO> JobSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                var IDs = new List<string>();
                // Extended item names are mapped to ID keys. Both JobSamplePreparation and
                // JobStatistic need "JobID", and the helper collapses that repeat into one key.
                // Unrecognised names add nothing and are ignored again below.
                foreach (var item in extendedItems)
                {
                    switch (item)
                    {
                        case "Client":
                            IDs.Add("ClientID");
                            break;
                        case "JobSamplePreparation":
                            IDs.Add("JobID");
                            break;
                        case "JobStatistic":
                            IDs.Add("JobID");
                            break;
                    }
                }
                var items = new Dictionary<string, List<string>>();
                var lstJobs = JobSearchFunction(parameter, IDs, out items);
                if (IDs != null)
                {
                    foreach (var item in extendedItems)
                    {
                        switch (item)
                        {
                            case "Client":
                                // it's already loaded
                                break;
                            case "JobSamplePreparation":
                                var lstPrepJobs = new List<JobSamplePreparationSO>();
                                // The "JobID" key exists here because requesting
                                // JobSamplePreparation added it to IDs, which the helper turned
                                // into a key of items.
                                if (items["JobID"] != null)
                                {
                                    lstPrepJobs = new JobSamplePreparationService().GetManyJobSamplePreparationByJobID(items["JobID"]);
                                }
                                if (lstPrepJobs != null)
                                {
                                    int index = -1;
                                    foreach (var obj in lstPrepJobs)
                                    {
                                        // Each preparation record is matched to the first job in
                                        // the results with the same JobID. A later record for the
                                        // same job overwrites an earlier one.
                                        index = lstJobs.FindIndex(p => p.JobID == obj.JobID);
                                        if (index >= 0)
                                        {
                                            lstJobs[index].JobSamplePreparationSO = obj;
                                        }
                                    }
                                }
                                break;
                            case "JobStatistic":
                                var sampleStatistics = new List<ProductionListSO>();
                                if (items["JobID"] != null)
                                {
                                    // Production statistics are fetched in one call for all
                                    // collected job IDs, in the same way as the preparation
                                    // records.
                                    sampleStatistics = new ProductionListService().GetProductionListByJobIDs(items["JobID"]);
                                }
                                if (sampleStatistics != null)
                                {
                                    int index = -1;
                                    foreach (var obj in sampleStatistics)
                                    {
                                        index = lstJobs.FindIndex(p => p.JobID == obj.JobID);
                                        if (index >= 0)
                                        {
                                            // A null ClientSampleCount becomes 0 before
                                            // conversion, so TotalSamples is 0 for jobs with no
                                            // count. The other three fields are copied as they
                                            // are.
                                            lstJobs[index].TotalSamples = Convert.ToInt32(obj.ClientSampleCount.GetValueOrDefault(0));
                                            lstJobs[index].FirstClientSampleNo = obj.FirstClientSampleNo;
                                            lstJobs[index].JobPercentDone = obj.JobPercentDone;
                                            lstJobs[index].IsReportMark = obj.IsReportMark;
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
                return lstJobs;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Translate data from Job Business Entity to Job ServiceObject
        /// </summary>
        /// <param name="job"></param>
        /// <param name="jobSO"></param>
        public void TranslateJobBusinessEntityToServiceObject(Job job, ref JobSO jobSO)
        {
            // A new JobService is created for each call. Unlike the methods above, these two
            // wrappers don't log exceptions, so any failure reaches the caller directly.
            JobService jobService = new JobService();
            jobService.TranslateJobBusinessEntityToServiceObject(job, ref jobSO);
        }

        /// <summary>
        /// Translate data from Job Service Object to Job Business Entity
        /// </summary>
        /// <param name="job"></param>
        /// <param name="jobBE"></param>
        public void TranslateJobServiceObjectToBusinessEntity(JobSO job, ref Job jobBE)
        {
            JobService jobService = new JobService();
            jobService.TranslateJobServiceObjectToBusinessEntity(job, ref jobBE);
        }

    }
}
