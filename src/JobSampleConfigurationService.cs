/*
 * Moves job sample configuration records between callers and the data layer, translating each
 * service object to a business entity before a write and each business entity back to a service
 * object after a read. Every public method creates its own data controller, keeps no state between
 * calls, and wraps its work in the same try/catch that logs the exception and rethrows it
 * unchanged. Two private translators do all the field copying, and both copy the same set of
 * properties. Reads build new service objects, while a single insert writes generated values back
 * onto the object the caller passed in.
 */
namespace BraveNor.LIMS.ServicesLibrary
{
    using System;
    using System.Collections.Generic;
    using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;
    using BusinessLogic = BraveNor.LIMS.DAL.BusinessLogic;
    using BraveNor.LIMS.ServiceObjects;
    using BraveNor.Utilities;
    using BraveNor.LIMS.DAL.BusinessEntities;


    /// <summary>
    /// Stateless facade over the job sample configuration data controller, so instances can be
    /// created freely and methods called in any order; nothing is cached between calls and each
    /// call opens its own controller.
    /// </summary>
    public class JobSampleConfigurationService
    {
        #region Native Methods

        /// <summary>
        /// Looks up one configuration by its int key and returns it as a service object; a new
        /// empty service object is created first so there is always something to fill and return.
        /// </summary>
        public JobSampleConfigurationSO GetJobSampleConfigurationByID(int id)
        {
            JobSampleConfigurationSO returnJobSampleConfiguration = new JobSampleConfigurationSO();
            try
            {
                BusinessLogic.JobSampleConfigurationDataController jobSampleConfigurationDataController = new BusinessLogic.JobSampleConfigurationDataController();
                BusinessEntities.JobSampleConfiguration jobSampleConfigurationBE = jobSampleConfigurationDataController.GetOne(id);
                // If GetOne yields null, the translator returns early and the caller receives a
                // default-constructed service object rather than null, so callers cannot test for
                // null to detect a missing record.
                TranslateJobSampleConfigurationBEToSO(jobSampleConfigurationBE, ref returnJobSampleConfiguration);
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the same exception with its original stack trace after
                // logging, so callers still see the failure; every method in this class repeats
                // this pattern.
                BVLogger.LogException("Error in OblavanServiceLibrary JobSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Reached only when no exception escaped the try block.
            return returnJobSampleConfiguration;
        }

        /// <summary>
        /// Returns all configurations belonging to one job, keyed by a long job id, in whatever
        /// order the controller yields them.
        /// </summary>
        public List<JobSampleConfigurationSO> GetJobSampleConfigurationByJobID(long jobId)
        {

            List<JobSampleConfigurationSO> jobSampleConfigurationSO = new List<JobSampleConfigurationSO>();
            try
            {
                BusinessLogic.JobSampleConfigurationDataController jobSampleConfigurationDataController = new BusinessLogic.JobSampleConfigurationDataController();
                // Each entity gets a fresh service object so list entries never share an instance;
                // if the controller yields nothing, the result is an empty list, not null.
                foreach (BusinessEntities.JobSampleConfiguration jobSampleConfigurationBE in jobSampleConfigurationDataController.GetJobSampleConfigurationByJobID(jobId))
                {
                    JobSampleConfigurationSO jobSampleConfiguration = new JobSampleConfigurationSO();
                    TranslateJobSampleConfigurationBEToSO(jobSampleConfigurationBE, ref jobSampleConfiguration);
                    jobSampleConfigurationSO.Add(jobSampleConfiguration);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobSampleConfigurationSO;
        }

        /// <summary>
        /// Fetches several configurations by a list of int keys and translates each result; the
        /// output follows the controller's result list, not necessarily the order or count of the
        /// ids passed in.
        /// </summary>
        public List<JobSampleConfigurationSO> GetManyJobSampleConfiguration(List<int> id)
        {
            List<JobSampleConfigurationSO> returnJobSampleConfiguration = new List<JobSampleConfigurationSO>();

            try
            {
                BusinessLogic.JobSampleConfigurationDataController jobSampleConfigurationDataController = new BusinessLogic.JobSampleConfigurationDataController();
                // The returned entity list is iterated directly, so a null entity in it becomes a
                // default service object in the output because of the translator's null check.
                List<BusinessEntities.JobSampleConfiguration> jobSampleConfigurationBE = jobSampleConfigurationDataController.GetMany(id);
                foreach (BusinessEntities.JobSampleConfiguration item in jobSampleConfigurationBE)
                {
                    JobSampleConfigurationSO jobSampleConfiguration = new JobSampleConfigurationSO();
                    TranslateJobSampleConfigurationBEToSO(item, ref jobSampleConfiguration);
                    returnJobSampleConfiguration.Add(jobSampleConfiguration);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnJobSampleConfiguration;
        }

        /// <summary>
        /// Reads every configuration through GetAll and translates each one into a new service
        /// object.
        /// </summary>
        public List<JobSampleConfigurationSO> GetAllJobSampleConfiguration()
        {
            List<JobSampleConfigurationSO> returnJobSampleConfiguration = new List<JobSampleConfigurationSO>();
            try
            {
                BusinessLogic.JobSampleConfigurationDataController jobSampleConfigurationDataController = new BusinessLogic.JobSampleConfigurationDataController();
                List<BusinessEntities.JobSampleConfiguration> jobSampleConfigurationBE = jobSampleConfigurationDataController.GetAll();
                foreach (BusinessEntities.JobSampleConfiguration item in jobSampleConfigurationBE)
                {
                    JobSampleConfigurationSO jobSampleConfiguration = new JobSampleConfigurationSO();
                    TranslateJobSampleConfigurationBEToSO(item, ref jobSampleConfiguration);
                    returnJobSampleConfiguration.Add(jobSampleConfiguration);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnJobSampleConfiguration;
        }

        /// <summary>
        /// Inserts one configuration and returns the same instance the caller supplied, now
        /// carrying the values the data layer assigned on insert.
        /// </summary>
        public JobSampleConfigurationSO InsertJobSampleConfiguration(JobSampleConfigurationSO jobSampleConfiguration)
        {

            try
            {
                BusinessEntities.JobSampleConfiguration jobSampleConfigurationBE = new BusinessEntities.JobSampleConfiguration();
                // The whole service object is copied, including its JobSampleConfigurationID and
                // audit fields; a null argument fails here inside the try block, so it is logged
                // and rethrown.
                TranslateJobSampleConfigurationSOToBE(ref jobSampleConfigurationBE, jobSampleConfiguration);
                BusinessLogic.JobSampleConfigurationDataController jobSampleConfigurationDataController = new BusinessLogic.JobSampleConfigurationDataController();
                jobSampleConfigurationBE = jobSampleConfigurationDataController.InsertOne(jobSampleConfigurationBE);
                // Only CreatedBy, CreatedOn and JobSampleConfigurationID are copied back from the
                // inserted entity; any other value the data layer changed stays as the caller sent
                // it.
                jobSampleConfiguration.CreatedBy = jobSampleConfigurationBE.CreatedBy;
                jobSampleConfiguration.CreatedOn = jobSampleConfigurationBE.CreatedOn;
                jobSampleConfiguration.JobSampleConfigurationID = jobSampleConfigurationBE.JobSampleConfigurationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return jobSampleConfiguration;
        }

        /// <summary>
        /// Translates every input into an entity, inserts them in one controller call, then builds
        /// brand-new service objects from what InsertMany returns, so the caller's input objects
        /// are left unchanged and the result is a separate list.
        /// </summary>
        public List<JobSampleConfigurationSO> InsertManyJobSampleConfiguration(List<JobSampleConfigurationSO> jobSampleConfigurations)
        {
            List<JobSampleConfigurationSO> returnJobSampleConfiguration = new List<JobSampleConfigurationSO>();
            try
            {

                List<BusinessEntities.JobSampleConfiguration> jobSampleConfigurationsBE =
                    new List<BusinessEntities.JobSampleConfiguration>();
                // A null element in the input list throws inside the translator, which aborts the
                // batch before the controller is ever called.
                foreach (JobSampleConfigurationSO jobSampleConfigurationSO in jobSampleConfigurations)
                {
                    BusinessEntities.JobSampleConfiguration jobSampleConfigurationBE = new BusinessEntities.JobSampleConfiguration();
                    TranslateJobSampleConfigurationSOToBE(ref jobSampleConfigurationBE, jobSampleConfigurationSO);
                    jobSampleConfigurationsBE.Add(jobSampleConfigurationBE);
                }

                BusinessLogic.JobSampleConfigurationDataController jobSampleConfigurationDataController = new BusinessLogic.JobSampleConfigurationDataController();
                List<BusinessEntities.JobSampleConfiguration> jobSampleConfigurationBEList = jobSampleConfigurationDataController.InsertMany(jobSampleConfigurationsBE);

                // Results come from the controller's returned list, so fully populated records,
                // including generated ids, are read from it rather than from the inputs.
                foreach (BusinessEntities.JobSampleConfiguration item in jobSampleConfigurationBEList)
                {
                    JobSampleConfigurationSO jobSampleConfiguration = new JobSampleConfigurationSO();
                    TranslateJobSampleConfigurationBEToSO(item, ref jobSampleConfiguration);
                    returnJobSampleConfiguration.Add(jobSampleConfiguration);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnJobSampleConfiguration;
        }

        /// <summary>
        /// Updates one record by translating the full service object into a new entity and handing
        /// it to UpdateOne; nothing is written back to the caller's object.
        /// </summary>
        public void UpdateJobSampleConfiguration(JobSampleConfigurationSO jobSampleConfiguration)
        {
            try
            {
                BusinessEntities.JobSampleConfiguration jobSampleConfigurationBE = new BusinessEntities.JobSampleConfiguration();
                // All properties, audit fields included, are taken from the caller's object, so
                // whatever values it holds are what the controller receives.
                TranslateJobSampleConfigurationSOToBE(ref jobSampleConfigurationBE, jobSampleConfiguration);
                BusinessLogic.JobSampleConfigurationDataController jobSampleConfigurationDataController = new BusinessLogic.JobSampleConfigurationDataController();
                jobSampleConfigurationDataController.UpdateOne(jobSampleConfigurationBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list first and only then makes one UpdateMany call, so a
        /// translation failure on any element stops before any update is sent.
        /// </summary>
        public void UpdateManyJobSampleConfiguration(List<JobSampleConfigurationSO> jobSampleConfigurations)
        {

            try
            {
                List<BusinessEntities.JobSampleConfiguration> jobSampleConfigurationsBE =
                    new List<BusinessEntities.JobSampleConfiguration>();
                foreach (JobSampleConfigurationSO jobSampleConfigurationSO in jobSampleConfigurations)
                {
                    BusinessEntities.JobSampleConfiguration jobSampleConfigurationBE = new BusinessEntities.JobSampleConfiguration();
                    TranslateJobSampleConfigurationSOToBE(ref jobSampleConfigurationBE, jobSampleConfigurationSO);
                    jobSampleConfigurationsBE.Add(jobSampleConfigurationBE);
                }
                BusinessLogic.JobSampleConfigurationDataController jobSampleConfigurationDataController = new BusinessLogic.JobSampleConfigurationDataController();
                jobSampleConfigurationDataController.UpdateMany(jobSampleConfigurationsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes one record by passing a fully translated entity to DeleteOne; which properties
        /// the controller uses to find the row is decided there.
        /// </summary>
        public void DeleteJobSampleConfiguration(JobSampleConfigurationSO jobSampleConfiguration)
        {

            try
            {
                BusinessEntities.JobSampleConfiguration jobSampleConfigurationBE = new BusinessEntities.JobSampleConfiguration();
                TranslateJobSampleConfigurationSOToBE(ref jobSampleConfigurationBE, jobSampleConfiguration);
                BusinessLogic.JobSampleConfigurationDataController jobSampleConfigurationDataController = new BusinessLogic.JobSampleConfigurationDataController();
                jobSampleConfigurationDataController.DeleteOne(jobSampleConfigurationBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the full entity list before the single DeleteMany call; an empty input list
        /// produces an empty entity list that is still passed to the controller.
        /// </summary>
        public void DeleteManyJobSampleConfiguration(List<JobSampleConfigurationSO> jobSampleConfigurations)
        {

            try
            {
                List<BusinessEntities.JobSampleConfiguration> jobSampleConfigurationsBE =
                    new List<BusinessEntities.JobSampleConfiguration>();
                foreach (JobSampleConfigurationSO jobSampleConfigurationSO in jobSampleConfigurations)
                {
                    BusinessEntities.JobSampleConfiguration jobSampleConfigurationBE = new BusinessEntities.JobSampleConfiguration();
                    TranslateJobSampleConfigurationSOToBE(ref jobSampleConfigurationBE, jobSampleConfigurationSO);
                    jobSampleConfigurationsBE.Add(jobSampleConfigurationBE);
                }
                BusinessLogic.JobSampleConfigurationDataController jobSampleConfigurationDataController = new BusinessLogic.JobSampleConfigurationDataController();
                jobSampleConfigurationDataController.DeleteMany(jobSampleConfigurationsBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Removes the configurations for a job by passing the job id straight to the controller,
        /// with no translation step.
        /// </summary>
        public void DeleteJobSampleConfigurationByJobID(long iJobID)
        {
            try
            {
                var addSampleConfigDC = new BusinessLogic.JobSampleConfigurationDataController();
                addSampleConfigDC.DeleteJobConfigurationByJobID(iJobID);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Copies each property from a business entity onto an existing service object; the object
        /// is filled in place and the ref reference is never reassigned.
        /// </summary>
        private void TranslateJobSampleConfigurationBEToSO(BusinessEntities.JobSampleConfiguration jobSampleConfiguration,
            ref JobSampleConfigurationSO jobSampleConfigurationSO)
        {
            // A null entity leaves the target untouched at its constructed defaults, which is what
            // lets the read methods return empty objects instead of failing.
            if (jobSampleConfiguration == null) return;

            jobSampleConfigurationSO.CreatedBy = jobSampleConfiguration.CreatedBy;
            jobSampleConfigurationSO.CreatedOn = jobSampleConfiguration.CreatedOn;
            jobSampleConfigurationSO.LastUpdatedBy = jobSampleConfiguration.LastUpdatedBy;
            jobSampleConfigurationSO.LastUpdatedOn = jobSampleConfiguration.LastUpdatedOn;
            jobSampleConfigurationSO.JobID = jobSampleConfiguration.JobID;
            jobSampleConfigurationSO.JobSampleConfigurationID = jobSampleConfiguration.JobSampleConfigurationID;
            jobSampleConfigurationSO.CycleSize = jobSampleConfiguration.CycleSize;
            jobSampleConfigurationSO.ExtraBlankAt = jobSampleConfiguration.ExtraBlankAt;
            jobSampleConfigurationSO.FirstSampleNumber = jobSampleConfiguration.FirstSampleNumber;
            jobSampleConfigurationSO.FixedDuplicateAt = jobSampleConfiguration.FixedDuplicateAt;
            jobSampleConfigurationSO.FixedStandardAt = jobSampleConfiguration.FixedStandardAt;
            jobSampleConfigurationSO.IncrementBetween = jobSampleConfiguration.IncrementBetween;
            jobSampleConfigurationSO.LastSampleNumber = jobSampleConfiguration.LastSampleNumber;
            jobSampleConfigurationSO.NumberInRanges = jobSampleConfiguration.NumberInRanges;
            jobSampleConfigurationSO.Prefix = jobSampleConfiguration.Prefix;
            jobSampleConfigurationSO.RandomDuplicatePerCycle = jobSampleConfiguration.RandomDuplicatePerCycle;
            jobSampleConfigurationSO.RandomSplitPerCycle = jobSampleConfiguration.RandomSplitPerCycle;
            jobSampleConfigurationSO.RandomStandardPerCycle = jobSampleConfiguration.RandomStandardPerCycle;
            jobSampleConfigurationSO.Suffix = jobSampleConfiguration.Suffix;
            jobSampleConfigurationSO.SampleNumber = jobSampleConfiguration.SampleNumber;
            jobSampleConfigurationSO.IncrementWithin = jobSampleConfiguration.IncrementWithin;
            jobSampleConfigurationSO.DecimalPlaces = jobSampleConfiguration.DecimalPlaces;
            jobSampleConfigurationSO.NoofDigits = jobSampleConfiguration.NoofDigits;
            jobSampleConfigurationSO.Flags = jobSampleConfiguration.Flags;
            jobSampleConfigurationSO.JobSampleSequence = jobSampleConfiguration.JobSampleSequence;
        }

        /// <summary>
        /// Mirror of the entity-to-service translator, copying the same properties in the same
        /// order onto an existing entity; a property added to either type must be added to both
        /// translators, or it will be silently dropped on reads or writes.
        /// </summary>
        private void TranslateJobSampleConfigurationSOToBE(ref BusinessEntities.JobSampleConfiguration jobSampleConfigurationBE,
            JobSampleConfigurationSO jobSampleConfiguration)
        {
            // No null check is made here, so a null service object raises an exception on this
            // first access, inside the caller's try block.
            jobSampleConfigurationBE.CreatedBy = jobSampleConfiguration.CreatedBy;
            jobSampleConfigurationBE.CreatedOn = jobSampleConfiguration.CreatedOn;
            jobSampleConfigurationBE.LastUpdatedBy = jobSampleConfiguration.LastUpdatedBy;
            jobSampleConfigurationBE.LastUpdatedOn = jobSampleConfiguration.LastUpdatedOn;
            jobSampleConfigurationBE.JobID = jobSampleConfiguration.JobID;
            jobSampleConfigurationBE.JobSampleConfigurationID = jobSampleConfiguration.JobSampleConfigurationID;
            jobSampleConfigurationBE.CycleSize = jobSampleConfiguration.CycleSize;
            jobSampleConfigurationBE.ExtraBlankAt = jobSampleConfiguration.ExtraBlankAt;
            jobSampleConfigurationBE.FirstSampleNumber = jobSampleConfiguration.FirstSampleNumber;
            jobSampleConfigurationBE.FixedDuplicateAt = jobSampleConfiguration.FixedDuplicateAt;
            jobSampleConfigurationBE.FixedStandardAt = jobSampleConfiguration.FixedStandardAt;
            jobSampleConfigurationBE.IncrementBetween = jobSampleConfiguration.IncrementBetween;
            jobSampleConfigurationBE.LastSampleNumber = jobSampleConfiguration.LastSampleNumber;
            jobSampleConfigurationBE.NumberInRanges = jobSampleConfiguration.NumberInRanges;
            jobSampleConfigurationBE.Prefix = jobSampleConfiguration.Prefix;
            jobSampleConfigurationBE.RandomDuplicatePerCycle = jobSampleConfiguration.RandomDuplicatePerCycle;
            jobSampleConfigurationBE.RandomSplitPerCycle = jobSampleConfiguration.RandomSplitPerCycle;
            jobSampleConfigurationBE.RandomStandardPerCycle = jobSampleConfiguration.RandomStandardPerCycle;
            jobSampleConfigurationBE.Suffix = jobSampleConfiguration.Suffix;
            jobSampleConfigurationBE.SampleNumber = jobSampleConfiguration.SampleNumber;
            jobSampleConfigurationBE.IncrementWithin = jobSampleConfiguration.IncrementWithin;
            jobSampleConfigurationBE.DecimalPlaces = jobSampleConfiguration.DecimalPlaces;
            jobSampleConfigurationBE.NoofDigits = jobSampleConfiguration.NoofDigits;
            jobSampleConfigurationBE.Flags = jobSampleConfiguration.Flags;
            jobSampleConfigurationBE.JobSampleSequence = jobSampleConfiguration.JobSampleSequence;
        }
    }
}
