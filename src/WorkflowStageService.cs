/*
 * Moves workflow stage records between the WorkflowStageSO service shape and the WorkflowStage
 * data entity, and passes each get, insert, update, delete and search to a new
 * WorkflowStageDataController for that call. Controller results are turned back into service
 * objects by a field-by-field copy, and every failure is logged with a fixed message and rethrown.
 * Unlike the workflow service, the copy methods here have no null guard and the search adds no
 * client data. A null entity or element therefore surfaces as a NullReferenceException instead of
 * being skipped.
 */
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class WorkflowStageService
    {
        /// <summary>
        /// If GetOne returns null, the copy dereferences it and throws a NullReferenceException,
        /// which is logged and rethrown, so the caller never receives an empty stage.
        /// </summary>
        public ServiceObjects.WorkflowStageSO GetWorkflowStageByWorkflowStageID(int id)
        {
            ServiceObjects.WorkflowStageSO _objSO = new ServiceObjects.WorkflowStageSO();
            try
            {
                DAL.BusinessEntities.WorkflowStage _objBE = new DAL.BusinessLogic.WorkflowStageDataController().GetOne(id);
                TranslateWorkflowStageBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // The rethrow keeps the original stack trace after logging, so callers can still
                // tell which controller call failed.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// The result follows the controller's list in length and order, and a null entry in that
        /// list throws during the copy.
        /// </summary>
        public List<ServiceObjects.WorkflowStageSO> GetManyWorkflowStage(List<int> id)
        {
            List<ServiceObjects.WorkflowStageSO> _lstSO = new List<ServiceObjects.WorkflowStageSO>();
            try
            {
                List<DAL.BusinessEntities.WorkflowStage> _lstBE = new DAL.BusinessLogic.WorkflowStageDataController().GetMany(id);
                foreach (var _objBE in _lstBE)
                {
                    ServiceObjects.WorkflowStageSO _objSO = new ServiceObjects.WorkflowStageSO();
                    TranslateWorkflowStageBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Returns an empty list, not null, when the controller finds no stages.
        /// </summary>
        public List<ServiceObjects.WorkflowStageSO> GetAllWorkflowStage()
        {
            List<ServiceObjects.WorkflowStageSO> _lstSO = new List<ServiceObjects.WorkflowStageSO>();
            try
            {
                List<DAL.BusinessEntities.WorkflowStage> _lstBE = new DAL.BusinessLogic.WorkflowStageDataController().GetAll();
                foreach (var _objBE in _lstBE)
                {
                    ServiceObjects.WorkflowStageSO _objSO = new ServiceObjects.WorkflowStageSO();
                    TranslateWorkflowStageBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Mutates and returns the caller's object. After InsertOne, only CreatedBy, CreatedOn and
        /// WorkflowStageID are copied back, and every other field keeps the value the caller
        /// supplied.
        /// </summary>
        public ServiceObjects.WorkflowStageSO InsertWorkflowStage(ServiceObjects.WorkflowStageSO WorkflowStage)
        {
            try
            {
                DAL.BusinessEntities.WorkflowStage _objBE = new DAL.BusinessEntities.WorkflowStage();
                this.TranslateWorkflowStageServiceObjectToBusinessEntity(WorkflowStage, ref _objBE);
                // The write-back reads from this returned entity, so a null return from InsertOne
                // makes the following assignments throw.
                _objBE = new DAL.BusinessLogic.WorkflowStageDataController().InsertOne(_objBE);
                WorkflowStage.CreatedBy = _objBE.CreatedBy;
                WorkflowStage.CreatedOn = _objBE.CreatedOn;
                WorkflowStage.WorkflowStageID = _objBE.WorkflowStageID;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WorkflowStage;
        }

        /// <summary>
        /// The inputs are not modified, and the returned list holds new objects copied from the
        /// controller's result. A null input element throws in the copy before InsertMany is ever
        /// called, so nothing from that batch is inserted by this method.
        /// </summary>
        public List<ServiceObjects.WorkflowStageSO> InsertManyWorkflowStage(List<ServiceObjects.WorkflowStageSO> WorkflowStage)
        {
            List<ServiceObjects.WorkflowStageSO> _lstSO = new List<ServiceObjects.WorkflowStageSO>();
            try
            {
                List<DAL.BusinessEntities.WorkflowStage> _lstBE = new List<DAL.BusinessEntities.WorkflowStage>();
                foreach (var _WorkflowStage in WorkflowStage)
                {
                    DAL.BusinessEntities.WorkflowStage _objBE = new DAL.BusinessEntities.WorkflowStage();
                    TranslateWorkflowStageServiceObjectToBusinessEntity(_WorkflowStage, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                _lstBE = new DAL.BusinessLogic.WorkflowStageDataController().InsertMany(_lstBE);
                foreach (var _objBE in _lstBE)
                {
                    ServiceObjects.WorkflowStageSO _objSO = new ServiceObjects.WorkflowStageSO();
                    TranslateWorkflowStageBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// The whole entity goes to UpdateOne, including ETA, ClientETA, both approval pairs and
        /// the audit fields. Any of these the caller left unset are sent as their defaults.
        /// </summary>
        public void UpdateWorkflowStage(ServiceObjects.WorkflowStageSO WorkflowStage)
        {
            try
            {
                DAL.BusinessEntities.WorkflowStage _objBE = new DAL.BusinessEntities.WorkflowStage();
                TranslateWorkflowStageServiceObjectToBusinessEntity(WorkflowStage, ref _objBE);
                new DAL.BusinessLogic.WorkflowStageDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Every element is copied before the single UpdateMany call, so one null element fails the
        /// whole batch before the controller runs.
        /// </summary>
        public void UpdateManyWorkflowStage(List<ServiceObjects.WorkflowStageSO> WorkflowStage)
        {
            try
            {
                List<DAL.BusinessEntities.WorkflowStage> _lstBE = new List<DAL.BusinessEntities.WorkflowStage>();
                foreach (var _WorkflowStage in WorkflowStage)
                {
                    DAL.BusinessEntities.WorkflowStage _objBE = new DAL.BusinessEntities.WorkflowStage();
                    TranslateWorkflowStageServiceObjectToBusinessEntity(_WorkflowStage, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                new DAL.BusinessLogic.WorkflowStageDataController().UpdateMany(_lstBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// WorkflowStageID is not validated here; the full entity goes to DeleteOne with whatever
        /// ID the caller set.
        /// </summary>
        public void DeleteWorkflowStage(ServiceObjects.WorkflowStageSO WorkflowStage)
        {
            try
            {
                DAL.BusinessEntities.WorkflowStage _objBE = new DAL.BusinessEntities.WorkflowStage();
                TranslateWorkflowStageServiceObjectToBusinessEntity(WorkflowStage, ref _objBE);
                new DAL.BusinessLogic.WorkflowStageDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The entities are built first and sent in one DeleteMany call, and an empty input list
        /// still reaches the controller as an empty list.
        /// </summary>
        public void DeleteManyWorkflowStage(List<ServiceObjects.WorkflowStageSO> WorkflowStage)
        {
            try
            {
                List<DAL.BusinessEntities.WorkflowStage> _lstBE = new List<DAL.BusinessEntities.WorkflowStage>();
                foreach (var _WorkflowStage in WorkflowStage)
                {
                    DAL.BusinessEntities.WorkflowStage _objBE = new DAL.BusinessEntities.WorkflowStage();
                    TranslateWorkflowStageServiceObjectToBusinessEntity(_WorkflowStage, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                new DAL.BusinessLogic.WorkflowStageDataController().DeleteMany(_lstBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies every hit of the controller search as is. Unlike the workflow search, it reads
        /// nothing from parameter.SearchInts and makes no second service call.
        /// </summary>
        public List<ServiceObjects.WorkflowStageSO> WorkflowStageSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.WorkflowStageSO> _lstSO = new List<ServiceObjects.WorkflowStageSO>();
                List<DAL.BusinessEntities.WorkflowStage> _lstBE = new DAL.BusinessLogic.WorkflowStageDataController().Search(parameter);

                foreach (var _objBE in _lstBE)
                {
                    ServiceObjects.WorkflowStageSO _objSO = new ServiceObjects.WorkflowStageSO();
                    TranslateWorkflowStageBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
                return _lstSO;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowStageService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Copies the seventeen mapped fields from entity to service object. Both arguments must be
        /// non-null. The method only sets properties, so the caller's variable still refers to the
        /// same object afterwards.
        /// </summary>
        private void TranslateWorkflowStageBusinessEntityToServiceObject(DAL.BusinessEntities.WorkflowStage _objBE, ref ServiceObjects.WorkflowStageSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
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

        /// <summary>
        /// Mirrors the entity-to-object copy over the same seventeen fields. A field added to only
        /// one of the two methods is dropped on a round trip through insert or update and a later
        /// read.
        /// </summary>
        private void TranslateWorkflowStageServiceObjectToBusinessEntity(ServiceObjects.WorkflowStageSO _objSO, ref DAL.BusinessEntities.WorkflowStage _objBE)
        {
            _objBE.RCount = _objSO.RCount;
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
}
