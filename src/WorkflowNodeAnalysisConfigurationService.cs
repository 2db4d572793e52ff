/*
 * Moves workflow node analysis configuration records between callers and a data controller,
 * translating in both directions between the service-object form (the SO type) and the
 * business-entity form. Each public method creates its own
 * WorkflowNodeAnalysisConfigurationDataController. It translates incoming service objects into
 * entities, makes one controller call, and translates any returned entities back into new service
 * objects. No state is kept between calls. Every failure is logged through BVLogger with the same
 * fixed message and then rethrown, so callers still see the original exception.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, so separate calls, even on the same instance, share nothing beyond
    /// what the data controller itself may hold.
    /// </summary>
    public class WorkflowNodeAnalysisConfigurationService
    {
        /// <summary>
        /// The result is always a non-null object: if GetOne yields null, the translate helper
        /// copies nothing and the caller gets a service object with default field values rather
        /// than null.
        /// </summary>
        public WorkflowNodeAnalysisConfigurationSO GetWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisConfigurationID(int id)
        {
            // Created before the try so that the same instance is returned whether or not the
            // lookup found a row.
            WorkflowNodeAnalysisConfigurationSO _objSO = new WorkflowNodeAnalysisConfigurationSO();
            try
            {
                WorkflowNodeAnalysisConfigurationDataController _objDC = new WorkflowNodeAnalysisConfigurationDataController();
                WorkflowNodeAnalysisConfiguration _objBE = _objDC.GetOne(id);
                // The helper fills this existing object in place; the ref is never used to swap in
                // a different instance.
                TranslateWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original exception and stack trace after logging, so this
                // layer only adds a log entry and never masks the failure.
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// The id list is passed to the controller unchanged; the result holds one new service
        /// object per entity returned, in the controller's order, so its length can differ from the
        /// number of ids.
        /// </summary>
        public List<WorkflowNodeAnalysisConfigurationSO> GetManyWorkflowNodeAnalysisConfiguration(List<int> id)
        {
            List<WorkflowNodeAnalysisConfigurationSO> _objSO = new List<WorkflowNodeAnalysisConfigurationSO>();
            try
            {
                WorkflowNodeAnalysisConfigurationDataController _objDC = new WorkflowNodeAnalysisConfigurationDataController();
                // The returned list is iterated directly, so a null result would raise inside the
                // try and be logged and rethrown like any other failure.
                List<WorkflowNodeAnalysisConfiguration> objBEList = _objDC.GetMany(id);
                foreach (WorkflowNodeAnalysisConfiguration _objBE in objBEList)
                {
                    WorkflowNodeAnalysisConfigurationSO _objWorkflowNodeAnalysisConfigurationSO = new WorkflowNodeAnalysisConfigurationSO();
                    TranslateWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(_objBE, ref _objWorkflowNodeAnalysisConfigurationSO);
                    _objSO.Add(_objWorkflowNodeAnalysisConfigurationSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// Same conversion loop as GetMany but over every entity the controller's GetAll returns;
        /// an empty store gives an empty list, not null.
        /// </summary>
        public List<WorkflowNodeAnalysisConfigurationSO> GetAllWorkflowNodeAnalysisConfiguration()
        {
            List<WorkflowNodeAnalysisConfigurationSO> _objSO = new List<WorkflowNodeAnalysisConfigurationSO>();
            try
            {
                WorkflowNodeAnalysisConfigurationDataController _objDC = new WorkflowNodeAnalysisConfigurationDataController();
                List<WorkflowNodeAnalysisConfiguration> objBEList = _objDC.GetAll();
                foreach (WorkflowNodeAnalysisConfiguration _objBE in objBEList)
                {
                    WorkflowNodeAnalysisConfigurationSO _objWorkflowNodeAnalysisConfigurationSO = new WorkflowNodeAnalysisConfigurationSO();
                    TranslateWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(_objBE, ref _objWorkflowNodeAnalysisConfigurationSO);
                    _objSO.Add(_objWorkflowNodeAnalysisConfigurationSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// The parameter has the same name as the entity type; where a type is expected, as in new
        /// and declarations, the name means the entity type, and in member access such as the
        /// assignments below it means this service-object parameter.
        /// </summary>
        public WorkflowNodeAnalysisConfigurationSO InsertWorkflowNodeAnalysisConfiguration(WorkflowNodeAnalysisConfigurationSO WorkflowNodeAnalysisConfiguration)
        {
            try
            {
                WorkflowNodeAnalysisConfiguration _objBEWorkflowNodeAnalysisConfiguration = new WorkflowNodeAnalysisConfiguration();
                // All ten fields, including any audit values the caller set, are copied into the
                // entity sent for insertion.
                TranslateWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(WorkflowNodeAnalysisConfiguration, ref _objBEWorkflowNodeAnalysisConfiguration);
                WorkflowNodeAnalysisConfigurationDataController _objDC = new WorkflowNodeAnalysisConfigurationDataController();
                WorkflowNodeAnalysisConfiguration _objInsert = _objDC.InsertOne(_objBEWorkflowNodeAnalysisConfiguration);
                // Only the creator, creation time and ID are copied back from the inserted entity
                // onto the caller's own object, which is then returned; its other fields keep the
                // values the caller passed in.
                WorkflowNodeAnalysisConfiguration.CreatedBy = _objInsert.CreatedBy;
                WorkflowNodeAnalysisConfiguration.CreatedOn = _objInsert.CreatedOn;
                WorkflowNodeAnalysisConfiguration.WorkflowNodeAnalysisConfigurationID = _objInsert.WorkflowNodeAnalysisConfigurationID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WorkflowNodeAnalysisConfiguration;
        }
        /// <summary>
        /// Unlike the single insert, the caller's objects are left untouched and the result is a
        /// list of new service objects built from whatever entities InsertMany returns, so the
        /// returned ID values are read from that list.
        /// </summary>
        public List<WorkflowNodeAnalysisConfigurationSO> InsertManyWorkflowNodeAnalysisConfiguration(List<WorkflowNodeAnalysisConfigurationSO> WorkflowNodeAnalysisConfiguration)
        {
            List<WorkflowNodeAnalysisConfigurationSO> _objSO = new List<WorkflowNodeAnalysisConfigurationSO>();
            try
            {
                List<WorkflowNodeAnalysisConfiguration> _objBEList = new List<WorkflowNodeAnalysisConfiguration>();
                // Every item is translated before the controller is called, so the controller
                // receives the whole batch in one InsertMany call; a null input list throws here
                // and is logged and rethrown.
                foreach (var data in WorkflowNodeAnalysisConfiguration)
                {
                    WorkflowNodeAnalysisConfiguration _objBE = new WorkflowNodeAnalysisConfiguration();
                    TranslateWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(data, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                WorkflowNodeAnalysisConfigurationDataController _objDC = new WorkflowNodeAnalysisConfigurationDataController();
                List<WorkflowNodeAnalysisConfiguration> objBEList = _objDC.InsertMany(_objBEList);
                foreach (WorkflowNodeAnalysisConfiguration _objBE in objBEList)
                {
                    WorkflowNodeAnalysisConfigurationSO _objWorkflowNodeAnalysisConfigurationSO = new WorkflowNodeAnalysisConfigurationSO();
                    TranslateWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(_objBE, ref _objWorkflowNodeAnalysisConfigurationSO);
                    _objSO.Add(_objWorkflowNodeAnalysisConfigurationSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// Sends a full entity built from every field of the service object, audit fields included,
        /// and returns nothing, so the caller's object is not refreshed with any values the update
        /// may set.
        /// </summary>
        public void UpdateWorkflowNodeAnalysisConfiguration(WorkflowNodeAnalysisConfigurationSO WorkflowNodeAnalysisConfiguration)
        {
            try
            {
                WorkflowNodeAnalysisConfiguration _objBEWorkflowNodeAnalysisConfiguration = new WorkflowNodeAnalysisConfiguration();
                TranslateWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(WorkflowNodeAnalysisConfiguration, ref _objBEWorkflowNodeAnalysisConfiguration);
                WorkflowNodeAnalysisConfigurationDataController _objDC = new WorkflowNodeAnalysisConfigurationDataController();
                _objDC.UpdateOne(_objBEWorkflowNodeAnalysisConfiguration);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates the whole list first and then makes a single UpdateMany call; an empty list
        /// still reaches the controller as an empty batch.
        /// </summary>
        public void UpdateManyWorkflowNodeAnalysisConfiguration(List<WorkflowNodeAnalysisConfigurationSO> WorkflowNodeAnalysisConfiguration)
        {
            try
            {
                List<WorkflowNodeAnalysisConfiguration> _objBEList = new List<WorkflowNodeAnalysisConfiguration>();
                foreach (var data in WorkflowNodeAnalysisConfiguration)
                {
                    WorkflowNodeAnalysisConfiguration _objBE = new WorkflowNodeAnalysisConfiguration();
                    TranslateWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(data, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                WorkflowNodeAnalysisConfigurationDataController _objDC = new WorkflowNodeAnalysisConfigurationDataController();
                _objDC.UpdateMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The whole service object is translated, not just its ID, and the resulting entity is
        /// handed to DeleteOne; which fields identify the row is up to the controller.
        /// </summary>
        public void DeleteWorkflowNodeAnalysisConfiguration(WorkflowNodeAnalysisConfigurationSO WorkflowNodeAnalysisConfiguration)
        {
            try
            {
                WorkflowNodeAnalysisConfiguration _objBEWorkflowNodeAnalysisConfiguration = new WorkflowNodeAnalysisConfiguration();
                TranslateWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(WorkflowNodeAnalysisConfiguration, ref _objBEWorkflowNodeAnalysisConfiguration);
                WorkflowNodeAnalysisConfigurationDataController _objDC = new WorkflowNodeAnalysisConfigurationDataController();
                _objDC.DeleteOne(_objBEWorkflowNodeAnalysisConfiguration);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Builds one entity per service object and passes them all to DeleteMany in one call, in
        /// the input order.
        /// </summary>
        public void DeleteManyWorkflowNodeAnalysisConfiguration(List<WorkflowNodeAnalysisConfigurationSO> WorkflowNodeAnalysisConfiguration)
        {
            try
            {
                List<WorkflowNodeAnalysisConfiguration> _objBEList = new List<WorkflowNodeAnalysisConfiguration>();
                foreach (var data in WorkflowNodeAnalysisConfiguration)
                {
                    WorkflowNodeAnalysisConfiguration _objBE = new WorkflowNodeAnalysisConfiguration();
                    TranslateWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(data, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                WorkflowNodeAnalysisConfigurationDataController _objDC = new WorkflowNodeAnalysisConfigurationDataController();
                _objDC.DeleteMany(_objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The search parameter goes to the controller unchanged. Unlike the other readers, the
        /// list is created and returned inside the try, so a failure reaches the caller only as the
        /// rethrown exception.
        /// </summary>
        public List<WorkflowNodeAnalysisConfigurationSO> WorkflowNodeAnalysisConfigurationSearch(WCFSearchParameter parameter)
        {
            try
            {
                // An empty search result yields an empty list rather than null.
                List<WorkflowNodeAnalysisConfigurationSO> _objSO = new List<WorkflowNodeAnalysisConfigurationSO>();
                WorkflowNodeAnalysisConfigurationDataController _objDC = new WorkflowNodeAnalysisConfigurationDataController();
                List<WorkflowNodeAnalysisConfiguration> _objBEList = _objDC.Search(parameter);
                foreach (WorkflowNodeAnalysisConfiguration _objBE in _objBEList)
                {
                    WorkflowNodeAnalysisConfigurationSO _objWorkflowNodeAnalysisConfigurationSO = new WorkflowNodeAnalysisConfigurationSO();
                    TranslateWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(_objBE, ref _objWorkflowNodeAnalysisConfigurationSO);
                    _objSO.Add(_objWorkflowNodeAnalysisConfigurationSO);
                }
                return _objSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The ids string is handed to the controller untouched; this layer neither parses nor
        /// validates it, so its format is whatever
        /// GetManyWorkFlowNodeAnalysisConfigurationByWorkFlowNodeAnalysisIds accepts.
        /// </summary>
        public List<WorkflowNodeAnalysisConfigurationSO> GetManyWorkflowNodeAnalysisConfigurationByWorkFlowNodeAnalysisID(string ids)
        {
            List<WorkflowNodeAnalysisConfigurationSO> WorkflowNodeAnalysisConfigurationList = new List<WorkflowNodeAnalysisConfigurationSO>();
            try
            {
                WorkflowNodeAnalysisConfigurationDataController _objDC = new WorkflowNodeAnalysisConfigurationDataController();
                // Each matching entity becomes a new service object in the controller's order; no
                // filtering or de-duplication happens here.
                List<WorkflowNodeAnalysisConfiguration> objBEList = _objDC.GetManyWorkFlowNodeAnalysisConfigurationByWorkFlowNodeAnalysisIds(ids);
                foreach (WorkflowNodeAnalysisConfiguration _objBE in objBEList)
                {
                    WorkflowNodeAnalysisConfigurationSO _objWorkflowNodeAnalysisConfigurationSO = new WorkflowNodeAnalysisConfigurationSO();
                    TranslateWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(_objBE, ref _objWorkflowNodeAnalysisConfigurationSO);
                    WorkflowNodeAnalysisConfigurationList.Add(_objWorkflowNodeAnalysisConfigurationSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WorkflowNodeAnalysisConfigurationList;
        }

        /// <summary>
        /// Copies the ten shared fields one for one from entity to service object. If either
        /// argument is null it does nothing and leaves the target unchanged, which is how a missing
        /// row becomes a default-valued result in the single-record lookup. A property added to
        /// both types must be added here and in the reverse helper, or it will silently not travel
        /// in that direction.
        /// </summary>
        private void TranslateWorkflowNodeAnalysisConfigurationBusinessEntityToServiceObject(WorkflowNodeAnalysisConfiguration _objBE, ref WorkflowNodeAnalysisConfigurationSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount is carried like any other field; this layer neither computes nor checks
                // it.
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkflowNodeAnalysisConfigurationID = _objBE.WorkflowNodeAnalysisConfigurationID;
                _objSO.WorkflowNodeAnalysisID = _objBE.WorkflowNodeAnalysisID;
                _objSO.ConfigurationName = _objBE.ConfigurationName;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            }
        }
        /// <summary>
        /// Mirror of the helper above in the opposite direction, and used by every insert, update
        /// and delete path. It copies the same ten fields, so audit values supplied by the caller
        /// reach the data controller as given. A null argument makes it a no-op, so the entity that
        /// is sent keeps the default values of a freshly constructed object.
        /// </summary>
        private void TranslateWorkflowNodeAnalysisConfigurationServiceObjectToBusinessEntity(WorkflowNodeAnalysisConfigurationSO _objSO, ref WorkflowNodeAnalysisConfiguration _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkflowNodeAnalysisConfigurationID = _objSO.WorkflowNodeAnalysisConfigurationID;
                _objBE.WorkflowNodeAnalysisID = _objSO.WorkflowNodeAnalysisID;
                _objBE.ConfigurationName = _objSO.ConfigurationName;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            }
        }
    }
}
