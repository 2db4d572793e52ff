/*
 * Provides get, insert, update, delete and search operations for scheduler records by mapping
 * OblavanSchedulerSO service objects to and from OblavanScheduler DAL entities and passing each
 * call to a new OblavanSchedulerDataController. The class keeps no fields, so each call stands
 * alone. Both translation methods copy the same eighteen properties, one method per direction.
 * Every public method logs any exception through BVLogger and rethrows it unchanged. The two
 * translators treat null differently, and that decides whether a missing value surfaces as an
 * exception or as a default-valued object.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class OblavanSchedulerService
    {
        /// <summary>
        /// TranslateBusinessEntityToServiceObject reads the entity without a null check, so if
        /// GetOne returns null this method throws a NullReferenceException, which is logged and
        /// rethrown, instead of returning an empty object.
        /// </summary>
        public OblavanSchedulerSO GetOblavanSchedulerByID(int id)
        {
            OblavanSchedulerSO schedulerSO = new OblavanSchedulerSO();
            try
            {
                OblavanScheduler scheduler = new OblavanSchedulerDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(scheduler, ref schedulerSO);
            }
            catch (Exception sqlex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanSchedulerService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
            return schedulerSO;
        }
        /// <summary>
        /// Returns one OblavanSchedulerSO per entity from GetMany, in its order. A null entity in
        /// that list throws during translation and aborts the whole call.
        /// </summary>
        public List<OblavanSchedulerSO> GetManyOblavanSchedulers(List<int> id)
        {
            List<OblavanSchedulerSO> schedulerListSO = new List<OblavanSchedulerSO>();
            try
            {
                List<OblavanScheduler> schedulerList = new OblavanSchedulerDataController().GetMany(id);

                foreach (OblavanScheduler scheduler in schedulerList)
                {
                    OblavanSchedulerSO objSO = new OblavanSchedulerSO();
                    TranslateBusinessEntityToServiceObject(scheduler, ref objSO);
                    schedulerListSO.Add(objSO);
                }
            }
            catch (Exception sqlex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanSchedulerService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
            return schedulerListSO;
        }

        /// <summary>
        /// Runs the same loop over GetAll's result; an empty result gives an empty list, not null.
        /// </summary>
        public List<OblavanSchedulerSO> GetAllOblavanSchedulers()
        {
            List<OblavanSchedulerSO> schedulerListSO = new List<OblavanSchedulerSO>();
            try
            {
                List<OblavanScheduler> schedulerList = new OblavanSchedulerDataController().GetAll();

                foreach (OblavanScheduler scheduler in schedulerList)
                {
                    OblavanSchedulerSO objSO = new OblavanSchedulerSO();
                    TranslateBusinessEntityToServiceObject(scheduler, ref objSO);
                    schedulerListSO.Add(objSO);
                }
            }
            catch (Exception sqlex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanSchedulerService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
            return schedulerListSO;
        }
        /// <summary>
        /// Replaces stdEntity with the entity InsertOne returns and copies all eighteen mapped
        /// properties from it back onto stdSO, so the returned object reflects every mapped value
        /// after the insert, not only the ID. If InsertOne returns null, that copy throws and the
        /// logged exception reaches the caller.
        /// </summary>
        public OblavanSchedulerSO InsertOblavanScheduler(OblavanSchedulerSO stdSO)
        {
            try
            {
                OblavanScheduler stdEntity = new OblavanScheduler();                
                TranslateServiceObjectToBusinessEntity(stdSO, ref stdEntity);
                stdEntity = new OblavanSchedulerDataController().InsertOne(stdEntity);
                TranslateBusinessEntityToServiceObject(stdEntity, ref stdSO);
            }
            catch (Exception sqlex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanSchedulerService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
            return stdSO;
        }

        /// <summary>
        /// Builds a separate output list from the entities InsertMany returns and leaves the input
        /// objects as they were. The output length follows InsertMany's result, not the input list.
        /// </summary>
        public List<OblavanSchedulerSO> InsertManyOblavanSchedulers(List<OblavanSchedulerSO> stdItems)
        {
            List<OblavanSchedulerSO> schedulerOutput = new List<OblavanSchedulerSO>();
            try
            {                
                List<OblavanScheduler> stdEntityList = new List<OblavanScheduler>();
                foreach (OblavanSchedulerSO stdSO in stdItems)
                {
                    OblavanScheduler stdEntity = new OblavanScheduler();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref stdEntity);
                    stdEntityList.Add(stdEntity);
                }
                List<OblavanScheduler> schedulerList = new OblavanSchedulerDataController().InsertMany(stdEntityList);
                foreach (OblavanScheduler scheduler in schedulerList)
                {
                    OblavanSchedulerSO objSO = new OblavanSchedulerSO();
                    TranslateBusinessEntityToServiceObject(scheduler, ref objSO);
                    schedulerOutput.Add(objSO);
                }
            }
            catch (Exception sqlex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanSchedulerService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
            return schedulerOutput;
        }
        /// <summary>
        /// TranslateServiceObjectToBusinessEntity skips on null, so a null stdSO does not throw
        /// here; UpdateOne instead receives an entity holding only default values.
        /// </summary>
        public void UpdateOblavanScheduler(OblavanSchedulerSO stdSO)
        {
            try
            {
                OblavanScheduler stdEntity = new OblavanScheduler();
                TranslateServiceObjectToBusinessEntity(stdSO, ref stdEntity);
                new OblavanSchedulerDataController().UpdateOne(stdEntity);
            }
            catch (Exception sqlex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanSchedulerService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
        }
        /// <summary>
        /// Translates all items before the single UpdateMany call. A null item becomes a
        /// default-valued entity in the batch rather than an error.
        /// </summary>
        public void UpdateManyOblavanSchedulers(List<OblavanSchedulerSO> stdItems)
        {
            try
            {
                List<OblavanScheduler> stdEntityList = new List<OblavanScheduler>();
                foreach (OblavanSchedulerSO stdSO in stdItems)
                {
                    OblavanScheduler stdEntity = new OblavanScheduler();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref stdEntity);
                    stdEntityList.Add(stdEntity);
                }
                new OblavanSchedulerDataController().UpdateMany(stdEntityList);
            }
            catch (Exception sqlex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanSchedulerService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
        }
        /// <summary>
        /// DeleteOne gets a full entity rebuilt from stdSO, with the same null handling as
        /// UpdateOblavanScheduler.
        /// </summary>
        public void DeleteOblavanScheduler(OblavanSchedulerSO stdSO)
        {
            try
            {
                OblavanScheduler stdEntity = new OblavanScheduler();
                TranslateServiceObjectToBusinessEntity(stdSO, ref stdEntity);
                new OblavanSchedulerDataController().DeleteOne(stdEntity);
            }
            catch (Exception sqlex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanSchedulerService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
        }
        /// <summary>
        /// Follows the batch pattern of UpdateManyOblavanSchedulers: translate every item, then
        /// make one DeleteMany call.
        /// </summary>
        public void DeleteManyOblavanSchedulers(List<OblavanSchedulerSO> stdItems)
        {
            try
            {
                List<OblavanScheduler> stdEntityList = new List<OblavanScheduler>();
                foreach (OblavanSchedulerSO stdSO in stdItems)
                {
                    OblavanScheduler stdEntity = new OblavanScheduler();
                    TranslateServiceObjectToBusinessEntity(stdSO, ref stdEntity);
                    stdEntityList.Add(stdEntity);
                }
                new OblavanSchedulerDataController().DeleteMany(stdEntityList);
            }
            catch (Exception sqlex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanSchedulerService Class -> BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
        }
        /// <summary>
        /// On failure nothing is returned: the exception is logged with a message that names this
        /// method, unlike the other methods' messages, and then rethrown.
        /// </summary>
        public List<OblavanSchedulerSO> OblavanSchedulerSearch(WCFSearchParameter parameter)
        {
            List<OblavanSchedulerSO> schedulerListSO = new List<OblavanSchedulerSO>();
            try
            {
                List<OblavanScheduler> schedulerList = new OblavanSchedulerDataController().Search(parameter);


                foreach (OblavanScheduler scheduler in schedulerList)
                {
                    OblavanSchedulerSO objSO = new OblavanSchedulerSO();
                    TranslateBusinessEntityToServiceObject(scheduler, ref objSO);
                    schedulerListSO.Add(objSO);
                }
            }
            catch (Exception sqlex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary OblavanSchedulerService Class -> OblavanSchedulerSearch() method. BraveNor.LIMS.ServicesLibrary", sqlex);
                throw;
            }
            return schedulerListSO;
        }
        /// <summary>
        /// Copies the eighteen mapped properties, including RCount and the execution fields, from
        /// entity to service object. There is no null check, so a null _objBE or _objSO throws a
        /// NullReferenceException at the first assignment. CreatedBy and CreatedOn are not mapped
        /// in either direction.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(OblavanScheduler _objBE, ref OblavanSchedulerSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.OblavanSchedulerID = _objBE.OblavanSchedulerID;
            _objSO.ProgramName = _objBE.ProgramName;
            _objSO.ProgramDescription = _objBE.ProgramDescription;
            _objSO.Frequency = _objBE.Frequency;
            _objSO.MaxThreads = _objBE.MaxThreads;
            _objSO.Active = _objBE.Active;
            _objSO.Flags = _objBE.Flags;
            _objSO.ResponseMessage = _objBE.ResponseMessage;
            _objSO.ExecutedBy = _objBE.ExecutedBy;
            _objSO.ExecutedOn = _objBE.ExecutedOn;
            _objSO.RepetitionSetting = _objBE.RepetitionSetting;
            _objSO.StartDateTime = _objBE.StartDateTime;
            _objSO.EndDateTime = _objBE.EndDateTime;
            _objSO.MaxRuns = _objBE.MaxRuns;
            _objSO.RepetitionTypeID = _objBE.RepetitionTypeID;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }
        /// <summary>
        /// Copies the same eighteen properties in reverse. If either argument is null, nothing is
        /// copied and _objBE keeps the values it already had; every caller passes a newly
        /// constructed entity, so those are defaults.
        /// </summary>
        private void TranslateServiceObjectToBusinessEntity(OblavanSchedulerSO _objSO, ref OblavanScheduler _objBE)
        {
            if(_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.OblavanSchedulerID = _objSO.OblavanSchedulerID;
                _objBE.ProgramName = _objSO.ProgramName;
                _objBE.ProgramDescription = _objSO.ProgramDescription;
                _objBE.Frequency = _objSO.Frequency;
                _objBE.MaxThreads = _objSO.MaxThreads;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.ResponseMessage = _objSO.ResponseMessage;
                _objBE.ExecutedBy = _objSO.ExecutedBy;
                _objBE.ExecutedOn = _objSO.ExecutedOn;
                _objBE.RepetitionSetting = _objSO.RepetitionSetting;
                _objBE.StartDateTime = _objSO.StartDateTime;
                _objBE.EndDateTime = _objSO.EndDateTime;
                _objBE.MaxRuns = _objSO.MaxRuns;
                _objBE.RepetitionTypeID = _objSO.RepetitionTypeID;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            }
        }      
    }
}
