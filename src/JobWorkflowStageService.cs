/*
 * Moves job workflow stage records between service callers and the data layer. Each read, insert,
 * update, delete and search is handed to a fresh JobWorkflowStageDataController, with values
 * copied between the service object and the business entity in the needed direction. Reads and
 * searches call the controller first and then translate each returned entity into a new service
 * object. Writes translate the incoming service objects into new entities before handing them
 * over. The class has no fields, so calls share no state and need no particular order, and every
 * public method logs any exception through BVLogger.LogException and rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class JobWorkflowStageService
    {

        #region Get
        /// <summary>
        /// Fetches one row by its JobWorkflowStageID and copies it into the object created up
        /// front. If the controller returns null, the translation does nothing, so the caller gets
        /// a default-constructed object rather than null.
        /// </summary>
        public ServiceObjects.JobWorkflowStageSO GetJobWorkflowStageByJobWorkflowStageID(int id)
        {
            ServiceObjects.JobWorkflowStageSO _JobWorkflowStageSO = new ServiceObjects.JobWorkflowStageSO();
            try
            {
                // A new controller is created for this single call and not kept, which is the same
                // pattern every method in this class follows.
                DAL.BusinessEntities.JobWorkflowStage _JobWorkflowStageBE = new JobWorkflowStageDataController().GetOne(id);
                TranslateJobWorkflowStageBusinessEntityToServiceObject(_JobWorkflowStageBE, ref _JobWorkflowStageSO);
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                // The bare throw rethrows the original exception with its stack trace intact, so
                // callers still see the data layer's failure after it has been logged.
                throw;
            }
            return _JobWorkflowStageSO;
        }
        /// <summary>
        /// The id list goes to GetMany as given. Each returned entity becomes one new service
        /// object, so the result has as many items as the controller returns, in its order,
        /// whatever the number of ids passed in.
        /// </summary>
        public List<ServiceObjects.JobWorkflowStageSO> GetManyJobWorkflowStage(List<int> id)
        {
            List<ServiceObjects.JobWorkflowStageSO> _JobWorkflowStageSOList = new List<ServiceObjects.JobWorkflowStageSO>();
            try
            {
                foreach (DAL.BusinessEntities.JobWorkflowStage _JobWorkflowStageBE in new JobWorkflowStageDataController().GetMany(id))
                {
                    // A new service object for each entity keeps the list items from sharing a
                    // reference.
                    ServiceObjects.JobWorkflowStageSO _objSO = new ServiceObjects.JobWorkflowStageSO();
                    TranslateJobWorkflowStageBusinessEntityToServiceObject(_JobWorkflowStageBE, ref _objSO);
                    _JobWorkflowStageSOList.Add(_objSO);
                }
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return _JobWorkflowStageSOList;

        }
        /// <summary>
        /// This uses the same loop as GetManyJobWorkflowStage, but over every row that GetAll
        /// yields. With no rows it returns an empty list, not null.
        /// </summary>
        public List<ServiceObjects.JobWorkflowStageSO> GetAllJobWorkflowStage()
        {
            List<ServiceObjects.JobWorkflowStageSO> _JobWorkflowStageSOList = new List<ServiceObjects.JobWorkflowStageSO>();
            try
            {
                foreach (DAL.BusinessEntities.JobWorkflowStage _JobWorkflowStageBE in new JobWorkflowStageDataController().GetAll())
                {
                    ServiceObjects.JobWorkflowStageSO _objSO = new ServiceObjects.JobWorkflowStageSO();
                    TranslateJobWorkflowStageBusinessEntityToServiceObject(_JobWorkflowStageBE, ref _objSO);
                    _JobWorkflowStageSOList.Add(_objSO);
                }
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return _JobWorkflowStageSOList;

        }
        #endregion Get

        #region Insert

        /// <summary>
        /// Inserts one stage and writes the stored values back onto the caller's own object, which
        /// is then returned. The caller's instance and the returned one are the same object.
        /// </summary>
        public ServiceObjects.JobWorkflowStageSO InsertJobWorkflowStage(ServiceObjects.JobWorkflowStageSO JobWorkflowStage)
        {
            try
            {
                DAL.BusinessEntities.JobWorkflowStage _objBE = new DAL.BusinessEntities.JobWorkflowStage();
                TranslateJobWorkflowStageServiceObjectToBusinessEntity(JobWorkflowStage, ref _objBE);
                // _objBE is replaced by what InsertOne returns, so the lines below read from the
                // stored row. For example, a stage passed in with JobWorkflowStageID 0 that comes
                // back with ID 42 leaves the caller's object showing 42.
                _objBE = new JobWorkflowStageDataController().InsertOne(_objBE);
                JobWorkflowStage.CreatedBy = _objBE.CreatedBy;
                JobWorkflowStage.CreatedOn = _objBE.CreatedOn;
                // Only CreatedBy, CreatedOn and JobWorkflowStageID are copied back. Any other
                // field that InsertOne changes is not reflected in the returned object.
                JobWorkflowStage.JobWorkflowStageID = _objBE.JobWorkflowStageID;
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return JobWorkflowStage;
        }

        /// <summary>
        /// The input objects are left untouched here, unlike in InsertJobWorkflowStage. The result
        /// is built from new service objects translated from what InsertMany returns, so callers
        /// must read generated IDs from the return value.
        /// </summary>
        public List<ServiceObjects.JobWorkflowStageSO> InsertManyJobWorkflowStage(List<ServiceObjects.JobWorkflowStageSO> JobWorkflowStage)
        {
            List<ServiceObjects.JobWorkflowStageSO> _JobWorkflowStageSOList = new List<ServiceObjects.JobWorkflowStageSO>();
            try
            {
                List<DAL.BusinessEntities.JobWorkflowStage> _JobWorkflowStageBEList = new List<DAL.BusinessEntities.JobWorkflowStage>();
                foreach (ServiceObjects.JobWorkflowStageSO _JobWorkflowStageSO in JobWorkflowStage)
                {
                    DAL.BusinessEntities.JobWorkflowStage _JobWorkflowStageBE = new DAL.BusinessEntities.JobWorkflowStage();
                    TranslateJobWorkflowStageServiceObjectToBusinessEntity(_JobWorkflowStageSO, ref _JobWorkflowStageBE);
                    _JobWorkflowStageBEList.Add(_JobWorkflowStageBE);
                }
                // Entities are inserted in one InsertMany call after the whole input list has been
                // translated. The output follows the order and count of what the controller
                // returns.
                foreach (DAL.BusinessEntities.JobWorkflowStage _JobWorkflowStageBE in new JobWorkflowStageDataController().InsertMany(_JobWorkflowStageBEList))
                {
                    ServiceObjects.JobWorkflowStageSO _objSO = new ServiceObjects.JobWorkflowStageSO();
                    TranslateJobWorkflowStageBusinessEntityToServiceObject(_JobWorkflowStageBE, ref _objSO);
                    _JobWorkflowStageSOList.Add(_objSO);
                }
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
            return _JobWorkflowStageSOList;

        }
        #endregion Insert

        #region Update

        /// <summary>
        /// All fields of the service object are copied into the entity, including CreatedBy and
        /// CreatedOn. The object passed in should therefore be a complete record, such as one read
        /// back through the Get methods; how UpdateOne treats each field is up to the data
        /// controller.
        /// </summary>
        public  void UpdateJobWorkflowStage(ServiceObjects.JobWorkflowStageSO JobWorkflowStage)
        {
            try
            {
                DAL.BusinessEntities.JobWorkflowStage _objBE = new DAL.BusinessEntities.JobWorkflowStage();
                TranslateJobWorkflowStageServiceObjectToBusinessEntity(JobWorkflowStage, ref _objBE);
                new JobWorkflowStageDataController().UpdateOne(_objBE);
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
        }
        /// <summary>
        /// The whole list is translated first and then sent in a single UpdateMany call. Nothing is
        /// returned, so callers that need current values must read them again.
        /// </summary>
        public void UpdateManyJobWorkflowStage(List<ServiceObjects.JobWorkflowStageSO> JobWorkflowStage)
        {
            try
            {
                List<DAL.BusinessEntities.JobWorkflowStage> _JobWorkflowStageBEList = new List<DAL.BusinessEntities.JobWorkflowStage>();
                foreach (ServiceObjects.JobWorkflowStageSO _JobWorkflowStageSO in JobWorkflowStage)
                {
                    DAL.BusinessEntities.JobWorkflowStage _JobWorkflowStageBE = new DAL.BusinessEntities.JobWorkflowStage();
                    TranslateJobWorkflowStageServiceObjectToBusinessEntity(_JobWorkflowStageSO, ref _JobWorkflowStageBE);
                    _JobWorkflowStageBEList.Add(_JobWorkflowStageBE);
                }
                new JobWorkflowStageDataController().UpdateMany(_JobWorkflowStageBEList);
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
        }
        #endregion Update

        #region Delete
        /// <summary>
        /// Deletion also translates every field, not just the ID, so the entity handed to DeleteOne
        /// carries whatever the caller's object holds.
        /// </summary>
        public void DeleteJobWorkflowStage(ServiceObjects.JobWorkflowStageSO JobWorkflowStage)
        {
            try
            {
                DAL.BusinessEntities.JobWorkflowStage _objBE = new DAL.BusinessEntities.JobWorkflowStage();
                TranslateJobWorkflowStageServiceObjectToBusinessEntity(JobWorkflowStage, ref _objBE);
                new JobWorkflowStageDataController().DeleteOne(_objBE);
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
        }

        /// <summary>
        /// This builds the full entity list before one DeleteMany call. Translation does not check
        /// the elements, so a null element is skipped by the translator and an empty entity is
        /// added in its place.
        /// </summary>
        public void DeleteManyJobWorkflowStage(List<ServiceObjects.JobWorkflowStageSO> JobWorkflowStage)
        {
            try
            {
                List<DAL.BusinessEntities.JobWorkflowStage> _JobWorkflowStageBEList = new List<DAL.BusinessEntities.JobWorkflowStage>();
                foreach (ServiceObjects.JobWorkflowStageSO _objSO in JobWorkflowStage)
                {
                    DAL.BusinessEntities.JobWorkflowStage _JobWorkflowStageBE = new DAL.BusinessEntities.JobWorkflowStage();
                    TranslateJobWorkflowStageServiceObjectToBusinessEntity(_objSO, ref _JobWorkflowStageBE);
                    _JobWorkflowStageBEList.Add(_JobWorkflowStageBE);
                }
                new JobWorkflowStageDataController().DeleteMany(_JobWorkflowStageBEList);
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }
        }
        #endregion Delete

        #region Search
        /// <summary>
        /// The search parameter goes to the controller's Search unchanged. The list is returned
        /// from inside the try, so a failure while translating results is logged and rethrown like
        /// a query failure.
        /// </summary>
        public  List<ServiceObjects.JobWorkflowStageSO> JobWorkflowStageSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.JobWorkflowStageSO> JobWorkflowStageSOList = new List<ServiceObjects.JobWorkflowStageSO>();
                foreach (DAL.BusinessEntities.JobWorkflowStage JobWorkflowStageBE in new JobWorkflowStageDataController().Search(parameter))
                {
                    ServiceObjects.JobWorkflowStageSO _objSO = new ServiceObjects.JobWorkflowStageSO();
                    TranslateJobWorkflowStageBusinessEntityToServiceObject(JobWorkflowStageBE, ref _objSO);
                    JobWorkflowStageSOList.Add(_objSO);
                }
                return JobWorkflowStageSOList;
            }
            catch (Exception Ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", Ex);
                throw;
            }

        }
        #endregion Search

        #region Translate Method

        /// <summary>
        /// Copies the 18 stage properties from entity to service object. If either argument is null
        /// it does nothing, leaving the target as it was. Only properties are set, so the caller's
        /// existing object is filled in place.
        /// </summary>
        private  void TranslateJobWorkflowStageBusinessEntityToServiceObject(DAL.BusinessEntities.JobWorkflowStage _objBE, ref ServiceObjects.JobWorkflowStageSO _objSO)
        {
            if (_objBE != null && _objSO!=null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.JobWorkflowStageID = _objBE.JobWorkflowStageID;
                _objSO.WorkflowStageID = _objBE.WorkflowStageID;
                _objSO.WorkflowID = _objBE.WorkflowID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Stage = _objBE.Stage;
                _objSO.Description = _objBE.Description;
                _objSO.ETA = _objBE.ETA;
                _objSO.ClientETA = _objBE.ClientETA;
                _objSO.Flags = _objBE.Flags;
                _objSO.ApprovedBy = _objBE.ApprovedBy;
                _objSO.ApprovedOn = _objBE.ApprovedOn;
                _objSO.ClientApprovedBy = _objBE.ClientApprovedBy;
                _objSO.ClientApprovedOn = _objBE.ClientApprovedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            }
        }
        /// <summary>
        /// This mirrors the method above field for field. A property added to either type needs a
        /// line in both methods, or it will drop out when a stage is read, changed and written
        /// back.
        /// </summary>
        private void TranslateJobWorkflowStageServiceObjectToBusinessEntity(ServiceObjects.JobWorkflowStageSO _objSO, ref DAL.BusinessEntities.JobWorkflowStage _objBE)
        {
            if (_objBE !=null && _objSO !=null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.JobWorkflowStageID = _objSO.JobWorkflowStageID;
                _objBE.WorkflowStageID = _objSO.WorkflowStageID;
                _objBE.WorkflowID = _objSO.WorkflowID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Stage = _objSO.Stage;
                _objBE.Description = _objSO.Description;
                _objBE.ETA = _objSO.ETA;
                _objBE.ClientETA = _objSO.ClientETA;
                _objBE.Flags = _objSO.Flags;
                _objBE.ApprovedBy = _objSO.ApprovedBy;
                _objBE.ApprovedOn = _objSO.ApprovedOn;
                _objBE.ClientApprovedBy = _objSO.ClientApprovedBy;
                _objBE.ClientApprovedOn = _objSO.ClientApprovedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            }
        }
        #endregion Translate Methods
    }
}
