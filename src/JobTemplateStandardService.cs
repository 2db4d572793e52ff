/*
 * Serves job template standard records to callers by converting between the service object type
 * and the data layer's business entity. Each read, insert, update, delete and search goes to a new
 * JobTemplateStandardDataController created for that call. Every public method follows the same
 * path: service objects are copied field by field into entities by the private translate method,
 * the controller call runs, and any entities it returns are copied back into new service objects.
 * The class has no fields, so calls share no state and can be made in any order. Every method logs
 * a caught exception with a fixed message and rethrows it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class JobTemplateStandardService
    {
        /// <summary>
        /// The result object is created before the try so there is something to fill. The
        /// controller's entity for the id is copied into it field by field, so the caller gets a
        /// new service object and never the entity itself.
        /// </summary>
        public JobTemplateStandardSO GetJobTemplateStandardByID(int id)
        {
            JobTemplateStandardSO _objSO = new JobTemplateStandardSO();
            try
            {
                JobTemplateStandard _objBE = new JobTemplateStandardDataController().GetOne(id);
                TranslateJobTemplateStandardBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateStandardService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller still sees the data layer's error after it has been logged.
                throw;
            }
            return _objSO;

        }
        /// <summary>
        /// Returns one new service object for each entity the controller yields for the list, in
        /// the order it yields them. The id list is passed through untouched, so how its count,
        /// order and repeated ids are handled depends only on GetMany.
        /// </summary>
        public List<JobTemplateStandardSO> GetManyJobTemplateStandard(List<int> id)
        {
            List<JobTemplateStandardSO> _objSOList = new List<JobTemplateStandardSO>();
            try
            {
                foreach (JobTemplateStandard _objBE in new JobTemplateStandardDataController().GetMany(id))
                {
                    JobTemplateStandardSO _objSO = new JobTemplateStandardSO();
                    TranslateJobTemplateStandardBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateStandardService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
            return _objSOList;

        }
        /// <summary>
        /// Translates every entity that GetAll yields into its own service object. When the
        /// controller yields nothing, the result is an empty list rather than null.
        /// </summary>
        public List<JobTemplateStandardSO> GetAllJobTemplateStandard()
        {
            List<JobTemplateStandardSO> _objSOList = new List<JobTemplateStandardSO>();
            try
            {
                foreach (JobTemplateStandard _objBE in new JobTemplateStandardDataController().GetAll())
                {
                    JobTemplateStandardSO _objSO = new JobTemplateStandardSO();
                    TranslateJobTemplateStandardBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateStandardService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
            return _objSOList;

        }
        /// <summary>
        /// Translates the caller's object into a new entity and inserts it. Only CreatedBy,
        /// CreatedOn and JobTemplateStandardID are then copied back from the entity the controller
        /// returns. The caller's own instance is returned, so its other fields keep the values the
        /// caller gave them.
        /// </summary>
        public JobTemplateStandardSO InsertJobTemplateStandard(JobTemplateStandardSO JobTemplateStandard)
        {
            try
            {
                JobTemplateStandard _objBE = new JobTemplateStandard();
                TranslateJobTemplateStandardServiceObjectToBusinessEntity(JobTemplateStandard, ref _objBE);

                _objBE = new JobTemplateStandardDataController().InsertOne(_objBE);


                // These copies run only after InsertOne has returned, so if the insert throws, the
                // caller's object is left as it was.
                JobTemplateStandard.CreatedBy = _objBE.CreatedBy;
                JobTemplateStandard.CreatedOn = _objBE.CreatedOn;
                JobTemplateStandard.JobTemplateStandardID = _objBE.JobTemplateStandardID;
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateStandardService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
            return JobTemplateStandard;
        }
        /// <summary>
        /// Every input is translated before the single InsertMany call, so an exception while
        /// translating stops the method before the controller is reached. Unlike the single insert,
        /// the result is a list of new service objects built from the entities InsertMany returns,
        /// not the caller's instances.
        /// </summary>
        public List<JobTemplateStandardSO> InsertManyJobTemplateStandard(List<JobTemplateStandardSO> JobTemplateStandard)
        {
            List<JobTemplateStandardSO> _objSOList = new List<JobTemplateStandardSO>();
            try
            {
                List<JobTemplateStandard> _objBEList = new List<JobTemplateStandard>();
                foreach (JobTemplateStandardSO _objSO in JobTemplateStandard)
                {
                    JobTemplateStandard _objBE = new JobTemplateStandard();
                    TranslateJobTemplateStandardServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);

                }
                foreach (JobTemplateStandard _objBE in new JobTemplateStandardDataController().InsertMany(_objBEList))
                {
                    JobTemplateStandardSO _objSO = new JobTemplateStandardSO();
                    TranslateJobTemplateStandardBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateStandardService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
            return _objSOList;
        }
        /// <summary>
        /// The entity passed to UpdateOne carries all eleven fields of the service object,
        /// including the id and the audit fields. Any field the caller leaves at its default is
        /// therefore passed at its default too.
        /// </summary>
        public void UpdateJobTemplateStandard(JobTemplateStandardSO JobTemplateStandard)
        {
            try
            {
                JobTemplateStandard _objBE = new JobTemplateStandard();

                TranslateJobTemplateStandardServiceObjectToBusinessEntity(JobTemplateStandard, ref _objBE);
                new JobTemplateStandardDataController().UpdateOne(_objBE);
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateStandardService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
        }
        /// <summary>
        /// All entities are built first and then handed to one UpdateMany call. An empty input list
        /// still reaches the controller, as an empty list.
        /// </summary>
        public void UpdateManyJobTemplateStandard(List<JobTemplateStandardSO> JobTemplateStandard)
        {
            try
            {
                List<JobTemplateStandard> _objBEList = new List<JobTemplateStandard>();
                foreach (JobTemplateStandardSO _objSO in JobTemplateStandard)
                {
                    JobTemplateStandard _objBE = new JobTemplateStandard();
                    TranslateJobTemplateStandardServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                new JobTemplateStandardDataController().UpdateMany(_objBEList);
                
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateStandardService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
        }
        /// <summary>
        /// A complete entity is built from the service object even though the record is being
        /// removed. Which of its fields DeleteOne uses is decided by the controller.
        /// </summary>
        public void DeleteJobTemplateStandard(JobTemplateStandardSO JobTemplateStandard)
        {
            try
            {
                JobTemplateStandard _objBE = new JobTemplateStandard();

                TranslateJobTemplateStandardServiceObjectToBusinessEntity(JobTemplateStandard, ref _objBE);
                

                new JobTemplateStandardDataController().DeleteOne(_objBE);

                
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateStandardService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
        }
        /// <summary>
        /// Follows the same build-then-send order as the bulk update: every entity is translated
        /// before the one DeleteMany call.
        /// </summary>
        public void DeleteManyJobTemplateStandard(List<JobTemplateStandardSO> JobTemplateStandard)
        {
            try
            {
                List<JobTemplateStandard> _objBEList = new List<JobTemplateStandard>();
                foreach (JobTemplateStandardSO _objSO in JobTemplateStandard)
                {
                    JobTemplateStandard _objBE = new JobTemplateStandard();
                    TranslateJobTemplateStandardServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }

                new JobTemplateStandardDataController().DeleteMany(_objBEList);

                
            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateStandardService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }
        }
        /// <summary>
        /// The parameter is passed to Search unchanged. The list is built and returned inside the
        /// try, so on any failure nothing is returned and the exception propagates after it is
        /// logged.
        /// </summary>
        public List<JobTemplateStandardSO> JobTemplateStandardSearch(WCFSearchParameter parameter)
        {
            
            try
            {
                List<JobTemplateStandardSO> _objSOList = new List<JobTemplateStandardSO>();
                foreach (JobTemplateStandard _objBE in new JobTemplateStandardDataController().Search(parameter))
                {
                    JobTemplateStandardSO _objSO = new JobTemplateStandardSO();
                    TranslateJobTemplateStandardBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOList.Add(_objSO);
                }

                return _objSOList;

            }
            catch (Exception _exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobTemplateStandardService Class -> BraveNor.LIMS.ServicesLibrary" ,_exc);
                throw;
            }

        }




        /// <summary>
        /// Copies the same eleven properties as the reverse translate method, one for one. A round
        /// trip through both methods leaves those fields equal, but a property mapped on only one
        /// side would be lost on the way back.
        /// </summary>
        private void TranslateJobTemplateStandardBusinessEntityToServiceObject(JobTemplateStandard _objBE ,ref JobTemplateStandardSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.DigestCode = _objBE.DigestCode;
            _objSO.Flags = _objBE.Flags;
            _objSO.JobTemplateID = _objBE.JobTemplateID;
            _objSO.JobTemplateStandardID = _objBE.JobTemplateStandardID;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.StandardID = _objBE.StandardID;
            
        }

        /// <summary>
        /// Fills the entity passed in and allocates nothing, which is why every caller creates a
        /// fresh entity before calling it.
        /// </summary>
        private void TranslateJobTemplateStandardServiceObjectToBusinessEntity(JobTemplateStandardSO _objSO, ref JobTemplateStandard _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.DigestCode = _objSO.DigestCode;
            _objBE.Flags = _objSO.Flags;
            _objBE.JobTemplateID = _objSO.JobTemplateID;
            _objBE.JobTemplateStandardID = _objSO.JobTemplateStandardID;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.StandardID = _objSO.StandardID;
            
        }
    }                         
}
