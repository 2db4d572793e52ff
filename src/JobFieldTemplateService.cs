/*
 * Converts job field template records between the data layer's business entity and the service
 * object, and offers get, search, insert, update and delete operations over them. Each public
 * method creates its own JobFieldTemplateDataController, so the class holds no state and calls
 * share nothing. Reads take entities from the controller and turn each one into a service object
 * through the private translator. Writes go the other way: they translate service objects into
 * entities first, then pass the entity or list to the controller. Every public method logs any
 * exception with the same message and then rethrows it, so callers still get the failure.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so one instance can serve any number of calls, including calls made at the
    /// same time, as far as this class is concerned.
    /// </summary>
    public class JobFieldTemplateService
    {
        #region JobFieldTemplate CRUD Services
        /// <summary>
        /// Starts from an empty service object and fills it from the entity GetOne returns for the
        /// id. If GetOne returns null, the translator dereferences it and throws, and that
        /// exception is logged and rethrown like any other.
        /// </summary>
        public JobFieldTemplateSO GetJobFieldTemplateByID(int id)
        {
            JobFieldTemplateSO _objJobFieldTemplateSO = new JobFieldTemplateSO();
            try
            {
                DAL.BusinessEntities.JobFieldTemplate _objJobFieldTemplate = new JobFieldTemplateDataController().GetOne(id);
                TranslateJobFieldTemplateBusinessEntityToServiceObject(_objJobFieldTemplate, ref _objJobFieldTemplateSO);
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace intact, so
                // logging here does not hide where the failure started.
                BVLogger.LogException("Error in OblavanServiceLibrary JobFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objJobFieldTemplateSO;
        }

        /// <summary>
        /// Gives one service object per entity that GetMany returns, in the controller's order. The
        /// id list is passed through unchanged and never read again here, so the count and order of
        /// the result depend on the controller, not on the input.
        /// </summary>
        public List<JobFieldTemplateSO> GetManyJobFieldTemplate(List<int> id)
        {
            List<JobFieldTemplateSO> _JobFieldTemplateSO = new List<JobFieldTemplateSO>();
            try
            {
                List<DAL.BusinessEntities.JobFieldTemplate> Result = new JobFieldTemplateDataController().GetMany(id);
                foreach (DAL.BusinessEntities.JobFieldTemplate _objJobFieldTemplate in Result)
                {
                    JobFieldTemplateSO _objJobFieldTemplateSO = new JobFieldTemplateSO();
                    TranslateJobFieldTemplateBusinessEntityToServiceObject(_objJobFieldTemplate, ref _objJobFieldTemplateSO);
                    _JobFieldTemplateSO.Add(_objJobFieldTemplateSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _JobFieldTemplateSO;
        }

        /// <summary>
        /// Same translation loop as GetManyJobFieldTemplate, over whatever GetAll returns; an empty
        /// result gives an empty list, not null.
        /// </summary>
        public List<JobFieldTemplateSO> GetAllJobFieldTemplate()
        {
            List<JobFieldTemplateSO> _JobFieldTemplateSO = new List<JobFieldTemplateSO>();
            try
            {
                List<DAL.BusinessEntities.JobFieldTemplate> Result = new JobFieldTemplateDataController().GetAll();
                foreach (DAL.BusinessEntities.JobFieldTemplate _objJobFieldTemplate in Result)
                {
                    JobFieldTemplateSO _objJobFieldTemplateSO = new JobFieldTemplateSO();
                    TranslateJobFieldTemplateBusinessEntityToServiceObject(_objJobFieldTemplate, ref _objJobFieldTemplateSO);
                    _JobFieldTemplateSO.Add(_objJobFieldTemplateSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _JobFieldTemplateSO;
        }

        /// <summary>
        /// Updates the caller's object in place and returns that same instance, not a new one built
        /// from the stored entity.
        /// </summary>
        public JobFieldTemplateSO InsertJobFieldTemplate(JobFieldTemplateSO JobFieldTemplate)
        {
            try
            {
                DAL.BusinessEntities.JobFieldTemplate _objJobFieldTemplateBE = new DAL.BusinessEntities.JobFieldTemplate();
                TranslateJobFieldTemplateServiceObjectToBusinessEntity(JobFieldTemplate, ref _objJobFieldTemplateBE);
                DAL.BusinessEntities.JobFieldTemplate result = new JobFieldTemplateDataController().InsertOne(_objJobFieldTemplateBE);
                // Only these three values are read back from the stored entity. Any other value
                // the data layer may set on insert, such as the last-updated fields, stays as the
                // caller sent it.
                JobFieldTemplate.CreatedBy = result.CreatedBy;
                JobFieldTemplate.CreatedOn = result.CreatedOn;
                JobFieldTemplate.JobFieldTemplateID = result.JobFieldTemplateID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobFieldTemplate;
        }

        /// <summary>
        /// Unlike InsertJobFieldTemplate, this returns new service objects built from the
        /// controller's result. The objects in the caller's list are left untouched, so their ids
        /// stay as sent.
        /// </summary>
        public List<JobFieldTemplateSO> InsertManyJobFieldTemplate(List<JobFieldTemplateSO> JobFieldTemplate)
        {
            List<JobFieldTemplateSO> objJobFieldTemplate = new List<JobFieldTemplateSO>();
            try
            {
                // The whole list is translated before the single InsertMany call. If translating
                // any item throws, nothing is passed to the controller.
                List<DAL.BusinessEntities.JobFieldTemplate> _objJobFieldTemplateBE = new List<DAL.BusinessEntities.JobFieldTemplate>();
                foreach (JobFieldTemplateSO _temp in JobFieldTemplate)
                {
                    DAL.BusinessEntities.JobFieldTemplate _objJobFieldTemplate = new DAL.BusinessEntities.JobFieldTemplate();
                    TranslateJobFieldTemplateServiceObjectToBusinessEntity(_temp, ref _objJobFieldTemplate);
                    _objJobFieldTemplateBE.Add(_objJobFieldTemplate);
                }
                List<DAL.BusinessEntities.JobFieldTemplate> result = new JobFieldTemplateDataController().InsertMany(_objJobFieldTemplateBE);

                foreach (DAL.BusinessEntities.JobFieldTemplate _objJobFieldTemplate in result)
                {
                    JobFieldTemplateSO _objJobFieldTemplateSO = new JobFieldTemplateSO();
                    TranslateJobFieldTemplateBusinessEntityToServiceObject(_objJobFieldTemplate, ref _objJobFieldTemplateSO);
                    objJobFieldTemplate.Add(_objJobFieldTemplateSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objJobFieldTemplate;
        }

        /// <summary>
        /// Every field is copied into the entity, including CreatedOn and CreatedBy, so the caller
        /// must send a complete object; fields left at their defaults are passed on as they are.
        /// Nothing is returned, and no stored values are read back.
        /// </summary>
        public void UpdateJobFieldTemplate(JobFieldTemplateSO JobFieldTemplate)
        {
            try
            {
                DAL.BusinessEntities.JobFieldTemplate _objJobFieldTemplateBE = new DAL.BusinessEntities.JobFieldTemplate();
                TranslateJobFieldTemplateServiceObjectToBusinessEntity(JobFieldTemplate, ref _objJobFieldTemplateBE);
                new JobFieldTemplateDataController().UpdateOne(_objJobFieldTemplateBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds all entities first and then makes one UpdateMany call, so a failure during
        /// translation stops the update before the controller sees any item.
        /// </summary>
        public void UpdateManyJobFieldTemplate(List<JobFieldTemplateSO> JobFieldTemplate)
        {
            try
            {
                List<DAL.BusinessEntities.JobFieldTemplate> _objJobFieldTemplateBE = new List<DAL.BusinessEntities.JobFieldTemplate>();
                foreach (JobFieldTemplateSO _temp in JobFieldTemplate)
                {
                    DAL.BusinessEntities.JobFieldTemplate _objJobFieldTemplate = new DAL.BusinessEntities.JobFieldTemplate();
                    TranslateJobFieldTemplateServiceObjectToBusinessEntity(_temp, ref _objJobFieldTemplate);
                    _objJobFieldTemplateBE.Add(_objJobFieldTemplate);
                }
                new JobFieldTemplateDataController().UpdateMany(_objJobFieldTemplateBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends a full entity built from the service object to DeleteOne. Which of its fields the
        /// controller uses to find the row is decided there, not here.
        /// </summary>
        public void DeleteJobFieldTemplate(JobFieldTemplateSO JobFieldTemplate)
        {
            try
            {
                DAL.BusinessEntities.JobFieldTemplate _objJobFieldTemplateBE = new DAL.BusinessEntities.JobFieldTemplate();
                TranslateJobFieldTemplateServiceObjectToBusinessEntity(JobFieldTemplate, ref _objJobFieldTemplateBE);
                new JobFieldTemplateDataController().DeleteOne(_objJobFieldTemplateBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same two-step pattern as UpdateManyJobFieldTemplate: translate every item, then make one
        /// DeleteMany call.
        /// </summary>
        public void DeleteManyJobFieldTemplate(List<JobFieldTemplateSO> JobFieldTemplate)
        {
            try
            {
                List<DAL.BusinessEntities.JobFieldTemplate> _objJobFieldTemplateBE = new List<DAL.BusinessEntities.JobFieldTemplate>();
                foreach (JobFieldTemplateSO _temp in JobFieldTemplate)
                {
                    DAL.BusinessEntities.JobFieldTemplate _objJobFieldTemplate = new DAL.BusinessEntities.JobFieldTemplate();
                    TranslateJobFieldTemplateServiceObjectToBusinessEntity(_temp, ref _objJobFieldTemplate);
                    _objJobFieldTemplateBE.Add(_objJobFieldTemplate);
                }
                new JobFieldTemplateDataController().DeleteMany(_objJobFieldTemplateBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Search
        /// <summary>
        /// The search parameter goes to the controller unchanged. The return sits inside the try,
        /// so the list comes back only if every result translated without error.
        /// </summary>
        public List<JobFieldTemplateSO> JobFieldTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobFieldTemplateSO> _JobFieldTemplateSO = new List<JobFieldTemplateSO>();
                List<DAL.BusinessEntities.JobFieldTemplate> Result = new JobFieldTemplateDataController().Search(parameter);
                foreach (DAL.BusinessEntities.JobFieldTemplate _objJobFieldTemplate in Result)
                {
                    JobFieldTemplateSO _objJobFieldTemplateSO = new JobFieldTemplateSO();
                    TranslateJobFieldTemplateBusinessEntityToServiceObject(_objJobFieldTemplate, ref _objJobFieldTemplateSO);
                    _JobFieldTemplateSO.Add(_objJobFieldTemplateSO);
                }
                return _JobFieldTemplateSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Translator
        /// <summary>
        /// Copies thirteen properties one by one. This translator and the one below list the same
        /// set, so a property added to both types must be added in both methods, or it is silently
        /// dropped on that direction of the trip.
        /// </summary>
        private void TranslateJobFieldTemplateBusinessEntityToServiceObject(DAL.BusinessEntities.JobFieldTemplate _objBE, ref JobFieldTemplateSO _objSO)
        {
            _objSO.JobFieldTemplateID = _objBE.JobFieldTemplateID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.JobFieldTemplateName = _objBE.JobFieldTemplateName;
            _objSO.JobFieldTemplateDescription = _objBE.JobFieldTemplateDescription;
            _objSO.LabDefault = _objBE.LabDefault;
            _objSO.Active = _objBE.Active;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.Flags = _objBE.Flags;
            _objSO.RCount = _objBE.RCount;
            _objSO.Target = _objBE.Target;
        }

        /// <summary>
        /// Also copies JobFieldTemplateID, so update and delete act on whatever id the caller
        /// supplies. For InsertJobFieldTemplate, the id returned by the controller afterwards
        /// replaces the one sent.
        /// </summary>
        private void TranslateJobFieldTemplateServiceObjectToBusinessEntity(JobFieldTemplateSO _objSO, ref DAL.BusinessEntities.JobFieldTemplate _objBE)
        {
            _objBE.JobFieldTemplateID = _objSO.JobFieldTemplateID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.JobFieldTemplateName = _objSO.JobFieldTemplateName;
            _objBE.JobFieldTemplateDescription = _objSO.JobFieldTemplateDescription;
            _objBE.LabDefault = _objSO.LabDefault;
            _objBE.Active = _objSO.Active;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.Flags = _objSO.Flags;
            _objBE.RCount = _objSO.RCount;
            _objBE.Target = _objSO.Target;
        }
        #endregion
    }
}
