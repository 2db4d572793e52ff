/*
 * Translates sample configuration records between the data layer's business entities and the
 * service objects handed to callers, and passes each read, insert, update and delete to a new
 * SampleConfigurationDataController. Every public method follows one path: copy the same twelve
 * fields from one shape to the other, call the controller, and for reads and inserts copy the
 * results back. The class has no fields, so calls share no state and can run in any order. Any
 * exception is logged through BVLogger with a fixed message and then rethrown unchanged, so
 * callers still receive the original error.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Each method creates its own controller and keeps nothing afterwards, so one instance can
    /// serve any number of calls in any order.
    /// </summary>
    public class SampleConfigurationService
    {
        /// <summary>
        /// Loads one configuration by key and copies its fields inline into a new service object.
        /// Unlike the lookup by job type and location, this path reads objBE's properties with no
        /// null check. If GetOne returns null, the first property read throws, and that exception
        /// is logged and rethrown like any other.
        /// </summary>
        public SampleConfigurationSO GetSampleConfigurationByID(int id)
        {
            SampleConfigurationSO objSO = new SampleConfigurationSO();
            try
            {
                // A new data controller is built for every call; no connection or cache is carried
                // between methods of this class.
                DAL.BusinessEntities.SampleConfiguration objBE = new SampleConfigurationDataController().GetOne(id);

                #region TranslateBusinessEntityToServiceObject

                // These twelve assignments are repeated in every method and in
                // TranslateBusinessEntityToServiceObject, so a field added to either type must be
                // added to each copy block or it will be silently dropped on that path.
                objSO.CycleSize = objBE.CycleSize;
                objSO.ExtraBlank = objBE.ExtraBlank;
                objSO.FixedDupsAt = objBE.FixedDupsAt;
                objSO.FixedStandard = objBE.FixedStandard;
                objSO.IncrementBetween = objBE.IncrementBetween;
                objSO.JobTypeID = objBE.JobTypeID;
                objSO.LocationID = objBE.LocationID;
                objSO.NumberInRanges = objBE.NumberInRanges;
                objSO.RandomDups = objBE.RandomDups;
                objSO.RandomSplits = objBE.RandomSplits;
                objSO.RandomStandardCycle = objBE.RandomStandardCycle;
                objSO.SampleConfigurationID = objBE.SampleConfigurationID;

                #endregion
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the same exception object with its original stack trace.
                // The return below is therefore reached only when the fetch and the copy both
                // succeed.
                BVLogger.LogException("Error in OblavanServiceLibrary SampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Looks up the configuration for one job type and location pair. The copy goes through the
        /// helper, which returns without touching objSO when the controller yields null. A missing
        /// pair therefore comes back as the untouched new SampleConfigurationSO rather than as null
        /// or an exception.
        /// </summary>
        public SampleConfigurationSO GetSampleConfigurationByJobTypeIDAndByLocationID(int jobTypeId, int locationID)
        {
            SampleConfigurationSO objSO = new SampleConfigurationSO();
            try
            {
                DAL.BusinessEntities.SampleConfiguration objBE = new SampleConfigurationDataController().GetSampleConfigurationByJobTypeIDAndByLocationID(jobTypeId, locationID);

                #region TranslateBusinessEntityToServiceObject

                TranslateBusinessEntityToServiceObject(objBE, ref objSO);

                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// The id list goes to GetMany exactly as given, including when it is empty. One service
        /// object is built per returned entity, so the result's order and count follow what the
        /// controller returns, not the order of id.
        /// </summary>
        public List<SampleConfigurationSO> GetManySampleConfigurations(List<int> id)
        {
            List<SampleConfigurationSO> sampleconfigsSO = new List<SampleConfigurationSO>();
            try
            {
                List<DAL.BusinessEntities.SampleConfiguration> sampleconfigs = new SampleConfigurationDataController().GetMany(id);

                #region TranslateBusinessEntityToServiceObject

                // This loop copies inline rather than through the helper, so it has no null skip:
                // a null entry in the returned list throws on its first property read.
                foreach (DAL.BusinessEntities.SampleConfiguration item in sampleconfigs)
                {
                    SampleConfigurationSO objSO = new SampleConfigurationSO();
                    objSO.CycleSize = item.CycleSize;
                    objSO.ExtraBlank = item.ExtraBlank;
                    objSO.FixedDupsAt = item.FixedDupsAt;
                    objSO.FixedStandard = item.FixedStandard;
                    objSO.IncrementBetween = item.IncrementBetween;
                    objSO.JobTypeID = item.JobTypeID;
                    objSO.LocationID = item.LocationID;
                    objSO.NumberInRanges = item.NumberInRanges;
                    objSO.RandomDups = item.RandomDups;
                    objSO.RandomSplits = item.RandomSplits;
                    objSO.RandomStandardCycle = item.RandomStandardCycle;
                    objSO.SampleConfigurationID = item.SampleConfigurationID;

                    sampleconfigsSO.Add(objSO);
                }

                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return sampleconfigsSO;
        }

        /// <summary>
        /// Same translation as GetManySampleConfigurations, but over everything GetAll returns. The
        /// result list exists before the call, so when there are no rows the caller gets an empty
        /// list, not null.
        /// </summary>
        public List<SampleConfigurationSO> GetAllSampleConfigurations()
        {
            List<SampleConfigurationSO> sampleconfigsSO = new List<SampleConfigurationSO>();
            try
            {
                List<DAL.BusinessEntities.SampleConfiguration> sampleconfigs = new SampleConfigurationDataController().GetAll();

                #region TranslateBusinessEntityToServiceObject

                foreach (DAL.BusinessEntities.SampleConfiguration item in sampleconfigs)
                {
                    SampleConfigurationSO objSO = new SampleConfigurationSO();
                    objSO.CycleSize = item.CycleSize;
                    objSO.ExtraBlank = item.ExtraBlank;
                    objSO.FixedDupsAt = item.FixedDupsAt;
                    objSO.FixedStandard = item.FixedStandard;
                    objSO.IncrementBetween = item.IncrementBetween;
                    objSO.JobTypeID = item.JobTypeID;
                    objSO.LocationID = item.LocationID;
                    objSO.NumberInRanges = item.NumberInRanges;
                    objSO.RandomDups = item.RandomDups;
                    objSO.RandomSplits = item.RandomSplits;
                    objSO.RandomStandardCycle = item.RandomStandardCycle;
                    objSO.SampleConfigurationID = item.SampleConfigurationID;

                    sampleconfigsSO.Add(objSO);
                }

                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return sampleconfigsSO;
        }

        /// <summary>
        /// Copies the caller's object into a new entity, inserts it, and writes only the generated
        /// SampleConfigurationID back onto sampleConfig, which is the object returned. The other
        /// eleven fields are not refreshed from the inserted entity, so any value the data layer
        /// sets, other than the key, does not appear in the result.
        /// </summary>
        public SampleConfigurationSO InsertSampleConfiguration(SampleConfigurationSO sampleConfig)
        {
            try
            {
                DAL.BusinessEntities.SampleConfiguration objBE = new DAL.BusinessEntities.SampleConfiguration();

                #region TranslateServiceObjectToBusinessEntity

                objBE.CycleSize = sampleConfig.CycleSize;
                objBE.ExtraBlank = sampleConfig.ExtraBlank;
                objBE.FixedDupsAt = sampleConfig.FixedDupsAt;
                objBE.FixedStandard = sampleConfig.FixedStandard;
                objBE.IncrementBetween = sampleConfig.IncrementBetween;
                objBE.JobTypeID = sampleConfig.JobTypeID;
                objBE.LocationID = sampleConfig.LocationID;
                objBE.NumberInRanges = sampleConfig.NumberInRanges;
                objBE.RandomDups = sampleConfig.RandomDups;
                objBE.RandomSplits = sampleConfig.RandomSplits;
                objBE.RandomStandardCycle = sampleConfig.RandomStandardCycle;
                // The incoming key is copied as well; once the insert returns, it is replaced by
                // the key on the entity that InsertOne hands back.
                objBE.SampleConfigurationID = sampleConfig.SampleConfigurationID;

                #endregion

                DAL.BusinessEntities.SampleConfiguration newsampleConfig = new SampleConfigurationDataController().InsertOne(objBE);

                // Only the key moves from the inserted entity to the returned object; every other
                // field keeps the value the caller supplied.
                sampleConfig.SampleConfigurationID = newsampleConfig.SampleConfigurationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return sampleConfig;
        }

        /// <summary>
        /// Translates the whole list to entities first, inserts them in one InsertMany call, and
        /// then builds the result from the entities the controller returns rather than from the
        /// inputs. The input objects are therefore never modified, and the returned objects carry
        /// whatever keys and values the insert produced. If a copy fails partway through, nothing
        /// has been sent to the controller yet.
        /// </summary>
        public List<SampleConfigurationSO> InsertManySampleConfigurations(List<SampleConfigurationSO> sampleConfigs)
        {
            List<SampleConfigurationSO> result = new List<SampleConfigurationSO>();

            try
            {
                List<DAL.BusinessEntities.SampleConfiguration> objBE = new List<DAL.BusinessEntities.SampleConfiguration>();

                #region TranslateServiceObjectToBusinessEntity

                // sampleConfigs must not be null; enumerating a null list throws here, before any
                // data call is made.
                foreach (SampleConfigurationSO item in sampleConfigs)
                {
                    DAL.BusinessEntities.SampleConfiguration _objBE = new DAL.BusinessEntities.SampleConfiguration();

                    _objBE.CycleSize = item.CycleSize;
                    _objBE.ExtraBlank = item.ExtraBlank;
                    _objBE.FixedDupsAt = item.FixedDupsAt;
                    _objBE.FixedStandard = item.FixedStandard;
                    _objBE.IncrementBetween = item.IncrementBetween;
                    _objBE.JobTypeID = item.JobTypeID;
                    _objBE.LocationID = item.LocationID;
                    _objBE.NumberInRanges = item.NumberInRanges;
                    _objBE.RandomDups = item.RandomDups;
                    _objBE.RandomSplits = item.RandomSplits;
                    _objBE.RandomStandardCycle = item.RandomStandardCycle;
                    _objBE.SampleConfigurationID = item.SampleConfigurationID;

                    objBE.Add(_objBE);
                }

                #endregion

                List<DAL.BusinessEntities.SampleConfiguration> newsampleConfigs = new SampleConfigurationDataController().InsertMany(objBE);

                #region TranslateBusinessEntityToServiceObject

                // The order and count of the result follow the list InsertMany returns, not the
                // input list.
                foreach (DAL.BusinessEntities.SampleConfiguration item in newsampleConfigs)
                {
                    SampleConfigurationSO objSO = new SampleConfigurationSO();
                    objSO.CycleSize = item.CycleSize;
                    objSO.ExtraBlank = item.ExtraBlank;
                    objSO.FixedDupsAt = item.FixedDupsAt;
                    objSO.FixedStandard = item.FixedStandard;
                    objSO.IncrementBetween = item.IncrementBetween;
                    objSO.JobTypeID = item.JobTypeID;
                    objSO.LocationID = item.LocationID;
                    objSO.NumberInRanges = item.NumberInRanges;
                    objSO.RandomDups = item.RandomDups;
                    objSO.RandomSplits = item.RandomSplits;
                    objSO.RandomStandardCycle = item.RandomStandardCycle;
                    objSO.SampleConfigurationID = item.SampleConfigurationID;

                    result.Add(objSO);
                }
                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Builds a full entity from the service object, key included, and passes it to UpdateOne.
        /// All twelve fields are taken from the caller, so the entity the controller receives holds
        /// exactly what the caller supplied for each field, not only the fields that changed.
        /// </summary>
        public void UpdateSampleConfiguration(SampleConfigurationSO sampleConfig)
        {
            try
            {
                DAL.BusinessEntities.SampleConfiguration objBE = new DAL.BusinessEntities.SampleConfiguration();

                #region TranslateServiceObjectToBusinessEntity

                objBE.CycleSize = sampleConfig.CycleSize;
                objBE.ExtraBlank = sampleConfig.ExtraBlank;
                objBE.FixedDupsAt = sampleConfig.FixedDupsAt;
                objBE.FixedStandard = sampleConfig.FixedStandard;
                objBE.IncrementBetween = sampleConfig.IncrementBetween;
                objBE.JobTypeID = sampleConfig.JobTypeID;
                objBE.LocationID = sampleConfig.LocationID;
                objBE.NumberInRanges = sampleConfig.NumberInRanges;
                objBE.RandomDups = sampleConfig.RandomDups;
                objBE.RandomSplits = sampleConfig.RandomSplits;
                objBE.RandomStandardCycle = sampleConfig.RandomStandardCycle;
                objBE.SampleConfigurationID = sampleConfig.SampleConfigurationID;

                #endregion

                new SampleConfigurationDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Every item is translated before the single UpdateMany call, so a failure while copying
        /// stops the method before any update is sent. Nothing is returned, so a caller that needs
        /// the stored values must read them again.
        /// </summary>
        public void UpdateManySampleConfigurations(List<SampleConfigurationSO> sampleConfigs)
        {
            try
            {
                List<DAL.BusinessEntities.SampleConfiguration> objBE = new List<DAL.BusinessEntities.SampleConfiguration>();

                #region TranslateServiceObjectToBusinessEntity

                foreach (SampleConfigurationSO item in sampleConfigs)
                {
                    DAL.BusinessEntities.SampleConfiguration _objBE = new DAL.BusinessEntities.SampleConfiguration();

                    _objBE.CycleSize = item.CycleSize;
                    _objBE.ExtraBlank = item.ExtraBlank;
                    _objBE.FixedDupsAt = item.FixedDupsAt;
                    _objBE.FixedStandard = item.FixedStandard;
                    _objBE.IncrementBetween = item.IncrementBetween;
                    _objBE.JobTypeID = item.JobTypeID;
                    _objBE.LocationID = item.LocationID;
                    _objBE.NumberInRanges = item.NumberInRanges;
                    _objBE.RandomDups = item.RandomDups;
                    _objBE.RandomSplits = item.RandomSplits;
                    _objBE.RandomStandardCycle = item.RandomStandardCycle;
                    _objBE.SampleConfigurationID = item.SampleConfigurationID;

                    objBE.Add(_objBE);
                }

                #endregion

                new SampleConfigurationDataController().UpdateMany(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletion sends the same full twelve-field entity as an update rather than only the key;
        /// which fields DeleteOne uses to locate the record is decided by the controller.
        /// </summary>
        public void DeleteSampleConfiguration(SampleConfigurationSO sampleConfig)
        {
            try
            {
                DAL.BusinessEntities.SampleConfiguration objBE = new DAL.BusinessEntities.SampleConfiguration();

                #region TranslateServiceObjectToBusinessEntity

                objBE.CycleSize = sampleConfig.CycleSize;
                objBE.ExtraBlank = sampleConfig.ExtraBlank;
                objBE.FixedDupsAt = sampleConfig.FixedDupsAt;
                objBE.FixedStandard = sampleConfig.FixedStandard;
                objBE.IncrementBetween = sampleConfig.IncrementBetween;
                objBE.JobTypeID = sampleConfig.JobTypeID;
                objBE.LocationID = sampleConfig.LocationID;
                objBE.NumberInRanges = sampleConfig.NumberInRanges;
                objBE.RandomDups = sampleConfig.RandomDups;
                objBE.RandomSplits = sampleConfig.RandomSplits;
                objBE.RandomStandardCycle = sampleConfig.RandomStandardCycle;
                objBE.SampleConfigurationID = sampleConfig.SampleConfigurationID;

                #endregion

                new SampleConfigurationDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same steps as UpdateManySampleConfigurations: all items are translated
        /// first, then one DeleteMany call receives the complete entity list.
        /// </summary>
        public void DeleteManySampleConfigurations(List<SampleConfigurationSO> sampleConfigs)
        {
            try
            {
                List<DAL.BusinessEntities.SampleConfiguration> objBE = new List<DAL.BusinessEntities.SampleConfiguration>();

                #region TranslateServiceObjectToBusinessEntity

                foreach (SampleConfigurationSO item in sampleConfigs)
                {
                    DAL.BusinessEntities.SampleConfiguration _objBE = new DAL.BusinessEntities.SampleConfiguration();

                    _objBE.CycleSize = item.CycleSize;
                    _objBE.ExtraBlank = item.ExtraBlank;
                    _objBE.FixedDupsAt = item.FixedDupsAt;
                    _objBE.FixedStandard = item.FixedStandard;
                    _objBE.IncrementBetween = item.IncrementBetween;
                    _objBE.JobTypeID = item.JobTypeID;
                    _objBE.LocationID = item.LocationID;
                    _objBE.NumberInRanges = item.NumberInRanges;
                    _objBE.RandomDups = item.RandomDups;
                    _objBE.RandomSplits = item.RandomSplits;
                    _objBE.RandomStandardCycle = item.RandomStandardCycle;
                    _objBE.SampleConfigurationID = item.SampleConfigurationID;

                    objBE.Add(_objBE);
                }

                #endregion

                new SampleConfigurationDataController().DeleteMany(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Private Methods
        /// <summary>
        /// Only the job type and location lookup calls this helper; the other methods repeat the
        /// same assignments inline. When _objBE is null, it returns at once and leaves _objSO
        /// exactly as passed in, which is how that lookup yields an empty object for a missing
        /// record.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(DAL.BusinessEntities.SampleConfiguration _objBE, ref SampleConfigurationSO _objSO)
        {
            if (_objBE == null)
                return;

            _objSO.CycleSize = _objBE.CycleSize;
            _objSO.ExtraBlank = _objBE.ExtraBlank;
            _objSO.FixedDupsAt = _objBE.FixedDupsAt;
            _objSO.FixedStandard = _objBE.FixedStandard;
            _objSO.IncrementBetween = _objBE.IncrementBetween;
            _objSO.JobTypeID = _objBE.JobTypeID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.NumberInRanges = _objBE.NumberInRanges;
            _objSO.RandomDups = _objBE.RandomDups;
            _objSO.RandomSplits = _objBE.RandomSplits;
            _objSO.RandomStandardCycle = _objBE.RandomStandardCycle;
            _objSO.SampleConfigurationID = _objBE.SampleConfigurationID;
        }
        #endregion
    }
}
