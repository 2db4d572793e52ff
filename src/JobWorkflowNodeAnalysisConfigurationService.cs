/*
 * Sits between callers that work with JobWorkflowNodeAnalysisConfigurationSO service objects and
 * JobWorkflowNodeAnalysisConfigurationDataController, which works with
 * JobWorkflowNodeAnalysisConfiguration business entities. Read methods fetch entities from the
 * controller and copy each one into a new service object. Write methods copy each service object
 * into a new entity and pass it to the controller. Every public method creates its own controller
 * and the class has no fields, so calls share no state and need no set order. Any exception is
 * logged with one fixed message and rethrown, and two private helpers copy the same twelve
 * properties in each direction.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Class JobWorkflowNodeAnalysisConfigurationService
    /// </summary>
    public class JobWorkflowNodeAnalysisConfigurationService
    {
        /// <summary>
        /// Gets the job workflow node analysis configuration by job workflow node analysis configuration identifier.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>JobWorkflowNodeAnalysisConfigurationSO.</returns>
        public JobWorkflowNodeAnalysisConfigurationSO GetJobWorkflowNodeAnalysisConfigurationByJobWorkflowNodeAnalysisConfigurationID(int id)
        {
            // The result is created before the fetch. If GetOne returns null, the translate helper
            // copies nothing, and the caller gets a default-valued object rather than null.
            JobWorkflowNodeAnalysisConfigurationSO _objJobWorkflowNodeAnalysisConfigurationSO = new JobWorkflowNodeAnalysisConfigurationSO();
            try
            {
                // A new controller is created for this call only. Nothing is cached or reused
                // between calls to this service.
                JobWorkflowNodeAnalysisConfiguration _JobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfigurationDataController().GetOne(id);
                // The helper sets properties on the object passed in and does not replace it, so
                // the instance created above is the one returned.
                TranslateJobWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(_JobWorkflowNodeAnalysisConfiguration, ref _objJobWorkflowNodeAnalysisConfigurationSO);
            }
            catch (Exception ex)
            {
                // The same context string is used in every method of this class, so the log entry
                // does not say which operation failed; only the exception itself does.
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace, so callers
                // see the controller's or translator's exception type unchanged.
                throw;
            }
            return _objJobWorkflowNodeAnalysisConfigurationSO;
        }

        /// <summary>
        /// Gets the many job workflow node analysis configuration.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>List&lt;JobWorkflowNodeAnalysisConfigurationSO&gt;.</returns>
        public List<JobWorkflowNodeAnalysisConfigurationSO> GetManyJobWorkflowNodeAnalysisConfiguration(List<int> id)
        {
            // The list exists before the try block, so an empty result from GetMany returns an
            // empty list rather than null.
            List<JobWorkflowNodeAnalysisConfigurationSO> _lstJobWorkflowNodeAnalysisConfigurationSO = new List<JobWorkflowNodeAnalysisConfigurationSO>();
            try
            {
                // The ids go to the controller unchanged, with no checks or de-duplication here.
                // The order and length of the result follow whatever GetMany returns.
                List<JobWorkflowNodeAnalysisConfiguration> _lstJobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfigurationDataController().GetMany(id);
                foreach (JobWorkflowNodeAnalysisConfiguration _JobWorkflowNodeAnalysisConfiguration in _lstJobWorkflowNodeAnalysisConfiguration)
                {
                    // A fresh service object per entity is required. Reusing one instance would
                    // fill the list with the same reference, and every entry would show the last
                    // row's values.
                    JobWorkflowNodeAnalysisConfigurationSO _objJobWorkflowNodeAnalysisConfigurationSO = new JobWorkflowNodeAnalysisConfigurationSO();
                    TranslateJobWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(_JobWorkflowNodeAnalysisConfiguration, ref _objJobWorkflowNodeAnalysisConfigurationSO);
                    _lstJobWorkflowNodeAnalysisConfigurationSO.Add(_objJobWorkflowNodeAnalysisConfigurationSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstJobWorkflowNodeAnalysisConfigurationSO;
        }

        /// <summary>
        /// Gets all job workflow node analysis configuration.
        /// </summary>
        /// <returns>List&lt;JobWorkflowNodeAnalysisConfigurationSO&gt;.</returns>
        public List<JobWorkflowNodeAnalysisConfigurationSO> GetAllJobWorkflowNodeAnalysisConfiguration()
        {
            List<JobWorkflowNodeAnalysisConfigurationSO> _lstJobWorkflowNodeAnalysisConfigurationSO = new List<JobWorkflowNodeAnalysisConfigurationSO>();
            try
            {
                // No paging or filtering happens here; every entity GetAll returns is translated
                // and kept in the same order.
                List<JobWorkflowNodeAnalysisConfiguration> _lstJobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfigurationDataController().GetAll();
                foreach (JobWorkflowNodeAnalysisConfiguration _JobWorkflowNodeAnalysisConfiguration in _lstJobWorkflowNodeAnalysisConfiguration)
                {
                    JobWorkflowNodeAnalysisConfigurationSO _objJobWorkflowNodeAnalysisConfigurationSO = new JobWorkflowNodeAnalysisConfigurationSO();
                    TranslateJobWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(_JobWorkflowNodeAnalysisConfiguration, ref _objJobWorkflowNodeAnalysisConfigurationSO);
                    _lstJobWorkflowNodeAnalysisConfigurationSO.Add(_objJobWorkflowNodeAnalysisConfigurationSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstJobWorkflowNodeAnalysisConfigurationSO;
        }

        /// <summary>
        /// Inserts the job workflow node analysis configuration.
        /// </summary>
        /// <param name="JobWorkflowNodeAnalysisConfiguration">The job workflow node analysis configuration.</param>
        /// <returns>JobWorkflowNodeAnalysisConfigurationSO.</returns>
        public JobWorkflowNodeAnalysisConfigurationSO InsertJobWorkflowNodeAnalysisConfiguration(JobWorkflowNodeAnalysisConfigurationSO JobWorkflowNodeAnalysisConfiguration)
        {
            try
            {
                // The entity starts empty and gets all twelve copied properties from the caller's
                // object, including its ID and audit fields.
                JobWorkflowNodeAnalysisConfiguration _JobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfiguration();
                TranslateJobWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(JobWorkflowNodeAnalysisConfiguration, ref _JobWorkflowNodeAnalysisConfiguration);
                //UPDATE THE VALUES BACK TO THE SERVICE OBJECT & RETURN IT TO THE UI
                JobWorkflowNodeAnalysisConfiguration _ResultSet = new JobWorkflowNodeAnalysisConfigurationDataController().InsertOne(_JobWorkflowNodeAnalysisConfiguration);
                // Only three values come back from the stored row. For example, a caller sending
                // an ID of 0 gets the stored row's ID here, while fields such as LastUpdatedBy
                // keep what the caller sent.
                JobWorkflowNodeAnalysisConfiguration.CreatedBy = _ResultSet.CreatedBy;
                JobWorkflowNodeAnalysisConfiguration.CreatedOn = _ResultSet.CreatedOn;
                // These assignments change the caller's own object, so any reference the caller
                // still holds also sees the new ID.
                JobWorkflowNodeAnalysisConfiguration.JobWorkflowNodeAnalysisConfigurationID = _ResultSet.JobWorkflowNodeAnalysisConfigurationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The method returns the same instance that was passed in, not a copy.
            return JobWorkflowNodeAnalysisConfiguration;
        }

        /// <summary>
        /// Inserts the many job workflow node analysis configuration.
        /// </summary>
        /// <param name="JobWorkflowNodeAnalysisConfiguration">The job workflow node analysis configuration.</param>
        /// <returns>List&lt;JobWorkflowNodeAnalysisConfigurationSO&gt;.</returns>
        public List<JobWorkflowNodeAnalysisConfigurationSO> InsertManyJobWorkflowNodeAnalysisConfiguration(List<JobWorkflowNodeAnalysisConfigurationSO> JobWorkflowNodeAnalysisConfiguration)
        {
            // This list holds the translated results; the entity list below holds the outgoing
            // batch.
            List<JobWorkflowNodeAnalysisConfigurationSO> _lstJobWorkflowNodeAnalysisConfigurationSO = new List<JobWorkflowNodeAnalysisConfigurationSO>();
            try
            {
                // The whole batch is built before any call to the controller, and an empty input
                // sends an empty list to InsertMany.
                List<JobWorkflowNodeAnalysisConfiguration> _lstJobWorkflowNodeAnalysisConfiguration = new List<JobWorkflowNodeAnalysisConfiguration>();
                foreach (JobWorkflowNodeAnalysisConfigurationSO _obj in JobWorkflowNodeAnalysisConfiguration)
                {
                    JobWorkflowNodeAnalysisConfiguration _JobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfiguration();
                    TranslateJobWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(_obj, ref _JobWorkflowNodeAnalysisConfiguration);
                    _lstJobWorkflowNodeAnalysisConfiguration.Add(_JobWorkflowNodeAnalysisConfiguration);
                }
                // The variable now holds the list InsertMany returns. Results are translated from
                // that list, so values the controller sets show up in the output. Unlike the
                // single insert, the caller's input objects are not updated.
                _lstJobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfigurationDataController().InsertMany(_lstJobWorkflowNodeAnalysisConfiguration);
                foreach (JobWorkflowNodeAnalysisConfiguration _JobWorkflowNodeAnalysisConfiguration in _lstJobWorkflowNodeAnalysisConfiguration)
                {
                    // A new service object per returned entity keeps the list entries independent
                    // of one another.
                    JobWorkflowNodeAnalysisConfigurationSO _objJobWorkflowNodeAnalysisConfigurationSO = new JobWorkflowNodeAnalysisConfigurationSO();
                    TranslateJobWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(_JobWorkflowNodeAnalysisConfiguration, ref _objJobWorkflowNodeAnalysisConfigurationSO);
                    _lstJobWorkflowNodeAnalysisConfigurationSO.Add(_objJobWorkflowNodeAnalysisConfigurationSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstJobWorkflowNodeAnalysisConfigurationSO;
        }

        /// <summary>
        /// Updates the job workflow node analysis configuration.
        /// </summary>
        /// <param name="JobWorkflowNodeAnalysisConfiguration">The job workflow node analysis configuration.</param>
        public void UpdateJobWorkflowNodeAnalysisConfiguration(JobWorkflowNodeAnalysisConfigurationSO JobWorkflowNodeAnalysisConfiguration)
        {
            try
            {
                JobWorkflowNodeAnalysisConfiguration _JobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfiguration();
                // All twelve properties go to the entity, including CreatedBy and CreatedOn, so
                // the caller's values for those reach UpdateOne as they are.
                TranslateJobWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(JobWorkflowNodeAnalysisConfiguration, ref _JobWorkflowNodeAnalysisConfiguration);
                // Nothing is returned, so any audit values the controller sets during the update
                // never reach the caller's object.
                new JobWorkflowNodeAnalysisConfigurationDataController().UpdateOne(_JobWorkflowNodeAnalysisConfiguration);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the many job workflow node analysis configuration.
        /// </summary>
        /// <param name="JobWorkflowNodeAnalysisConfiguration">The job workflow node analysis configuration.</param>
        public void UpdateManyJobWorkflowNodeAnalysisConfiguration(List<JobWorkflowNodeAnalysisConfigurationSO> JobWorkflowNodeAnalysisConfiguration)
        {
            try
            {
                // The entities are collected first and sent in one UpdateMany call, not one call
                // per item.
                List<JobWorkflowNodeAnalysisConfiguration> _lstJobWorkflowNodeAnalysisConfiguration = new List<JobWorkflowNodeAnalysisConfiguration>();
                foreach (JobWorkflowNodeAnalysisConfigurationSO _obj in JobWorkflowNodeAnalysisConfiguration)
                {
                    JobWorkflowNodeAnalysisConfiguration _JobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfiguration();
                    // The input order is kept in the batch, because each entity is added right
                    // after it is translated.
                    TranslateJobWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(_obj, ref _JobWorkflowNodeAnalysisConfiguration);
                    _lstJobWorkflowNodeAnalysisConfiguration.Add(_JobWorkflowNodeAnalysisConfiguration);
                }
                // An empty input list sends an empty batch; this method does not skip the call for
                // it.
                new JobWorkflowNodeAnalysisConfigurationDataController().UpdateMany(_lstJobWorkflowNodeAnalysisConfiguration);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the job workflow node analysis configuration.
        /// </summary>
        /// <param name="JobWorkflowNodeAnalysisConfiguration">The job workflow node analysis configuration.</param>
        public void DeleteJobWorkflowNodeAnalysisConfiguration(JobWorkflowNodeAnalysisConfigurationSO JobWorkflowNodeAnalysisConfiguration)
        {
            try
            {
                JobWorkflowNodeAnalysisConfiguration _JobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfiguration();
                // The full object is translated, not only its ID. DeleteOne receives an entity
                // with every copied property set.
                TranslateJobWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(JobWorkflowNodeAnalysisConfiguration, ref _JobWorkflowNodeAnalysisConfiguration);
                new JobWorkflowNodeAnalysisConfigurationDataController().DeleteOne(_JobWorkflowNodeAnalysisConfiguration);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the many job workflow node analysis configuration.
        /// </summary>
        /// <param name="JobWorkflowNodeAnalysisConfiguration">The job workflow node analysis configuration.</param>
        public void DeleteManyJobWorkflowNodeAnalysisConfiguration(List<JobWorkflowNodeAnalysisConfigurationSO> JobWorkflowNodeAnalysisConfiguration)
        {
            try
            {
                // Like the batch update, the deletion list is built in full before one DeleteMany
                // call.
                List<JobWorkflowNodeAnalysisConfiguration> _lstJobWorkflowNodeAnalysisConfiguration = new List<JobWorkflowNodeAnalysisConfiguration>();
                foreach (JobWorkflowNodeAnalysisConfigurationSO _obj in JobWorkflowNodeAnalysisConfiguration)
                {
                    JobWorkflowNodeAnalysisConfiguration _JobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfiguration();
                    TranslateJobWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(_obj, ref _JobWorkflowNodeAnalysisConfiguration);
                    _lstJobWorkflowNodeAnalysisConfiguration.Add(_JobWorkflowNodeAnalysisConfiguration);
                }
                // Any exception from DeleteMany reaches the catch below and is rethrown, so the
                // caller cannot tell from here how much of the batch was handled.
                new JobWorkflowNodeAnalysisConfigurationDataController().DeleteMany(_lstJobWorkflowNodeAnalysisConfiguration);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Job the workflow node analysis configuration search.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>List&lt;JobWorkflowNodeAnalysisConfigurationSO&gt;.</returns>
        public List<JobWorkflowNodeAnalysisConfigurationSO> JobWorkflowNodeAnalysisConfigurationSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Unlike the other reads, the result list and its return sit inside the try, but
                // the behaviour is the same: an empty search gives an empty list.
                List<JobWorkflowNodeAnalysisConfigurationSO> _returnObj = new List<JobWorkflowNodeAnalysisConfigurationSO>();
                // The search parameter goes to the controller unchanged; all filtering is done by
                // Search, and this method only translates the rows it returns.
                List<JobWorkflowNodeAnalysisConfiguration> _lstJobWorkflowNodeAnalysisConfiguration = new JobWorkflowNodeAnalysisConfigurationDataController().Search(parameter);
                foreach (JobWorkflowNodeAnalysisConfiguration _JobWorkflowNodeAnalysisConfiguration in _lstJobWorkflowNodeAnalysisConfiguration)
                {
                    // A new service object per row, for the same reason as in the other list
                    // methods.
                    JobWorkflowNodeAnalysisConfigurationSO _objJobWorkflowNodeAnalysisConfigurationSO = new JobWorkflowNodeAnalysisConfigurationSO();
                    TranslateJobWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(_JobWorkflowNodeAnalysisConfiguration, ref _objJobWorkflowNodeAnalysisConfigurationSO);
                    _returnObj.Add(_objJobWorkflowNodeAnalysisConfigurationSO);
                }
                return _returnObj;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the job workflow node analysis configuration business entity to service object.
        /// </summary>
        /// <param name="_objBE">The object be.</param>
        /// <param name="_objSO">The object so.</param>
        private void TranslateJobWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(JobWorkflowNodeAnalysisConfiguration _objBE, ref JobWorkflowNodeAnalysisConfigurationSO _objSO)
        {
            // If either argument is null, nothing is copied and the target keeps its defaults.
            // Callers here always pass a new target, so in practice this guards against a null
            // entity, such as a missing row from GetOne.
            if (_objBE != null && _objSO != null)
            {
                // The property list must match the reverse helper below. A property added to both
                // types but left out here would be dropped on the way out.
                _objSO.RCount = _objBE.RCount;
                _objSO.JobWorkflowNodeAnalysisConfigurationID = _objBE.JobWorkflowNodeAnalysisConfigurationID;
                _objSO.WorkflowNodeAnalysisConfigurationID = _objBE.WorkflowNodeAnalysisConfigurationID;
                _objSO.JobWorkflowNodeAnalysisID = _objBE.JobWorkflowNodeAnalysisID;
                _objSO.JobID = _objBE.JobID;
                _objSO.ConfigurationName = _objBE.ConfigurationName;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                // The audit fields are copied as stored, so callers see the creation and
                // last-update values the entity carries.
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            }
        }

        /// <summary>
        /// Translates the job workflow node analysis configuration service object to business entity.
        /// </summary>
        /// <param name="_objSO">The object so.</param>
        /// <param name="_objBE">The object be.</param>
        private void TranslateJobWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(JobWorkflowNodeAnalysisConfigurationSO _objSO, ref JobWorkflowNodeAnalysisConfiguration _objBE)
        {
            // A null service object in a batch is not rejected. For example, a list of [A, null]
            // passed to InsertManyJobWorkflowNodeAnalysisConfiguration yields two entities, the
            // second with default values, and both are sent to the controller.
            if (_objBE != null && _objSO != null)
            {
                // The same twelve properties as the other helper, in the same order. Keep the two
                // in step when either type changes.
                _objBE.RCount = _objSO.RCount;
                _objBE.JobWorkflowNodeAnalysisConfigurationID = _objSO.JobWorkflowNodeAnalysisConfigurationID;
                _objBE.WorkflowNodeAnalysisConfigurationID = _objSO.WorkflowNodeAnalysisConfigurationID;
                _objBE.JobWorkflowNodeAnalysisID = _objSO.JobWorkflowNodeAnalysisID;
                _objBE.JobID = _objSO.JobID;
                _objBE.ConfigurationName = _objSO.ConfigurationName;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                // The creation fields come from the caller even on update and delete, so what the
                // controller receives for them is whatever the caller supplied.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            }
        }
    }
}
