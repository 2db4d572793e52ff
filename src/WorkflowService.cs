/*
 * Moves workflow records between the service-layer WorkflowSO shape and the data-layer Workflow
 * entity, and sends each read, insert, update, delete and search to a new WorkflowDataController
 * created for that call. Each public method copies service objects into entities field by field
 * where it has any, calls the controller, copies results back the same way, and on any exception
 * logs it with a fixed message and rethrows it. The class has no fields, so calls share no state
 * and need no order. The search also fills in client names from ClientService for one location.
 */
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class WorkflowService
    {
        /// <summary>
        /// If GetOne returns null, the copy below skips it, so the caller gets a new WorkflowSO
        /// with default values rather than null and cannot detect a missing record by a null test.
        /// </summary>
        public ServiceObjects.WorkflowSO GetWorkflowByWorkflowID(int id)
        {
            ServiceObjects.WorkflowSO _objSO = new ServiceObjects.WorkflowSO();
            try
            {
                DAL.BusinessEntities.Workflow _objBE = new DAL.BusinessLogic.WorkflowDataController().GetOne(id);
                TranslateWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace, so callers still see where the data
                // layer failed after the message has been logged.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// The result follows the controller's list in length and order, not the id list passed in.
        /// </summary>
        public List<ServiceObjects.WorkflowSO> GetManyWorkflow(List<int> id)
        {
            List<ServiceObjects.WorkflowSO> _lstSO = new List<ServiceObjects.WorkflowSO>();
            try
            {
                List<DAL.BusinessEntities.Workflow> _lstBE = new DAL.BusinessLogic.WorkflowDataController().GetMany(id);
                foreach (var _objBE in _lstBE)
                {
                    ServiceObjects.WorkflowSO _objSO = new ServiceObjects.WorkflowSO();
                    TranslateWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// An empty store yields an empty list, never null, because the list is created before the
        /// controller is called.
        /// </summary>
        public List<ServiceObjects.WorkflowSO> GetAllWorkflow()
        {
            List<ServiceObjects.WorkflowSO> _lstSO = new List<ServiceObjects.WorkflowSO>();
            try
            {
                List<DAL.BusinessEntities.Workflow> _lstBE = new DAL.BusinessLogic.WorkflowDataController().GetAll();
                foreach (var _objBE in _lstBE)
                {
                    ServiceObjects.WorkflowSO _objSO = new ServiceObjects.WorkflowSO();
                    TranslateWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Mutates and returns the caller's own object: after the insert, only CreatedBy, CreatedOn
        /// and WorkflowID are copied back from the stored entity. Any other value the controller
        /// sets on insert is not reflected, so reload with GetWorkflowByWorkflowID to see it.
        /// </summary>
        public ServiceObjects.WorkflowSO InsertWorkflow(ServiceObjects.WorkflowSO Workflow)
        {
            try
            {
                DAL.BusinessEntities.Workflow _objBE = new DAL.BusinessEntities.Workflow();
                this.TranslateWorkflowServiceObjectToBusinessEntity(Workflow, ref _objBE);
                // The write-back below reads from this returned entity, so a null return from
                // InsertOne makes the next line throw.
                _objBE = new DAL.BusinessLogic.WorkflowDataController().InsertOne(_objBE);
                Workflow.CreatedBy = _objBE.CreatedBy;
                Workflow.CreatedOn = _objBE.CreatedOn;
                Workflow.WorkflowID = _objBE.WorkflowID;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Workflow;
        }

        /// <summary>
        /// Unlike InsertWorkflow, the inputs are left untouched. The result is a list of new
        /// WorkflowSO objects built from the entities that InsertMany returns, with every mapped
        /// field. A null element is not rejected: the copy skips it and a default-valued entity is
        /// inserted in its place.
        /// </summary>
        public List<ServiceObjects.WorkflowSO> InsertManyWorkflow(List<ServiceObjects.WorkflowSO> Workflow)
        {
            List<ServiceObjects.WorkflowSO> _lstSO = new List<ServiceObjects.WorkflowSO>();
            try
            {
                List<DAL.BusinessEntities.Workflow> _lstBE = new List<DAL.BusinessEntities.Workflow>();
                foreach (var _Workflow in Workflow)
                {
                    DAL.BusinessEntities.Workflow _objBE = new DAL.BusinessEntities.Workflow();
                    TranslateWorkflowServiceObjectToBusinessEntity(_Workflow, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                _lstBE = new DAL.BusinessLogic.WorkflowDataController().InsertMany(_lstBE);
                foreach (var _objBE in _lstBE)
                {
                    ServiceObjects.WorkflowSO _objSO = new ServiceObjects.WorkflowSO();
                    TranslateWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Every mapped field goes to UpdateOne, including the Created and Approved values, so any
        /// field the caller left at its default is passed on as that default.
        /// </summary>
        public void UpdateWorkflow(ServiceObjects.WorkflowSO Workflow)
        {
            try
            {
                DAL.BusinessEntities.Workflow _objBE = new DAL.BusinessEntities.Workflow();
                TranslateWorkflowServiceObjectToBusinessEntity(Workflow, ref _objBE);
                new DAL.BusinessLogic.WorkflowDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All entities are built first and sent in one UpdateMany call, and null elements become
        /// default-valued entities as in InsertManyWorkflow.
        /// </summary>
        public void UpdateManyWorkflow(List<ServiceObjects.WorkflowSO> Workflow)
        {
            try
            {
                List<DAL.BusinessEntities.Workflow> _lstBE = new List<DAL.BusinessEntities.Workflow>();
                foreach (var _Workflow in Workflow)
                {
                    DAL.BusinessEntities.Workflow _objBE = new DAL.BusinessEntities.Workflow();
                    TranslateWorkflowServiceObjectToBusinessEntity(_Workflow, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                new DAL.BusinessLogic.WorkflowDataController().UpdateMany(_lstBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// WorkflowID is not checked here; the full entity goes to DeleteOne with whatever ID the
        /// caller set.
        /// </summary>
        public void DeleteWorkflow(ServiceObjects.WorkflowSO Workflow)
        {
            try
            {
                DAL.BusinessEntities.Workflow _objBE = new DAL.BusinessEntities.Workflow();
                TranslateWorkflowServiceObjectToBusinessEntity(Workflow, ref _objBE);
                new DAL.BusinessLogic.WorkflowDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same as DeleteWorkflow, except that the entity goes to the controller's DeleteOneCustom.
        /// </summary>
        public void DeleteWorkflowCustom(ServiceObjects.WorkflowSO Workflow)
        {
            try
            {
                DAL.BusinessEntities.Workflow _objBE = new DAL.BusinessEntities.Workflow();
                TranslateWorkflowServiceObjectToBusinessEntity(Workflow, ref _objBE);
                new DAL.BusinessLogic.WorkflowDataController().DeleteOneCustom(_objBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// An empty input list still reaches DeleteMany as an empty list.
        /// </summary>
        public void DeleteManyWorkflow(List<ServiceObjects.WorkflowSO> Workflow)
        {
            try
            {
                List<DAL.BusinessEntities.Workflow> _lstBE = new List<DAL.BusinessEntities.Workflow>();
                foreach (var _Workflow in Workflow)
                {
                    DAL.BusinessEntities.Workflow _objBE = new DAL.BusinessEntities.Workflow();
                    TranslateWorkflowServiceObjectToBusinessEntity(_Workflow, ref _objBE);
                    _lstBE.Add(_objBE);
                }
                new DAL.BusinessLogic.WorkflowDataController().DeleteMany(_lstBE);
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the controller search and copies each hit. It then sets ClientName and ClientZigNo
        /// from the clients of the location whose id is read from parameter.SearchInts[4].
        /// SearchInts needs at least five entries or the index throws. The client list is fetched
        /// even when the search finds nothing.
        /// </summary>
        public List<ServiceObjects.WorkflowSO> WorkflowSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.WorkflowSO> _lstSO = new List<ServiceObjects.WorkflowSO>();
                List<DAL.BusinessEntities.Workflow> _lstBE = new DAL.BusinessLogic.WorkflowDataController().Search(parameter);
                List<ClientSO> _lstClient = new ClientService().GetAllClientsByLocationID(Convert.ToInt32(parameter.SearchInts[4]));

                foreach (var _objBE in _lstBE)
                {
                    ServiceObjects.WorkflowSO _objSO = new ServiceObjects.WorkflowSO();
                    TranslateWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
                foreach (var wflow in _lstSO)
                {
                    // When the location has no clients, the lookup is skipped. The copy never sets
                    // ClientName or ClientZigNo, so they keep their defaults.
                    if (_lstClient.Count > 0)
                    {
                        // A null ClientID is treated as 0. For example, a workflow with ClientID
                        // 12 takes the name of client 12 if that client is in the list, and one
                        // with a null ClientID matches only a client whose ID is 0. Find returns
                        // the first match, so duplicate ClientIDs resolve to the earliest client.
                        ClientSO _objClient = _lstClient.Find(x => x.ClientID == wflow.ClientID.GetValueOrDefault(0));
                        if (_objClient != null)
                        {
                            wflow.ClientName = _objClient.ClientName;
                            wflow.ClientZigNo = _objClient.ClientZigNo;
                        }
                    }
                }

                return _lstSO;
            }
            catch (Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WorkflowService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Copies the thirteen mapped fields and does nothing if either argument is null.
        /// ClientName and ClientZigNo are not among those fields, which is why only the search
        /// fills them.
        /// </summary>
        private void TranslateWorkflowBusinessEntityToServiceObject(DAL.BusinessEntities.Workflow _objBE, ref ServiceObjects.WorkflowSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkflowID = _objBE.WorkflowID;
                _objSO.WorkflowName = _objBE.WorkflowName;
                _objSO.ClientID = _objBE.ClientID;
                _objSO.ProgramName = _objBE.ProgramName;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.ApprovedBy = _objBE.ApprovedBy;
                _objSO.ApprovedOn = _objBE.ApprovedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            }
        }

        /// <summary>
        /// Mirrors the method above over the same thirteen fields and skips null the same way. A
        /// field added to only one of the two methods is lost in the other direction.
        /// </summary>
        private void TranslateWorkflowServiceObjectToBusinessEntity(ServiceObjects.WorkflowSO _objSO, ref DAL.BusinessEntities.Workflow _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkflowID = _objSO.WorkflowID;
                _objBE.WorkflowName = _objSO.WorkflowName;
                _objBE.ClientID = _objSO.ClientID;
                _objBE.ProgramName = _objSO.ProgramName;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.ApprovedBy = _objSO.ApprovedBy;
                _objBE.ApprovedOn = _objSO.ApprovedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            }
        }
    }
}
