/*
 * Moves job sample preparation records between callers and the data layer. Callers work with
 * service objects (SO); JobSamplePreparationDataController works with business entities, and the
 * two private translators at the end convert between them. A second group of methods sends
 * stored-procedure calls or raw SQL text through CommonService.GenericSearchILSQL. Each of these
 * names its expected columns in SearchStrings and reads every returned row by position from
 * Results. ChangeNextPreparationStatus loads preparations by job ID and builds an ordered status
 * list. It advances each preparation one step, writing a history row and a partial Job update per
 * step, then saves all the preparations in one batch and reads them back. Many methods log
 * exceptions through BVLogger and rethrow them.
 */
using System;
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, so an instance carries nothing between calls. Each method creates
    /// the JobSamplePreparationDataController, CommonService or other service it needs at the point
    /// of use.
    /// </summary>
    public class JobSamplePreparationService
    {
        #region Public Methods

        #region GetMethods

        /// <summary>
        /// Get the JobSamplePreparation by ID
        /// </summary>
        /// <param name="id">job sample preparation id</param>
        /// <returns>job sample preparation object</returns>
        public JobSamplePreparationSO GetJobSamplePreparationByID(int id)
        {
            // The SO is created before the try block and is returned even when nothing is copied
            // into it. If GetOne yields null, TranslateJobSamplePreparationBEToSO returns early,
            // so the caller gets a default-initialized object rather than null.
            JobSamplePreparationSO jobSamplePreparationSO = new JobSamplePreparationSO();
            try
            {
                //Create the JobSamplePreparation data controller to retrive the details
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // The id is passed to the controller unchanged; this method does not check its
                // range.
                JobSamplePreparation jobSamplePreparation = jobSamplePreparationDataController.GetOne(id);
                //Call the TranslateJobSamplePreparationBEToSO method to convert the BE to SO
                TranslateJobSamplePreparationBEToSO(jobSamplePreparation, ref jobSamplePreparationSO);
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                // The bare throw rethrows the same exception with its original stack trace after
                // logging. The failure still reaches the caller and nothing is swallowed; every
                // catch block in this class follows the same pattern.
                throw;
            }

            return jobSamplePreparationSO;

        }

        /// <summary>
        /// Method to get the JobSamplePreparation by JobID
        /// </summary>
        /// <param name="jobId">job ID</param>
        /// <returns>JobSamplePreparationSO list</returns>
        public List<JobSamplePreparationSO> GetJobSamplePreparationByJobID(long jobId)
        {
            // The list starts empty and is never null. When the controller finds no rows, the
            // caller gets an empty list.
            List<JobSamplePreparationSO> jobSamplePreparationSOList = new List<JobSamplePreparationSO>();
            try
            {
                //Create the JobSamplePreparation data controller to retrive the details
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // A null list from the controller makes the foreach below throw
                // NullReferenceException, which the catch logs and rethrows.
                List<JobSamplePreparation> jobSamplePreparations = jobSamplePreparationDataController.GetJobSamplePreparationByJobID(jobId);

                foreach (JobSamplePreparation jobSamplePreparation in jobSamplePreparations)
                {
                    // A new SO is created on each pass. Reusing one instance would make every
                    // entry in the result list point at the same object, carrying only the last
                    // row's values.
                    JobSamplePreparationSO jobSamplePreparationSO = new JobSamplePreparationSO();
                    //Call the TranslateJobSamplePreparationBEToSO method to convert the BE to SO
                    TranslateJobSamplePreparationBEToSO(jobSamplePreparation, ref jobSamplePreparationSO);
                    // Rows are added in the order the controller returned them; no sorting happens
                    // here.
                    jobSamplePreparationSOList.Add(jobSamplePreparationSO);
                }
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }

            return jobSamplePreparationSOList;

        }

        /// <summary>
        /// Get Many JobSamplePreparation
        /// </summary>
        /// <param name="jobIDs">jobIDs</param>
        /// <returns>List of job sample prep</returns>
        public List<JobSamplePreparationSO> GetManyJobSamplePreparationByJobID(List<string> jobIDs)
        {
            List<JobSamplePreparationSO> jobSamplePreparationSOList = new List<JobSamplePreparationSO>();
            try
            {
                //Create the JobSamplePreparation data controller to retrive the details
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // The string job IDs are passed to HelperMethods.XMLStringBuilder together with
                // the names "JobSamplePreparation" and "JobID", and the result is the single
                // argument to GetManyByIDS. ChangeNextPreparationStatus calls this method twice:
                // once to load the rows it advances and once to return their saved state.
                List<JobSamplePreparation> jobSamplePreparations = jobSamplePreparationDataController.GetManyByIDS(HelperMethods.XMLStringBuilder("JobSamplePreparation", "JobID", jobIDs));

                foreach (JobSamplePreparation jobSamplePreparation in jobSamplePreparations)
                {
                    JobSamplePreparationSO jobSamplePreparationSO = new JobSamplePreparationSO();
                    // The translate-then-add steps match the other list getters, so each entity
                    // becomes its own SO in controller order.
                    TranslateJobSamplePreparationBEToSO(jobSamplePreparation, ref jobSamplePreparationSO);
                    jobSamplePreparationSOList.Add(jobSamplePreparationSO);
                }

            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }

            return jobSamplePreparationSOList;
        }

        /// <summary>
        /// Method to get the JobSamplePreparation by ClientID
        /// </summary>
        /// <param name="clientID">client ID</param>
        /// <returns>JobSamplePreparationSO list</returns>
        public List<JobSamplePreparationSO> GetJobSamplePreparationByClientID(int clientID)
        {
            List<JobSamplePreparationSO> jobSamplePreparationSOList = new List<JobSamplePreparationSO>();
            try
            {
                //Create the JobSamplePreparation data controller to retrive the details
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // The client ID is forwarded unchanged; which preparations match a client is
                // decided by the controller.
                List<JobSamplePreparation> jobSamplePreparations = jobSamplePreparationDataController.GetJobSamplePreparationByClientID(clientID);

                foreach (JobSamplePreparation jobSamplePreparation in jobSamplePreparations)
                {
                    JobSamplePreparationSO jobSamplePreparationSO = new JobSamplePreparationSO();
                    //Call the TranslateJobSamplePreparationBEToSO method to convert the BE to SO
                    TranslateJobSamplePreparationBEToSO(jobSamplePreparation, ref jobSamplePreparationSO);
                    jobSamplePreparationSOList.Add(jobSamplePreparationSO);
                }
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
            return jobSamplePreparationSOList;
        }

        /// <summary>
        /// Method to get the JobSamplePreparation by ids
        /// </summary>
        /// <param name="id">id</param>
        /// <returns>JobSamplePreparationSO list</returns>
        public List<JobSamplePreparationSO> GetManyJobSamplePreparation(List<int> id)
        {
            List<JobSamplePreparationSO> jobSamplePreparationSOList = new List<JobSamplePreparationSO>();
            try
            {
                //Create the JobSamplePreparation data controller to retrive the details
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // The ID list goes to GetMany as given. This method does not deduplicate, validate
                // or reorder it.
                List<JobSamplePreparation> jobSamplePreparations = jobSamplePreparationDataController.GetMany(id);

                foreach (JobSamplePreparation jobSamplePreparation in jobSamplePreparations)
                {
                    JobSamplePreparationSO jobSamplePreparationSO = new JobSamplePreparationSO();
                    //Call the TranslateJobSamplePreparationBEToSO method to convert the BE to SO
                    TranslateJobSamplePreparationBEToSO(jobSamplePreparation, ref jobSamplePreparationSO);
                    jobSamplePreparationSOList.Add(jobSamplePreparationSO);
                }
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
            return jobSamplePreparationSOList;
        }

        /// <summary>
        /// Get all the JobSamplePreparation for a location
        /// </summary>
        /// <param name="locationID">Location Id</param>
        /// <returns>Job sample preparation list</returns>
        public List<JobSamplePreparationSO> GetAllJobSamplePreparation(int? locationID)
        {
            List<JobSamplePreparationSO> jobSamplePreparationSOList = new List<JobSamplePreparationSO>();
            try
            {
                //Create the JobSamplePreparation data controller to retrive the details
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // The nullable locationID is forwarded unchanged, so what a null location selects
                // is decided by GetAllFromJobSamplePreparation.
                List<JobSamplePreparation> jobSamplePreparations = jobSamplePreparationDataController.GetAllFromJobSamplePreparation(locationID);

                foreach (JobSamplePreparation jobSamplePreparation in jobSamplePreparations)
                {
                    JobSamplePreparationSO jobSamplePreparationSO = new JobSamplePreparationSO();
                    //Call the TranslateJobSamplePreparationBEToSO method to convert the BE to SO
                    TranslateJobSamplePreparationBEToSO(jobSamplePreparation, ref jobSamplePreparationSO);
                    jobSamplePreparationSOList.Add(jobSamplePreparationSO);
                }
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }

            return jobSamplePreparationSOList;
        }

        /// <summary>
        /// Get all the JobSamplePreparation for a location
        /// Minerals
        /// </summary>
        /// <param name="locationID">Location Id</param>
        /// <returns>Job sample preparation list</returns>
        public List<JobSamplePreparationSO> GetAllJobSamplePreparationMinerals(int? locationID)
        {
            List<JobSamplePreparationSO> jobSamplePreparationSOList = new List<JobSamplePreparationSO>();
            try
            {
                //Create the JobSamplePreparation data controller to retrive the details
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // This differs from GetAllJobSamplePreparation only in the controller method it
                // calls. The translation and error handling are the same.
                List<JobSamplePreparation> jobSamplePreparations = jobSamplePreparationDataController.GetAllFromJobSamplePreparationMinerals(locationID);

                foreach (JobSamplePreparation jobSamplePreparation in jobSamplePreparations)
                {
                    JobSamplePreparationSO jobSamplePreparationSO = new JobSamplePreparationSO();
                    //Call the TranslateJobSamplePreparationBEToSO method to convert the BE to SO
                    TranslateJobSamplePreparationBEToSO(jobSamplePreparation, ref jobSamplePreparationSO);
                    jobSamplePreparationSOList.Add(jobSamplePreparationSO);
                }
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }

            return jobSamplePreparationSOList;
        }

        #endregion

        #region Insert Methods

        /// <summary>
        /// Insert the JobSamplePreparation Method
        /// </summary>
        /// <param name="jobSamplePreparation">JobSamplePreparation object to insert</param>
        /// <returns>Inserted job sample preparation</returns>
        public JobSamplePreparationSO InsertJobSamplePreparation(JobSamplePreparationSO jobSamplePreparation)
        {
            try
            {
                //Translate the ServiceObject to the BusinessEntity
                JobSamplePreparation jobSamplePreparationBE = new JobSamplePreparation();
                // The whole SO is copied into a fresh entity before the insert. A null argument
                // throws NullReferenceException in the translator, which is logged and rethrown
                // before anything reaches the data layer.
                TranslateJobSamplePreparationSOToBE(ref jobSamplePreparationBE, jobSamplePreparation);

                //Create data data controller to perform the update
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();

                //Insert and get back the inserted row
                JobSamplePreparation insertedJobSamplePreparation = jobSamplePreparationDataController.InsertOne(jobSamplePreparationBE);

                //Translate the inserted BE back to SO
                jobSamplePreparation.CreatedBy = insertedJobSamplePreparation.CreatedBy;
                // Only CreatedBy, CreatedOn and the new JobSamplePreparationID are copied back
                // from the inserted row onto the caller's own object. Any other value the insert
                // may set does not reach the returned SO.
                jobSamplePreparation.CreatedOn = insertedJobSamplePreparation.CreatedOn;
                jobSamplePreparation.JobSamplePreparationID = insertedJobSamplePreparation.JobSamplePreparationID;
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }

            // The returned object is the same instance the caller passed in, now carrying the new
            // ID and creation fields.
            return jobSamplePreparation;
        }

        /// <summary>
        /// Insert Many JobSamplePreparation Method
        /// </summary>
        /// <param name="jobSamplePreparations">List of JobSamplePreparations</param>
        /// <returns>List of JobSamplePreparatonSO objects</returns>
        public List<JobSamplePreparationSO> InsertManyJobSamplePreparation(List<JobSamplePreparationSO> jobSamplePreparations)
        {
            // Unlike the single insert, this method returns new SO objects built from the rows
            // InsertMany hands back. The caller's input objects are left unchanged.
            List<JobSamplePreparationSO> jobSamplePreparationSOList = new List<JobSamplePreparationSO>();
            try
            {
                //Convert the JobSamplePreparationSO list to use the JobSamplePreparation object
                List<JobSamplePreparation> jobSamplePreparationList = new List<JobSamplePreparation>();
                foreach (JobSamplePreparationSO jobSamplePreparationSO in jobSamplePreparations)
                {
                    JobSamplePreparation jobSamplePreparationBE = new JobSamplePreparation();
                    // Every element is translated before any database call. A null element
                    // therefore fails the whole batch here, and nothing is passed to InsertMany.
                    TranslateJobSamplePreparationSOToBE(ref jobSamplePreparationBE, jobSamplePreparationSO);
                    jobSamplePreparationList.Add(jobSamplePreparationBE);
                }

                //Create data controller to perform the updates
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // All entities go to InsertMany in one call. The result list is built from its
                // return value, so its order and count follow what the controller returns.
                List<JobSamplePreparation> insertedJobSamplePreparations = jobSamplePreparationDataController.InsertMany(jobSamplePreparationList);

                //Now convert the inserted jobSamplePreparations returned from the DB back to the JobSamplePreparationSO objects
                foreach (JobSamplePreparation jobSamplePreparation in insertedJobSamplePreparations)
                {
                    JobSamplePreparationSO jobSamplePreparationSO = new JobSamplePreparationSO();
                    // Each inserted row is translated in full, including IDs and audit fields set
                    // during the insert.
                    TranslateJobSamplePreparationBEToSO(jobSamplePreparation, ref jobSamplePreparationSO);
                    jobSamplePreparationSOList.Add(jobSamplePreparationSO);
                }

            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }

            return jobSamplePreparationSOList;

        }

        #endregion

        #region Update Methods

        /// <summary>
        /// Update the JobSamplePreparation Method
        /// </summary>
        /// <param name="jobSamplePreparation">JobSamplePreparation object to update</param>
        public void UpdateJobSamplePreparation(JobSamplePreparationSO jobSamplePreparation)
        {
            try
            {
                //Translate the ServiceObject to the BusinessEntity
                JobSamplePreparation jobSamplePreparationBE = new JobSamplePreparation();
                // The complete translated entity is passed to UpdateOne, not just the changed
                // fields. Every value on the SO, default or stale, goes to the controller as it
                // is.
                TranslateJobSamplePreparationSOToBE(ref jobSamplePreparationBE, jobSamplePreparation);

                //Create data data controller to perform the update
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // Nothing is returned, so the caller's SO is not refreshed with values the update
                // may set; callers that need them must read the row again.
                jobSamplePreparationDataController.UpdateOne(jobSamplePreparationBE);

            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }

        /// <summary>
        /// Update Many JobSamplePreparation Method
        /// </summary>
        /// <param name="jobSamplePreparations">List of JobSamplePreparations</param>
        public void UpdateManyJobSamplePreparation(List<JobSamplePreparationSO> jobSamplePreparations)
        {
            try
            {
                //Convert the JobSamplePreparationSO list to use the JobSamplePreparation object
                List<JobSamplePreparation> jobSamplePreparationList = new List<JobSamplePreparation>();
                foreach (JobSamplePreparationSO jobSamplePreparationSO in jobSamplePreparations)
                {
                    JobSamplePreparation jobSamplePreparationBE = new JobSamplePreparation();
                    // As with the inserts, a null element throws during this translation loop
                    // before UpdateMany is reached.
                    TranslateJobSamplePreparationSOToBE(ref jobSamplePreparationBE, jobSamplePreparationSO);
                    jobSamplePreparationList.Add(jobSamplePreparationBE);
                }

                //Create data controller to perform the updates
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // ChangeNextPreparationStatus uses this batch update to persist the status, block
                // number and last-updated values it changed in memory.
                jobSamplePreparationDataController.UpdateMany(jobSamplePreparationList);
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }

        #endregion

        #region Delete Methods

        /// <summary>
        /// Delete the JobSamplePreparation Method
        /// </summary>
        /// <param name="jobSamplePreparation">JobSamplePreparation object to delete</param>
        public void DeleteJobSamplePreparation(JobSamplePreparationSO jobSamplePreparation)
        {
            try
            {
                //Translate the ServiceObject to the BusinessEntity
                JobSamplePreparation jobSamplePreparationBE = new JobSamplePreparation();
                // The full SO is translated even though only a delete is performed. Which fields
                // DeleteOne uses to pick the row is decided by the controller.
                TranslateJobSamplePreparationSOToBE(ref jobSamplePreparationBE, jobSamplePreparation);

                //Create data data controller to perform the delete
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                jobSamplePreparationDataController.DeleteOne(jobSamplePreparationBE);

            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }
        /// <summary>
        /// Delete Many JobSamplePreparation Method
        /// </summary>
        /// <param name="jobSamplePreparations">JobSamplePreparation objects to delete</param>
        public void DeleteManyJobSamplePreparation(List<JobSamplePreparationSO> jobSamplePreparations)
        {
            try
            {
                //Convert the JobSamplePreparationSO list to use the JobSamplePreparation object
                List<JobSamplePreparation> jobSamplePreparationList = new List<JobSamplePreparation>();
                foreach (JobSamplePreparationSO jobSamplePreparationSO in jobSamplePreparations)
                {
                    JobSamplePreparation jobSamplePreparationBE = new JobSamplePreparation();
                    TranslateJobSamplePreparationSOToBE(ref jobSamplePreparationBE, jobSamplePreparationSO);
                    jobSamplePreparationList.Add(jobSamplePreparationBE);
                }

                //Create data controller to perform the deletes
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // All translated entities go to DeleteMany in one call after the loop, so a
                // translation failure deletes nothing.
                jobSamplePreparationDataController.DeleteMany(jobSamplePreparationList);
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }

        /// <summary>
        /// Method to Delete JobSamplePreparation based on jobID
        /// </summary>
        /// <param name="iJobID">Job ID</param>
        public void DeleteJobSamplePreparationByJobID(long iJobID)
        {
            try
            {
                //Create data controller to perform the deletes
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // This delete is keyed only by the job ID, so no SO is needed. Which rows share
                // that job ID is decided by DeleteJobPreparationByJobID.
                jobSamplePreparationDataController.DeleteJobPreparationByJobID(iJobID);
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary",ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Gets oven details
        /// </summary>
        /// <param name="locationID">location id</param>
        /// <returns>list of ovens</returns>
        public List<OvenStatusSO> GetOvenDetails(int locationID)
        {
            //create a return list
            List<OvenStatusSO> retList = new List<OvenStatusSO>();
            // Unlike the getters above, this method has no try/catch, so exceptions from the
            // search or the conversions reach the caller without being logged here.
            CommonService genServ = new CommonService();
            string sqlString=string.Empty;
            string itClause=string.Empty;
            // These names fix the column order. Results[0] through Results[7] below are read by
            // position in exactly this sequence.
            string[] sResults = new string[] { "OvenID", "OvenName", "JobName", "JobID", "PriorityStatusID", "ClientName", "OvenInTime", "DryingTime" };

            // The integer is appended to the SQL text; for example, locationID 4 gives "exec
            // dbo.GetOvenDetails @locationID = 4".
            sqlString = "exec dbo.GetOvenDetails @locationID = " + locationID.ToString();            

            WCFSearchParameter parameter = new WCFSearchParameter();
            parameter.SearchStrings = sResults;
            // The SQL text goes in the third slot of SearchObjects, and itClause, which stays
            // empty, goes in the first.
            parameter.SearchObjects = new object[] { itClause, string.Empty, sqlString };

            List<ILSQLSO> results = genServ.GenericSearchILSQL(parameter);
            foreach (ILSQLSO ilSQLSO in results)
            {
                OvenStatusSO item = new OvenStatusSO();
                // Convert.ToInt32 accepts any numeric or numeric-string value for the oven ID.
                item.OvenID = Convert.ToInt32(ilSQLSO.Results[0]);
                // ToString is called directly on columns 1, 2 and 5, so a null in any of them
                // throws NullReferenceException.
                item.OvenName = ilSQLSO.Results[1].ToString();
                item.JobName = ilSQLSO.Results[2].ToString();
                // A null value, or text that is empty after trimming, sets JobID to -1 instead of
                // attempting a conversion. For example, a whitespace-only value trims to empty and
                // yields -1.
                if ((ilSQLSO.Results[3] != null) && (ilSQLSO.Results[3].ToString().Trim() != string.Empty))
                {
                    item.JobID = Convert.ToInt64(ilSQLSO.Results[3]);
                }
                else
                {
                    item.JobID = -1;
                }
                // PriorityStatusID follows the same rule as JobID: null or blank gives -1, and
                // anything else goes through Convert.ToInt32.
                if ((ilSQLSO.Results[4] != null) && (ilSQLSO.Results[4].ToString().Trim() != string.Empty))
                {
                    item.PriorityStatusID = Convert.ToInt32(ilSQLSO.Results[4]);
                }
                else
                {
                    item.PriorityStatusID = -1;
                }
                item.ClientName = ilSQLSO.Results[5].ToString();
                // When the oven-in time is null or blank, OvenInTime is not assigned and keeps
                // whatever default OvenStatusSO gives it.
                if ((ilSQLSO.Results[6] != null) && (ilSQLSO.Results[6].ToString().Trim() != string.Empty))
                {
                    item.OvenInTime = Convert.ToDateTime(ilSQLSO.Results[6]);
                }
                // DryingTime is assigned only when the column holds non-blank text; otherwise it
                // keeps its default.
                if ((ilSQLSO.Results[7] != null) && (ilSQLSO.Results[7].ToString().Trim() != string.Empty))
                {
                    item.DryingTime = Convert.ToInt32(ilSQLSO.Results[7]);
                }
                if ((ilSQLSO.Results[7] != null) && (ilSQLSO.Results[7].ToString().Trim() != string.Empty))
                {
                    item.DryingTime = Convert.ToInt32(ilSQLSO.Results[7]);
                }

                // One OvenStatusSO is added per returned row, in the order GenericSearchILSQL
                // returns them.
                retList.Add(item);
            }
            return retList;
        }

        public JobSO CreateMakeSplitSubJob(long jobID, int clientID, string user)
        {
            JobSO jobSO = null;
            // The numbers are appended as text and the user name is quoted with each apostrophe
            // doubled; a null user becomes an empty string. For example, jobID 10, clientID 3 and
            // user a'b give "exec dbo.CreateMakeSplitSubJob @jobID = 10, @clientID = 3, @createdBy
            // = 'a''b'".
            string sqlString = "exec dbo.CreateMakeSplitSubJob @jobID = " + jobID.ToString() + ", @clientID = " + clientID.ToString() + ", @createdBy = '" + (user ?? string.Empty).Replace("'", "''") + "'";
            WCFSearchParameter parameter = new WCFSearchParameter();
            string[] results = { "ID" };
            parameter.SearchStrings = results;
            // Here the first two SearchObjects slots are null, while GetOvenDetails passes strings
            // in them. Only the third slot carries the SQL text.
            parameter.SearchObjects = new object[] { null, null, sqlString };
            CommonService commonService = new CommonService();
            List<ILSQLSO> resultList = commonService.GenericSearchILSQL(parameter);

            // If the procedure returns no row, or a first row with no values, the method returns
            // null.
            if (resultList.Count > 0)
            {                
                if (resultList[0].Results.Count > 0)
                {
                    JobService jobService = new JobService();
                    // The cast unboxes the first column of the first row, so that column must
                    // arrive as a boxed long, or an InvalidCastException is thrown. The ID is then
                    // used in a second call, through JobService, to load the full job.
                    jobSO = jobService.GetJobByID((long)resultList[0].Results[0]);
                }
            }

            return jobSO;
        }

        public void AdjustMakeSplitResults(long jobID)
        {
            // The procedure is run only for its effect; for example, jobID 10 gives "exec
            // dbo.AdjustMakeSplitResults @jobID = 10".
            string sqlString = "exec dbo.AdjustMakeSplitResults @jobID = " + jobID.ToString();
            WCFSearchParameter parameter = new WCFSearchParameter();
            string[] results = { "ID" };
            parameter.SearchStrings = results;
            parameter.SearchObjects = new object[] { null, null, sqlString };
            CommonService commonService = new CommonService();
            // The returned rows are discarded. With no try/catch, a failure reaches the caller
            // without being logged here.
            commonService.GenericSearchILSQL(parameter);
        }

        public List<PreparationStatusSO> PreparationStatusSearch()
        {
            List<PreparationStatusSO> list = new List<PreparationStatusSO>();
            try
            {
                // The procedure takes no parameters, so the status list is not filtered by
                // location or job.
                string sqlString = "exec dbo.GetAllFromJobSamplePrepStatus";
                WCFSearchParameter parameter = new WCFSearchParameter();
                // The ten names set the positions Results[0] through Results[9] read in the loop
                // below.
                string[] results = { "JobID", "JobName", "SamplePrepSizingComplete", "SamplePrepPcComplete", "DateReceived", "Age", "ClientID", "ClientName", "SampleCount", "Fire" };
                parameter.SearchStrings = results;
                parameter.SearchObjects = new object[] { null, null, sqlString };
                CommonService commonService = new CommonService();
                List<ILSQLSO> resultList = commonService.GenericSearchILSQL(parameter);
                // A null or empty result falls through, and the method returns an empty list.
                if ((resultList != null) && (resultList.Count > 0))
                {
                    foreach (ILSQLSO item in resultList)
                    {
                        PreparationStatusSO p = new PreparationStatusSO();
                        // These are unboxing casts, so each column must arrive as exactly that
                        // type: long for the job ID, bool for sizing, int for the counts. Any
                        // other type raises InvalidCastException, which the catch logs and
                        // rethrows.
                        p.JobID = (long)item.Results[0];
                        p.JobName = item.Results[1].ToString();
                        p.SamplePrepSizingComplete = (bool)item.Results[2];
                        // The percentage starts at 0 and is replaced only when column 3 is not
                        // null, so a job with no percentage shows 0.
                        p.SamplePrepPcComplete = 0;
                        if (item.Results[3] != null)
                        {
                            p.SamplePrepPcComplete = (int)item.Results[3];
                        }
                        // Convert.ToDateTime turns a null column into DateTime.MinValue instead of
                        // throwing.
                        p.DateReceived = Convert.ToDateTime(item.Results[4]);
                        p.Age = (int)item.Results[5];
                        p.ClientID = (int)item.Results[6];
                        p.ClientName = item.Results[7].ToString();
                        p.SampleCount = (int)item.Results[8];
                        // Column 9 is unboxed as int like the counts above; a null there throws.
                        p.Fire = (int)item.Results[9];
                        list.Add(p);
                    }
                }
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }

        public List<JobSiveSO> JobsRequiringPrepSiveSearch(int? locationID)
        {
            List<JobSiveSO> list = new List<JobSiveSO>();
            try
            {
                // With no usable location, the procedure runs without a location parameter.
                string sqlString = "exec dbo.GetAllJobsRequiringPrepSiveSearch";
                // Only a non-null location greater than zero is passed. For example, 5 gives "exec
                // dbo.GetAllJobsRequiringPrepSiveSearch @locationID = 5", while null, 0 or -1
                // leave the parameter out.
                if ((locationID != null) && (locationID.Value > 0))
                {
                    sqlString = "exec dbo.GetAllJobsRequiringPrepSiveSearch @locationID = " + locationID.ToString();
                }
                WCFSearchParameter parameter = new WCFSearchParameter();
                string[] results = { "JobID", "JobName", "DateReceived", "SampleSelected" };
                parameter.SearchStrings = results;
                parameter.SearchObjects = new object[] { null, null, sqlString };
                CommonService commonService = new CommonService();
                List<ILSQLSO> resultList = commonService.GenericSearchILSQL(parameter);
                if ((resultList != null) && (resultList.Count > 0))
                {
                    foreach (ILSQLSO item in resultList)
                    {
                        JobSiveSO p = new JobSiveSO();
                        // The job ID must arrive as a boxed long for this cast to succeed.
                        p.JobID = (long)item.Results[0];
                        p.JobName = item.Results[1].ToString();
                        if (item.Results[2] != null)
                        {
                            // The date is parsed from its text form with DateTime.Parse under the
                            // current culture. A null column leaves DateReceived at its default.
                            p.DateReceived = DateTime.Parse(item.Results[2].ToString());
                        }
                        // The fourth column, listed as SampleSelected, is stored in
                        // SampleClientNo, and is an empty string rather than null when the column
                        // is null.
                        p.SampleClientNo = "";
                        if (item.Results[3] != null)
                        {
                            p.SampleClientNo = item.Results[3].ToString();
                        }
                        list.Add(p);
                    }
                }
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }

        public List<WeightDistributionSO> GetWeightDistribution(string jobs, string clients, DateTime? jobDateFrom, DateTime? jobDateTo, string weightColumn, int locationID)
        {
            List<WeightDistributionSO> list = new List<WeightDistributionSO>();
            // Each optional parameter is added only when its argument is present and ends with its
            // own comma. @weightColumn and @LocationID are always appended last, so the list never
            // ends in a comma. For example, jobs "1,2", null clients and dates, weightColumn "Wt"
            // and location 3 give "exec dbo.GetWeightDistribution @jobCollection = '1,2',
            // @weightColumn = 'Wt', @LocationID =3". An empty jobs string still adds
            // @jobCollection = ''. weightColumn must not be null, because Trim is called on it.
            string sqlString = "exec dbo.GetWeightDistribution "
                 + (jobs != null ? ("@jobCollection = '" + jobs.Trim().Replace("'", "''") + "',") : string.Empty)
                 + (clients != null ? (" @clientCollection = '" + clients.Trim().Replace("'", "''") + "',") : string.Empty)
                 + (jobDateFrom.HasValue ? (" @jobDateFrom = '" + jobDateFrom.Value.ToString("dd/MM/yyyy") + "', ") : string.Empty)
                 + (jobDateTo.HasValue ? (" @jobDateTo = '" + jobDateTo.Value.ToString("dd/MM/yyyy") + "', ") : string.Empty)
                 + " @weightColumn = '" + weightColumn.Trim().Replace("'", "''") + "', @LocationID =" + locationID.ToString();
            WCFSearchParameter parameter = new WCFSearchParameter();
            // The twelve names set the positions read below; the column listed as
            // ClientSamplesCount is the last, at index 11.
            string[] results = { "JobID", "JobName", "JobDecription", "ClientID", "ClientName", "WeightGroup", "SampleCount", "GroupTotal", "GroupMin", "GroupMax", "GroupAverage", "ClientSamplesCount" };
            parameter.SearchStrings = results;
            parameter.SearchObjects = new object[] { null, null, sqlString };
            CommonService commonService = new CommonService();
            // With no try/catch here, exceptions from the search or the casts reach the caller
            // unlogged.
            List<ILSQLSO> resultList = commonService.GenericSearchILSQL(parameter);
            if ((resultList != null) && (resultList.Count > 0))
            {
                foreach (ILSQLSO item in resultList)
                {
                    WeightDistributionSO w = new WeightDistributionSO();
                    // Job ID, job name, description, client ID and client name are read without
                    // null checks. They must be present and of the cast types, or the conversion
                    // throws.
                    w.JobID = (long)item.Results[0];
                    w.JobName = item.Results[1].ToString();
                    w.JobDescription = item.Results[2].ToString();
                    w.ClientID = (int)item.Results[3];
                    w.ClientName = item.Results[4].ToString();
                    // Each group value that is null becomes 0. The counts are unboxed as int,
                    // while the totals, minimums, maximums and averages go through
                    // Convert.ToDecimal and so accept any numeric type.
                    w.WeightGroup = (item.Results[5] != null) ? (int)item.Results[5] : 0;
                    w.SampleCount = (item.Results[6] != null) ? (int)item.Results[6] : 0;
                    w.GroupTotal = (item.Results[7] != null) ? Convert.ToDecimal(item.Results[7]) : 0;
                    w.GroupMin = (item.Results[8] != null) ? Convert.ToDecimal(item.Results[8]) : 0;
                    w.GroupMax = (item.Results[9] != null) ? Convert.ToDecimal(item.Results[9]) : 0;
                    w.GroupAverage = (item.Results[10] != null) ? Convert.ToDecimal(item.Results[10]) : 0;
                    // The last column fills ClientAndSplitSampleCount, which defaults to 0 when
                    // null.
                    w.ClientAndSplitSampleCount = (item.Results[11] != null) ? (int)item.Results[11] : 0;
                    list.Add(w);
                }
            }
            return list;
        }

        public List<ClientPrebookSummarySO> GetClientPrebookSummary(int locationID)
        {
            List<ClientPrebookSummarySO> list = new List<ClientPrebookSummarySO>();
            // For example, location 7 gives "exec dbo.GetClientPrebookSummary @LocationID =7".
            string sqlString = "exec dbo.GetClientPrebookSummary @LocationID =" + locationID.ToString();
            WCFSearchParameter parameter = new WCFSearchParameter();
            string[] results = { "ClientID", "ClientName", "SampleCount", "JobCount" };
            parameter.SearchStrings = results;
            parameter.SearchObjects = new object[] { null, null, sqlString };
            CommonService commonService = new CommonService();
            List<ILSQLSO> resultList = commonService.GenericSearchILSQL(parameter);
            if ((resultList != null) && (resultList.Count > 0))
            {
                foreach (ILSQLSO item in resultList)
                {
                    ClientPrebookSummarySO clientPrebookSummarySO = new ClientPrebookSummarySO();
                    // All four columns are read without null checks. The IDs and counts must
                    // arrive as boxed ints, and the name must not be null.
                    clientPrebookSummarySO.ClientID = (int)item.Results[0];
                    clientPrebookSummarySO.ClientName = item.Results[1].ToString();
                    clientPrebookSummarySO.SampleCount = (int)item.Results[2];
                    clientPrebookSummarySO.JobCount = (int)item.Results[3];
                    list.Add(clientPrebookSummarySO);
                }
            }
            return list;
        }

        public void CreateMakeSplitResults(long jobID)
        {
            // For example, jobID 10 gives "exec dbo.CreateMakeSplitResults @jobID =10"; no result
            // columns are read.
            string sqlString = "exec dbo.CreateMakeSplitResults @jobID =" + jobID.ToString();
            WCFSearchParameter parameter = new WCFSearchParameter();
            // A single empty column name is passed because no values are read back from this call.
            string[] results = { "" };
            parameter.SearchStrings = results;
            parameter.SearchObjects = new object[] { null, null, sqlString };
            CommonService commonService = new CommonService();
            // The result list is discarded, and failures reach the caller without being logged
            // here.
            commonService.GenericSearchILSQL(parameter);
        }

        public List<JobSamplePreparationSO> GetJobSamplePreparationByManySampleID(string sampleID)
        {
            List<JobSamplePreparationSO> jobSamplePreparationSOList = new List<JobSamplePreparationSO>();
            try
            {
                //Create the JobSamplePreparation data controller to retrive the details
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // The sampleID string is forwarded as is. How several sample IDs are packed into
                // it is decided by GetJobSamplePreparationByManySampleID.
                List<JobSamplePreparation> jobSamplePreparations = jobSamplePreparationDataController.GetJobSamplePreparationByManySampleID(sampleID);

                foreach (JobSamplePreparation jobSamplePreparation in jobSamplePreparations)
                {
                    JobSamplePreparationSO jobSamplePreparationSO = new JobSamplePreparationSO();
                    //Call the TranslateJobSamplePreparationBEToSO method to convert the BE to SO
                    TranslateJobSamplePreparationBEToSO(jobSamplePreparation, ref jobSamplePreparationSO);
                    jobSamplePreparationSOList.Add(jobSamplePreparationSO);
                }
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobSamplePreparationSOList;
        }

        public List<JobSamplePreparationSO> GetJobSamplePreparationByCustomSearchOptions(int? locationID, string jobName, int? clientID, string clientSampleNumber, int? worktypeID)
        {
            List<JobSamplePreparationSO> jobSamplePreparationSOList = new List<JobSamplePreparationSO>();
            try
            {
                //Create the JobSamplePreparation data controller to retrive the details
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // All five filters are forwarded unchanged, nulls included. How a null or empty
                // filter narrows the search is decided by the controller.
                List<JobSamplePreparation> jobSamplePreparations = jobSamplePreparationDataController.GetJobSamplePreparationByCustomSearchOptions(locationID, jobName, clientID, clientSampleNumber, worktypeID);

                foreach (JobSamplePreparation jobSamplePreparation in jobSamplePreparations)
                {
                    JobSamplePreparationSO jobSamplePreparationSO = new JobSamplePreparationSO();
                    //Call the TranslateJobSamplePreparationBEToSO method to convert the BE to SO
                    TranslateJobSamplePreparationBEToSO(jobSamplePreparation, ref jobSamplePreparationSO);
                    jobSamplePreparationSOList.Add(jobSamplePreparationSO);
                }
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return jobSamplePreparationSOList;
        }

        public void UpdateManyJobSamplePreparationPrepChecksXML(List<JobSamplePreparationSO> jobSamplePreparations)
        {
            try
            {
                //Convert the JobSamplePreparationSO list to use the JobSamplePreparation object
                List<JobSamplePreparation> jobSamplePreparationList = new List<JobSamplePreparation>();
                foreach (JobSamplePreparationSO jobSamplePreparationSO in jobSamplePreparations)
                {
                    JobSamplePreparation jobSamplePreparationBE = new JobSamplePreparation();
                    // Each SO is translated in full, as in UpdateManyJobSamplePreparation. Which
                    // of the fields the prep-checks update writes is decided by the controller
                    // method below.
                    TranslateJobSamplePreparationSOToBE(ref jobSamplePreparationBE, jobSamplePreparationSO);
                    jobSamplePreparationList.Add(jobSamplePreparationBE);
                }

                //Create data controller to perform the updates
                JobSamplePreparationDataController jobSamplePreparationDataController = new JobSamplePreparationDataController();
                // All translated entities go to the controller in one call after the loop, so a
                // null element stops the batch before any update.
                jobSamplePreparationDataController.UpdateManyJobSamplePreparationPrepChecksXML(jobSamplePreparationList);
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The two upper-case parameters are job status IDs passed through to
        /// UpdatePreparationPercentage. The three flag parameters pick statuses by bit test in
        /// GetSamplePreparationStatusList. updatedBy and updatedOn are stamped on every history row
        /// and preparation touched.
        /// </summary>
        public List<JobSamplePreparationSO> ChangeNextPreparationStatus(
                                List<string> jobIDs,
                                int samplePreparationStatusTypeID,
                                int prepInProgressStatusFlag,
                                int millingFinishedStatusFlag,
                                int preparationFinishedStatusFlag,
                                int STATUS_JOB_READY_FOR_ANALYSIS,
                                int STATUS_JOB_ANALYSIS_STARTED,
                                string updatedBy,
                                DateTime updatedOn)
        {
            // The current preparation rows are loaded with the same lookup used for the final
            // read, so both cover the same job IDs.
            List<JobSamplePreparationSO> jobSamplePreparations = GetManyJobSamplePreparationByJobID(jobIDs);
            StatusSO readyToFinalize;
            // The ordered status list and the readyToFinalize status are built once and shared by
            // every preparation in this call.
            List<StatusSO> samplePreparationStatusList = GetSamplePreparationStatusList(samplePreparationStatusTypeID, prepInProgressStatusFlag, millingFinishedStatusFlag, out readyToFinalize);

            if (jobSamplePreparations != null && samplePreparationStatusList != null)
            {
                // Update preparation status
                foreach (JobSamplePreparationSO jobSamplePreparation in jobSamplePreparations)
                {
                    // The next status is the list entry after the preparation's current
                    // PulverizerStatusID; at the last entry it is null.
                    StatusSO nextStatus = GetPrepareNextStatus(jobSamplePreparation, samplePreparationStatusList);
                    if (nextStatus != null)
                    {
                        // A preparation with a next status gets a history row and a partial Job
                        // update before the batch save below. These writes are issued one
                        // preparation at a time inside the loop.
                        UpdateJobSamplePreparationStatus(
                                                        jobSamplePreparation,
                                                        nextStatus,
                                                        readyToFinalize,
                                                        samplePreparationStatusList,
                                                        STATUS_JOB_READY_FOR_ANALYSIS,
                                                        STATUS_JOB_ANALYSIS_STARTED,
                                                        updatedBy,
                                                        updatedOn);
                    }

                    // LastUpdatedBy and LastUpdatedOn are set even when no next status was found,
                    // so preparations already at the last status are still re-saved with new audit
                    // values.
                    jobSamplePreparation.LastUpdatedBy = updatedBy;
                    jobSamplePreparation.LastUpdatedOn = updatedOn;
                }

                // One batch update saves every preparation's new PulverizerStatusID, BlockNumber
                // and audit fields together, after all history rows and Job updates.
                UpdateManyJobSamplePreparation(jobSamplePreparations);
            }

            // The rows are read again, so the caller gets what the data layer stored rather than
            // the objects changed in memory.
            return GetManyJobSamplePreparationByJobID(jobIDs);
        }

        private List<StatusSO> GetSamplePreparationStatusList(
                                int samplePreparationStatusTypeID,
                                int prepInProgressStatusFlag,
                                int millingFinishedStatusFlag,
                                out StatusSO readyToFinalize)
        {
            // The out parameter is assigned before any other work so it has a value on every path.
            readyToFinalize = null;
            StatusService statusService = new StatusService();
            // Get sample preparation status list
            List<StatusSO> retList = statusService.GetStatusByStatusTypeID(samplePreparationStatusTypeID);

            // Find the preparation in progress status and put it immediately below waiting for preparation
            StatusSO prepInProgress = retList
                                        .Where(x => ((x.Flags.GetValueOrDefault() & prepInProgressStatusFlag) == prepInProgressStatusFlag))
                                        .FirstOrDefault();
            // A status matches when all bits of the flag argument are set in its Flags, with null
            // Flags treated as 0. For example, flag 4 matches Flags 6, because 6 & 4 = 4, but not
            // Flags 2. A flag argument of 0 matches the first status.
            if (prepInProgress != null)
            {
                retList.Remove(prepInProgress);
                // The matched status is moved to index 1, second in the list; for example, [A, B,
                // P, C] becomes [A, P, B, C]. At least one other status must remain after the
                // removal, or Insert(1) throws ArgumentOutOfRangeException.
                retList.Insert(1, prepInProgress);
            }

            // Find the milling finished status
            readyToFinalize = retList.Find((s) => ((s.Flags.GetValueOrDefault() & millingFinishedStatusFlag) == millingFinishedStatusFlag));

            // Remove the "weighing", "milling", "Crush-Split" and "Preparation Finished" statuses
            List<StatusSO> finalList = new List<StatusSO>();
            // readyToFinalize was taken from the reordered full list before this filter, so it can
            // refer to a status that is not in the returned list.
            foreach (StatusSO s in retList)
            {
                bool addStatus = true;
                // Contains is a case-sensitive substring test, so any name including one of these
                // four strings is dropped, not only exact matches. The kept statuses stay in their
                // existing order, which defines the step sequence used by GetPrepareNextStatus.
                if (s.StatusName.Contains("Weighing") ||
                    s.StatusName.Contains("Milling") ||
                    s.StatusName.Contains("Crush-Split") ||
                    s.StatusName.Contains("Preparation Finished"))
                {
                    addStatus = false;
                }
                if (addStatus)
                {
                    // The returned list is always a new, non-null list, and may be empty if every
                    // status was filtered out.
                    finalList.Add(s);
                }
            }

            return finalList;
        }

        private StatusSO GetPrepareNextStatus(
                                JobSamplePreparationSO jobSamplePreparation,
                                List<StatusSO> samplePreparationStatusList)
        {
            StatusSO nextStatus = null;

            if (jobSamplePreparation != null && samplePreparationStatusList != null)
            {
                // PulverizerStatusID is compared with null treated as 0. FindIndex returns -1 when
                // no status matches, so a preparation whose status is missing from the list moves
                // to the first entry.
                int jobCurrentStatusOrder = samplePreparationStatusList.FindIndex((s) => (s.StatusID == jobSamplePreparation.PulverizerStatusID.GetValueOrDefault()));

                // For example, with five statuses an index of 4 gives 4 < 4, which is false, so
                // the result is null and the preparation stays put. An index of -1 gives entry 0.
                // An empty list gives -1 < -1, which is false, so the result is null.
                if (jobCurrentStatusOrder < samplePreparationStatusList.Count - 1)
                {
                    nextStatus = samplePreparationStatusList[jobCurrentStatusOrder + 1];
                }
                else
                {
                    nextStatus = null;
                }
            }

            return nextStatus;
        }

        private string UpdateJobSamplePreparationStatus(
                                    JobSamplePreparationSO jobSamplePreparation,
                                    StatusSO nextStatus,
                                    StatusSO readyToFinalize,
                                    List<StatusSO> samplePreparationStatusList,
                                    int STATUS_JOB_READY_FOR_ANALYSIS,
                                    int STATUS_JOB_ANALYSIS_STARTED,
                                    string updatedBy,
                                    DateTime updatedOn)
        {
            // The returned string is never given a value other than empty;
            // ChangeNextPreparationStatus does not read it.
            string wmessage = string.Empty;
            // Insert a record in the job status history
            JobStatusHistory jobStatusHistory = new JobStatusHistory();
            jobStatusHistory.JobID = jobSamplePreparation.JobID;
            jobStatusHistory.JobStatusHistoryTypeID = 2; // Preparation Status Change
            // OldID takes the preparation's status before the change, so it must be read before
            // PulverizerStatusID is overwritten below; it may be null.
            jobStatusHistory.OldID = jobSamplePreparation.PulverizerStatusID;
            jobStatusHistory.NewID = nextStatus.StatusID;
            jobStatusHistory.UserName = updatedBy;
            jobStatusHistory.RecordDateTime = updatedOn;
            JobStatusHistoryDataController jobStatusHistoryDataController = new JobStatusHistoryDataController();
            // The history row is inserted at once through its own controller, before the
            // preparation row itself is saved by the caller's batch update.
            jobStatusHistoryDataController.InsertOne(jobStatusHistory);

            // This changes only the in-memory SO. The new status reaches the database when
            // ChangeNextPreparationStatus calls UpdateManyJobSamplePreparation.
            jobSamplePreparation.PulverizerStatusID = nextStatus.StatusID;

            // BlockNumber becomes 2 only when the new status is the readyToFinalize status;
            // otherwise BlockNumber is left as it was.
            if (readyToFinalize != null)
            {
                if (jobSamplePreparation.PulverizerStatusID.HasValue)
                {
                    if (jobSamplePreparation.PulverizerStatusID.Value == readyToFinalize.StatusID)
                    {
                        jobSamplePreparation.BlockNumber = 2;
                    }
                }
            }

            // The Job row's percentage and finish date are updated straight away, based on the new
            // status's Flags.
            UpdatePreparationPercentage(jobSamplePreparation, nextStatus, STATUS_JOB_READY_FOR_ANALYSIS, STATUS_JOB_ANALYSIS_STARTED, updatedBy, updatedOn);

            return wmessage;
        }

        private void UpdatePreparationPercentage(JobSamplePreparationSO jobSamplePreparation, StatusSO preparationStatus, int STATUS_JOB_READY_FOR_ANALYSIS,int STATUS_JOB_ANALYSIS_STARTED, string updatedBy, DateTime updatedOn)
        {
            if (preparationStatus != null)
            {
                int percentageComplete = 0;
                // finishedDate holds SQL text, either the word null or a quoted timestamp, and is
                // placed into the SET clause without further quoting.
                string finishedDate = "null";

                // The switch compares the whole Flags value for equality, with null treated as 0.
                // A status with several bits set, such as 6, or with no flags, falls to the
                // default of 0 percent.
                switch (preparationStatus.Flags.GetValueOrDefault())
                {
                    case 1: // Waiting For Preparation - 0%
                        percentageComplete = 0;
                        finishedDate = "null";
                        break;
                    case 256: // SS-Sort - 10%
                        percentageComplete = 10;
                        finishedDate = "null";
                        break;
                    case 1024: // Crush-Split Calc - 20%
                        percentageComplete = 20;
                        finishedDate = "null";
                        break;
                    case 2048: // Crush-Split - 25%
                        percentageComplete = 25;
                        finishedDate = "null";
                        break;
                    case 2: // CS-Riffle - 30% in SA Duplicates
                        percentageComplete = 30;
                        finishedDate = "null";
                        break;
                    case 4: // RS-Riffle - 50%
                        percentageComplete = 50;
                        finishedDate = "null";
                        break;
                    case 8: // KS-Riffle - 50%
                        percentageComplete = 50;
                        finishedDate = "null";
                        break;
                    case 16: // B-Separation - 75%
                        percentageComplete = 75;
                        finishedDate = "null";
                        break;
                    case 32: // CT-Check - 75%
                        percentageComplete = 75;
                        finishedDate = "null";
                        break;
                    case 64: // RT-Cone - 90%
                        percentageComplete = 90;
                        finishedDate = "null";
                        break;
                    case 128: // Preparation Finished - 100%
                        percentageComplete = 100;
                        // For example, updatedOn of 5 March 2024 at 14:07:09.250 gives the text
                        // '2024-03-05 14:07:09.250', including its quotes.
                        finishedDate = "'" + updatedOn.ToString("yyyy-MM-dd HH:mm:ss.fff") + "'";
                        break;
                    default:
                        percentageComplete = 0;
                        finishedDate = "null";
                        break;
                }

                // Only an exact Flags value of 128 changes the job status as well; null Flags
                // compare as not equal.
                if (preparationStatus.Flags == 128)
                {
                    string jobName = jobSamplePreparation.JobName;
                    var param = new WCFSearchParameter();
                    // The search arguments are positional: true and null in SearchObjects, 8 at
                    // index 13 of 17 ints, the job name at index 7 of 11 strings, and three null
                    // longs. What each position filters is defined by BatchService.BatchSearch.
                    param.SearchObjects = new object[] { true, null };
                    param.SearchInts = new int?[]
                    {
                        null,null,null,null,null,null,null,null,null,null,null,null,null,
                        8, // Status ID
                        null,null,null
                    };
                    param.SearchStrings = new string[] { null, null, null, null, null, null, null, jobName, null, null, null };
                    param.SearchBigInts = new long?[3];
                    BatchService batchService = new BatchService();
                    List<BatchSO> batchSOList = batchService.BatchSearch(param);
                    // The job becomes ready for analysis unless at least one matching batch
                    // exists, in which case it is marked as analysis started.
                    int statusID = STATUS_JOB_READY_FOR_ANALYSIS;
                    if (batchSOList.Count > 0)
                    {
                        statusID = STATUS_JOB_ANALYSIS_STARTED;
                    }
                    // For example, with a ready-for-analysis ID of 12 this gives "
                    // SamplePrepPcComplete = 100, PrepFinishedDate = '2024-03-05 14:07:09.250',
                    // StatusID = 12 ".
                    string fieldValueSect = string.Format(" SamplePrepPcComplete = {0}, PrepFinishedDate = {1}, StatusID = {2} ", percentageComplete, finishedDate, statusID);
                    // The result of this call is ignored. A failed Job update is logged and the
                    // exception reaches the caller.
                    UpdatePartialJobData(jobSamplePreparation.JobID, fieldValueSect);
                }
                else
                {
                    // Every status other than 128 writes PrepFinishedDate = null, clearing any
                    // earlier finish date. For example, Flags 4 gives " SamplePrepPcComplete = 50,
                    // PrepFinishedDate = null ".
                    string fieldValueSect = string.Format(" SamplePrepPcComplete = {0}, PrepFinishedDate = {1} ", percentageComplete, finishedDate);
                    UpdatePartialJobData(jobSamplePreparation.JobID, fieldValueSect);
                }
            }
        }

        /// <summary>
        /// Runs an UPDATE on the Job table with the given SET fragment, which is inserted into the
        /// SQL text verbatim. Any exception is logged and rethrown.
        /// </summary>
        private bool UpdatePartialJobData(long jobID, string fieldValueSet)
        {
            try
            {
                // The SET fragment and job ID are formatted into the statement. For example, job
                // 17 with the fragment above gives "UPDATE Job SET  SamplePrepPcComplete = 50,
                // PrepFinishedDate = null  WHERE JobID = 17".
                string sqlText = string.Format("UPDATE Job SET {0} WHERE JobID = {1}", fieldValueSet, jobID);
                WCFSearchParameter parameter = new WCFSearchParameter();
                string[] results = { "JobID" };
                parameter.SearchStrings = results;
                // The UPDATE text is sent through the same generic search call as the queries, in
                // the third slot, with empty strings in the first two slots.
                parameter.SearchObjects = new object[] { string.Empty, string.Empty, sqlText };
                CommonService commonService = new CommonService();

                commonService.GenericSearchILSQL(parameter);

                // This is reached only when GenericSearchILSQL did not throw; failures leave
                // through the catch, so callers see either true or an exception.
                return true;
            }
            catch (Exception ex)
            {
                //Log the exception
                BVLogger.LogException("Error in OblavanServiceLibrary JobSamplePreparationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Translate the JobSamplePreparation BusinessEntity to the JobSamplePreparation ServiceObject
        /// </summary>
        /// <param name="jobSamplePreparation">JobSamplePreparation object to translate</param>
        /// <param name="jobSamplePreparationSO">JobSamplePreparation serviceobject by reference</param>
        private void TranslateJobSamplePreparationBEToSO(JobSamplePreparation jobSamplePreparation, ref JobSamplePreparationSO jobSamplePreparationSO)
        {
            //If the JobSamplePreparation is null, don't translate
            if (jobSamplePreparation == null)
                return;

            //Translate each field from the business entity to the service object
            jobSamplePreparationSO.CreatedBy = jobSamplePreparation.CreatedBy;
            // Each property is copied one by one. This list has to match
            // TranslateJobSamplePreparationSOToBE entry for entry; a property left out of either
            // one is lost when an SO goes to the data layer and is read back.
            jobSamplePreparationSO.CreatedOn = jobSamplePreparation.CreatedOn;
            jobSamplePreparationSO.CrusherID = jobSamplePreparation.CrusherID;
            jobSamplePreparationSO.CrushingStatus = jobSamplePreparation.CrushingStatus;
            jobSamplePreparationSO.DryingStatusID = jobSamplePreparation.DryingStatusID;
            jobSamplePreparationSO.DryingTime = jobSamplePreparation.DryingTime;
            jobSamplePreparationSO.JobID = jobSamplePreparation.JobID;
            jobSamplePreparationSO.JobStatusID = jobSamplePreparation.JobStatusID;
            jobSamplePreparationSO.JobName = jobSamplePreparation.JobName;
            jobSamplePreparationSO.JobSamplePreparationID = jobSamplePreparation.JobSamplePreparationID;
            jobSamplePreparationSO.LabelPrintingDone = jobSamplePreparation.LabelPrintingDone;
            jobSamplePreparationSO.LastUpdatedBy = jobSamplePreparation.LastUpdatedBy;
            jobSamplePreparationSO.LastUpdatedOn = jobSamplePreparation.LastUpdatedOn;
            jobSamplePreparationSO.OvenInTime = jobSamplePreparation.OvenInTime;
            jobSamplePreparationSO.OvenOutTime = jobSamplePreparation.OvenOutTime;
            jobSamplePreparationSO.PacketAndBoxStatus = jobSamplePreparation.PacketAndBoxStatus;
            jobSamplePreparationSO.PreparationLocationID = jobSamplePreparation.PreparationLocationID;
            jobSamplePreparationSO.PreparationMode = jobSamplePreparation.PreparationMode;
            jobSamplePreparationSO.PreWeighingStatus = jobSamplePreparation.PreWeighingStatus;
            jobSamplePreparationSO.PulverizerID = jobSamplePreparation.PulverizerID;
            jobSamplePreparationSO.PulverizerStatusID = jobSamplePreparation.PulverizerStatusID;
            jobSamplePreparationSO.SieveSpecification = jobSamplePreparation.SieveSpecification;

            // Client, count and oven fields travel with the preparation as well, so an SO read
            // through any getter carries them into later updates unchanged.
            jobSamplePreparationSO.ClientName = jobSamplePreparation.ClientName;
            jobSamplePreparationSO.ClientID = jobSamplePreparation.ClientID;
            jobSamplePreparationSO.SampleCount = jobSamplePreparation.SampleCount;
            jobSamplePreparationSO.SplitSampleCount = jobSamplePreparation.SplitSampleCount;
            jobSamplePreparationSO.WeighedSampleCount = jobSamplePreparation.WeighedSampleCount;
            jobSamplePreparationSO.JobMessageCount = jobSamplePreparation.JobMessageCount;
            jobSamplePreparationSO.JobOvens = jobSamplePreparation.JobOvens;
            jobSamplePreparationSO.JobPriorityStatusID = jobSamplePreparation.JobPriorityStatusID;

            jobSamplePreparationSO.DateReceived =jobSamplePreparation.DateReceived;
            jobSamplePreparationSO.Age = jobSamplePreparation.Age;
            jobSamplePreparationSO.PrepOrder = jobSamplePreparation.PrepOrder;
            // BlockNumber is copied both ways, which lets the value set by
            // UpdateJobSamplePreparationStatus reach the batch update.
            jobSamplePreparationSO.BlockNumber = jobSamplePreparation.BlockNumber;
            jobSamplePreparationSO.SizingDone = jobSamplePreparation.SizingDone;
            jobSamplePreparationSO.LocationID = jobSamplePreparation.LocationID;
            jobSamplePreparationSO.Flags = jobSamplePreparation.Flags;
            jobSamplePreparationSO.SampleID = jobSamplePreparation.SampleID;
            jobSamplePreparationSO.ClientSampleNo = jobSamplePreparation.ClientSampleNo;
            jobSamplePreparationSO.PrepFinishedDate = jobSamplePreparation.PrepFinishedDate;
            jobSamplePreparationSO.PrepFinishedBy = jobSamplePreparation.PrepFinishedBy;
            jobSamplePreparationSO.WorkTypeID = jobSamplePreparation.WorkTypeID;
            jobSamplePreparationSO.EstimatedDaysToFinish = jobSamplePreparation.EstimatedDaysToFinish;
            jobSamplePreparationSO.CoalTypeID = jobSamplePreparation.CoalTypeID;
            jobSamplePreparationSO.SpecType = jobSamplePreparation.SpecType;

            jobSamplePreparationSO.SetupBy = jobSamplePreparation.SetupBy;
            jobSamplePreparationSO.SetupOn = jobSamplePreparation.SetupOn;
            jobSamplePreparationSO.PreppedBy = jobSamplePreparation.PreppedBy;
            jobSamplePreparationSO.PreppedOn = jobSamplePreparation.PreppedOn;
            jobSamplePreparationSO.CheckedBy = jobSamplePreparation.CheckedBy;
            jobSamplePreparationSO.CheckedOn = jobSamplePreparation.CheckedOn;
            jobSamplePreparationSO.Team = jobSamplePreparation.Team;
            jobSamplePreparationSO.IsActivatedOn = jobSamplePreparation.IsActivatedOn;
            jobSamplePreparationSO.TargetDate = jobSamplePreparation.TargetDate;
            jobSamplePreparationSO.GradeName = jobSamplePreparation.GradeName;
            jobSamplePreparationSO.ProductName = jobSamplePreparation.ProductName;

            jobSamplePreparationSO.FirstClientSampleNo = jobSamplePreparation.FirstClientSampleNo;
            jobSamplePreparationSO.LastClientSampleNo = jobSamplePreparation.LastClientSampleNo;

            jobSamplePreparationSO.JobCreatedOn = jobSamplePreparation.JobCreatedOn;
            jobSamplePreparationSO.ProductionListPriority = jobSamplePreparation.ProductionListPriority;
            jobSamplePreparationSO.StorageItemID = jobSamplePreparation.StorageItemID;
        }

        /// <summary>
        /// Translate the JobSamplePreparation ServiceObject to the JobSamplePreparation BusinessEntity
        /// </summary>
        /// <param name="jobSamplePreparationBE">JobSamplePreparation business entity by reference</param>
        /// <param name="jobSamplePreparationSO">JobSamplePreparation service object</param>
        private void TranslateJobSamplePreparationSOToBE(ref JobSamplePreparation jobSamplePreparationBE, JobSamplePreparationSO jobSamplePreparationSO)
        {
            //Translate each field from the JobSamplePreparation service object to the JobSamplePreparation BusinessEntity
            jobSamplePreparationBE.CreatedBy = jobSamplePreparationSO.CreatedBy;
            // Unlike the reverse translator, this one does not check for null; a null service
            // object throws NullReferenceException on the first assignment, and the calling method
            // logs and rethrows it.
            jobSamplePreparationBE.CreatedOn = jobSamplePreparationSO.CreatedOn;
            jobSamplePreparationBE.CrusherID = jobSamplePreparationSO.CrusherID;
            jobSamplePreparationBE.CrushingStatus = jobSamplePreparationSO.CrushingStatus;
            jobSamplePreparationBE.DryingStatusID = jobSamplePreparationSO.DryingStatusID;
            jobSamplePreparationBE.DryingTime = jobSamplePreparationSO.DryingTime;
            jobSamplePreparationBE.JobID = jobSamplePreparationSO.JobID;
            jobSamplePreparationBE.JobStatusID = jobSamplePreparationSO.JobStatusID;
            jobSamplePreparationBE.JobName = jobSamplePreparationSO.JobName;
            jobSamplePreparationBE.JobSamplePreparationID = jobSamplePreparationSO.JobSamplePreparationID;
            jobSamplePreparationBE.LabelPrintingDone = jobSamplePreparationSO.LabelPrintingDone;
            jobSamplePreparationBE.LastUpdatedBy = jobSamplePreparationSO.LastUpdatedBy;
            jobSamplePreparationBE.LastUpdatedOn = jobSamplePreparationSO.LastUpdatedOn;
            jobSamplePreparationBE.OvenInTime = jobSamplePreparationSO.OvenInTime;
            jobSamplePreparationBE.OvenOutTime = jobSamplePreparationSO.OvenOutTime;
            jobSamplePreparationBE.PacketAndBoxStatus = jobSamplePreparationSO.PacketAndBoxStatus;
            jobSamplePreparationBE.PreparationLocationID = jobSamplePreparationSO.PreparationLocationID;
            jobSamplePreparationBE.PreparationMode = jobSamplePreparationSO.PreparationMode;
            jobSamplePreparationBE.PreWeighingStatus = jobSamplePreparationSO.PreWeighingStatus;
            jobSamplePreparationBE.PulverizerID = jobSamplePreparationSO.PulverizerID;
            // PulverizerStatusID is the field ChangeNextPreparationStatus advances, so this
            // assignment carries the new status into UpdateMany.
            jobSamplePreparationBE.PulverizerStatusID = jobSamplePreparationSO.PulverizerStatusID;
            jobSamplePreparationBE.SieveSpecification = jobSamplePreparationSO.SieveSpecification;
            jobSamplePreparationBE.ClientName = jobSamplePreparationSO.ClientName;
            jobSamplePreparationBE.ClientID = jobSamplePreparationSO.ClientID;
            jobSamplePreparationBE.SampleCount = jobSamplePreparationSO.SampleCount;
            jobSamplePreparationBE.SplitSampleCount = jobSamplePreparationSO.SplitSampleCount;
            jobSamplePreparationBE.WeighedSampleCount = jobSamplePreparationSO.WeighedSampleCount;
            jobSamplePreparationBE.JobMessageCount = jobSamplePreparationSO.JobMessageCount;
            jobSamplePreparationBE.JobOvens = jobSamplePreparationSO.JobOvens;
            jobSamplePreparationBE.JobPriorityStatusID = jobSamplePreparationSO.JobPriorityStatusID;

            jobSamplePreparationBE.DateReceived = jobSamplePreparationSO.DateReceived;
            jobSamplePreparationBE.Age = jobSamplePreparationSO.Age;
            jobSamplePreparationBE.PrepOrder = jobSamplePreparationSO.PrepOrder;
            jobSamplePreparationBE.BlockNumber = jobSamplePreparationSO.BlockNumber;
            jobSamplePreparationBE.SizingDone = jobSamplePreparationSO.SizingDone;
            jobSamplePreparationBE.LocationID = jobSamplePreparationSO.LocationID;
            jobSamplePreparationBE.Flags = jobSamplePreparationSO.Flags;
            jobSamplePreparationBE.SampleID = jobSamplePreparationSO.SampleID;
            jobSamplePreparationBE.ClientSampleNo = jobSamplePreparationSO.ClientSampleNo;
            jobSamplePreparationBE.PrepFinishedDate = jobSamplePreparationSO.PrepFinishedDate;
            jobSamplePreparationBE.PrepFinishedBy = jobSamplePreparationSO.PrepFinishedBy;
            jobSamplePreparationBE.WorkTypeID = jobSamplePreparationSO.WorkTypeID;
            jobSamplePreparationBE.EstimatedDaysToFinish = jobSamplePreparationSO.EstimatedDaysToFinish;
            jobSamplePreparationBE.CoalTypeID = jobSamplePreparationSO.CoalTypeID;
            jobSamplePreparationBE.SpecType = jobSamplePreparationSO.SpecType;

            jobSamplePreparationBE.SetupBy = jobSamplePreparationSO.SetupBy;
            jobSamplePreparationBE.SetupOn = jobSamplePreparationSO.SetupOn;
            jobSamplePreparationBE.PreppedBy = jobSamplePreparationSO.PreppedBy;
            jobSamplePreparationBE.PreppedOn = jobSamplePreparationSO.PreppedOn;
            jobSamplePreparationBE.CheckedBy = jobSamplePreparationSO.CheckedBy;
            jobSamplePreparationBE.CheckedOn = jobSamplePreparationSO.CheckedOn;
            jobSamplePreparationBE.Team = jobSamplePreparationSO.Team;
            jobSamplePreparationBE.IsActivatedOn = jobSamplePreparationSO.IsActivatedOn;
            jobSamplePreparationBE.TargetDate = jobSamplePreparationSO.TargetDate;
            jobSamplePreparationBE.GradeName = jobSamplePreparationSO.GradeName;
            jobSamplePreparationBE.ProductName = jobSamplePreparationSO.ProductName;

            jobSamplePreparationBE.FirstClientSampleNo = jobSamplePreparationSO.FirstClientSampleNo;
            jobSamplePreparationBE.LastClientSampleNo = jobSamplePreparationSO.LastClientSampleNo;
            
            jobSamplePreparationBE.JobCreatedOn = jobSamplePreparationSO.JobCreatedOn;
            jobSamplePreparationBE.ProductionListPriority = jobSamplePreparationSO.ProductionListPriority;
            // The last fields mirror the end of the reverse translator, keeping the two property
            // lists the same length and order.
            jobSamplePreparationBE.StorageItemID = jobSamplePreparationSO.StorageItemID;
        }

        #endregion

    }
}
