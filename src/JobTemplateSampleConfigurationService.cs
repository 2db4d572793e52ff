/*
 * Exposes CRUD and search operations for job template sample configuration records by converting
 * between the service-layer JobTemplateSampleConfigurationSO and the DAL
 * JobTemplateSampleConfiguration entity. Each public method creates its own
 * JobTemplateSampleConfigurationDataController, so no state is shared between calls. Reads go
 * controller, then BE-to-SO translation, then the caller; writes go SO-to-BE translation, then the
 * controller. Every public method catches any exception, logs it through BVLogger with the same
 * fixed message, and rethrows it unchanged.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so an instance has no state of its own.
    /// </summary>
    public class JobTemplateSampleConfigurationService
    {
        /// <summary>
        /// Fetches one entity by key and copies all 18 mapped fields into a fresh service object.
        /// </summary>
        public JobTemplateSampleConfigurationSO GetJobTemplateSampleConfigurationByID(Int32 id)
        {
            JobTemplateSampleConfigurationSO _objSO = new JobTemplateSampleConfigurationSO();
            try
            {
                DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE = new JobTemplateSampleConfigurationDataController().GetOne(id);
                // The service object is created before the try block, so a translation failure is
                // logged and rethrown rather than leaving a partly filled object to be returned.
                TranslateJobTemplateSampleConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace, so callers see the data-layer
                // failure and not one raised here.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Results come back in whatever order and count GetMany yields; ids with no record are not
        /// reported separately, and a null id list is handed to the controller as is.
        /// </summary>
        public List<JobTemplateSampleConfigurationSO> GetManyJobTemplateSampleConfiguration(List<int> id)
        {
            List<JobTemplateSampleConfigurationSO> _objSOList = new List<JobTemplateSampleConfigurationSO>();
            try
            {
                // Each entity gets its own new service object, so the returned items never share
                // an instance.
                foreach (DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE in new JobTemplateSampleConfigurationDataController().GetMany(id))
                {
                    JobTemplateSampleConfigurationSO _objSO = new JobTemplateSampleConfigurationSO();
                    TranslateJobTemplateSampleConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }
        /// <summary>
        /// Loads every record the controller returns and translates each one, so the cost grows
        /// with the table size.
        /// </summary>
        public List<JobTemplateSampleConfigurationSO> GetAllJobTemplateSampleConfiguration()
        {
            List<JobTemplateSampleConfigurationSO> _objSOList = new List<JobTemplateSampleConfigurationSO>();
            try
            {
                foreach (DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE in new JobTemplateSampleConfigurationDataController().GetAll())
                {
                    JobTemplateSampleConfigurationSO _objSO = new JobTemplateSampleConfigurationSO();
                    TranslateJobTemplateSampleConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }
        /// <summary>
        /// Returns the same instance the caller passed in, changed in place, rather than a new
        /// object.
        /// </summary>
        public JobTemplateSampleConfigurationSO InsertJobTemplateSampleConfiguration(JobTemplateSampleConfigurationSO JobTemplateSampleConfiguration)
        {
            try
            {
                DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE = new DAL.BusinessEntities.JobTemplateSampleConfiguration();
                // Every field is sent, including the ID and the audit fields the caller set; what
                // the controller does with them is decided below this layer.
                TranslateJobTemplateSampleConfigurationServiceObjectToBusinessEntity(JobTemplateSampleConfiguration, ref _objBE);
                DAL.BusinessEntities.JobTemplateSampleConfiguration _objBEResult = new JobTemplateSampleConfigurationDataController().InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and the new JobTemplateSampleConfigurationID are
                // copied back from the stored entity; any other value the controller changes is
                // not reflected in the returned object.
                JobTemplateSampleConfiguration.CreatedBy = _objBEResult.CreatedBy;
                JobTemplateSampleConfiguration.CreatedOn = _objBEResult.CreatedOn;
                JobTemplateSampleConfiguration.JobTemplateSampleConfigurationID = _objBEResult.JobTemplateSampleConfigurationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobTemplateSampleConfiguration;
        }
        /// <summary>
        /// Unlike the single insert, returns newly built service objects from the controller's
        /// result, not the caller's instances.
        /// </summary>
        public List<JobTemplateSampleConfigurationSO> InsertManyJobTemplateSampleConfiguration(List<JobTemplateSampleConfigurationSO> JobTemplateSampleConfiguration)
        {
            List<JobTemplateSampleConfigurationSO> _objSOList = new List<JobTemplateSampleConfigurationSO>();
            try
            {
                List<DAL.BusinessEntities.JobTemplateSampleConfiguration> _objBEList = new List<DAL.BusinessEntities.JobTemplateSampleConfiguration>();
                // A null input list throws inside the try when the loop starts, so it is logged
                // and rethrown.
                foreach (JobTemplateSampleConfigurationSO _objSO in JobTemplateSampleConfiguration)
                {
                    DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE = new DAL.BusinessEntities.JobTemplateSampleConfiguration();
                    TranslateJobTemplateSampleConfigurationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                // The output is built from what InsertMany returns, so its order and count follow
                // the controller's result rather than the input list.
                foreach (DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE in new JobTemplateSampleConfigurationDataController().InsertMany(_objBEList))
                {
                    JobTemplateSampleConfigurationSO _objSO = new JobTemplateSampleConfigurationSO();
                    TranslateJobTemplateSampleConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }
        /// <summary>
        /// Sends the full translated entity, audit fields included, so the caller must supply every
        /// field it wants kept and not just the changed ones.
        /// </summary>
        public void UpdateJobTemplateSampleConfiguration(JobTemplateSampleConfigurationSO JobTemplateSampleConfiguration)
        {
            try
            {
                DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE = new DAL.BusinessEntities.JobTemplateSampleConfiguration();
                TranslateJobTemplateSampleConfigurationServiceObjectToBusinessEntity(JobTemplateSampleConfiguration, ref _objBE);
                // Nothing is read back, so values changed during the update, such as
                // LastUpdatedOn, stay stale in the caller's object.
                new JobTemplateSampleConfigurationDataController().UpdateOne(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// All entities are translated before the single UpdateMany call, so a null list fails
        /// before any entity is sent.
        /// </summary>
        public void UpdateManyJobTemplateSampleConfiguration(List<JobTemplateSampleConfigurationSO> JobTemplateSampleConfiguration)
        {
            try
            {
                List<DAL.BusinessEntities.JobTemplateSampleConfiguration> _objBEList = new List<DAL.BusinessEntities.JobTemplateSampleConfiguration>();
                foreach (JobTemplateSampleConfigurationSO _objSO in JobTemplateSampleConfiguration)
                {
                    DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE = new DAL.BusinessEntities.JobTemplateSampleConfiguration();
                    TranslateJobTemplateSampleConfigurationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                // One controller call covers the whole batch; whether it runs all or nothing is
                // decided in the data layer.
                new JobTemplateSampleConfigurationDataController().UpdateMany(_objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds a full entity from every field even though a delete may only need the key; what
        /// identifies the row is decided by the controller.
        /// </summary>
        public void DeleteJobTemplateSampleConfiguration(JobTemplateSampleConfigurationSO JobTemplateSampleConfiguration)
        {
            try
            {
                DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE = new DAL.BusinessEntities.JobTemplateSampleConfiguration();
                TranslateJobTemplateSampleConfigurationServiceObjectToBusinessEntity(JobTemplateSampleConfiguration, ref _objBE);
                // Nothing is returned, so the caller gets no result showing whether a row was
                // removed.
                new JobTemplateSampleConfigurationDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates the whole list first, then hands it to DeleteMany in one call.
        /// </summary>
        public void DeleteManyJobTemplateSampleConfiguration(List<JobTemplateSampleConfigurationSO> JobTemplateSampleConfiguration)
        {
            try
            {
                List<DAL.BusinessEntities.JobTemplateSampleConfiguration> _objList = new List<DAL.BusinessEntities.JobTemplateSampleConfiguration>();
                foreach (JobTemplateSampleConfigurationSO _objSO in JobTemplateSampleConfiguration)
                {
                    DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE = new DAL.BusinessEntities.JobTemplateSampleConfiguration();
                    TranslateJobTemplateSampleConfigurationServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objList.Add(_objBE);
                }
                // A null input list throws in the loop above before this call, and the failure is
                // logged and rethrown like every other error here.
                new JobTemplateSampleConfigurationDataController().DeleteMany(_objList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Passes the search parameter to the controller unchanged and translates each match;
        /// unlike the other readers, the list is returned from inside the try block.
        /// </summary>
        public List<JobTemplateSampleConfigurationSO> JobTemplateSampleConfigurationSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobTemplateSampleConfigurationSO> _objSOList = new List<JobTemplateSampleConfigurationSO>();
                foreach (DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE in new JobTemplateSampleConfigurationDataController().Search(parameter))
                {
                    JobTemplateSampleConfigurationSO _objSO = new JobTemplateSampleConfigurationSO();
                    TranslateJobTemplateSampleConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
                return _objSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateSampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Copies each of the 18 properties one by one, including audit fields and RCount; a
        /// property added to either type must be added here and in the reverse method, or it is
        /// silently dropped.
        /// </summary>
        private void TranslateJobTemplateSampleConfigurationBusinessEntityToServiceObject(DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE, ref JobTemplateSampleConfigurationSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.FirstSampleNumber = _objBE.FirstSampleNumber;
            _objSO.Flags = _objBE.Flags;
            _objSO.IncrementBetween = _objBE.IncrementBetween;
            _objSO.IncrementWithin = _objBE.IncrementWithin;
            _objSO.JobTemplateID = _objBE.JobTemplateID;
            _objSO.JobTemplateSampleConfigurationID = _objBE.JobTemplateSampleConfigurationID;
            _objSO.LastSampleNumber = _objBE.LastSampleNumber;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.NoofDigits = _objBE.NoofDigits;
            _objSO.NumberInRanges = _objBE.NumberInRanges;
            _objSO.Prefix = _objBE.Prefix;
            _objSO.SampleNumber = _objBE.SampleNumber;
            _objSO.Suffix = _objBE.Suffix;
        }

        /// <summary>
        /// Mirror of the method above, copying the same 18 properties in the same order from
        /// service object to entity; every write path depends on it.
        /// </summary>
        private void TranslateJobTemplateSampleConfigurationServiceObjectToBusinessEntity(JobTemplateSampleConfigurationSO _objSO, ref DAL.BusinessEntities.JobTemplateSampleConfiguration _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.FirstSampleNumber = _objSO.FirstSampleNumber;
            _objBE.Flags = _objSO.Flags;
            _objBE.IncrementBetween = _objSO.IncrementBetween;
            _objBE.IncrementWithin = _objSO.IncrementWithin;
            _objBE.JobTemplateID = _objSO.JobTemplateID;
            _objBE.JobTemplateSampleConfigurationID = _objSO.JobTemplateSampleConfigurationID;
            _objBE.LastSampleNumber = _objSO.LastSampleNumber;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.NoofDigits = _objSO.NoofDigits;
            _objBE.NumberInRanges = _objSO.NumberInRanges;
            _objBE.Prefix = _objSO.Prefix;
            _objBE.SampleNumber = _objSO.SampleNumber;
            _objBE.Suffix = _objSO.Suffix;
        }
    }
}
