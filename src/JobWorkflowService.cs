/*
 * Provides create, read, update, delete and search operations for job workflow records by
 * converting between the service-side JobWorkflowSO and the data-layer JobWorkflow entity. Reads
 * go from a new JobWorkflowDataController through
 * TranslateJobWorkflowBusinessEntityToServiceObject to a service object, and writes go the other
 * way through TranslateJobWorkflowServiceObjectToBusinessEntity. The class has no fields, so calls
 * share no state and need no particular order. Every public method logs any exception through
 * BVLogger with the same message and rethrows it with a bare throw, which keeps the original stack
 * trace. GetJobWorkflowAndRelatedComponentsByJobID can also attach job workflow nodes when the
 * caller asks for them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class JobWorkflowService
    {
        /// <summary>
        /// Looks up the workflow for a job and, if extendedItems names it, attaches its nodes. The
        /// result is never null: when no workflow matches, the caller gets an empty JobWorkflowSO
        /// with default field values.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.JobWorkflowSO GetJobWorkflowAndRelatedComponentsByJobID(long jobID, IEnumerable<string> extendedItems)
        {
            // Created up front so the no-match path still has an object to return.
            BraveNor.LIMS.ServiceObjects.JobWorkflowSO _objSO = new BraveNor.LIMS.ServiceObjects.JobWorkflowSO();
            try
            {
                // The job ID is the only search value set. The int and string arrays are
                // allocated, but their slots stay null.
                WCFSearchParameter _searchParameter = new WCFSearchParameter()
                {
                    SearchBigInts = new long?[] { jobID },
                    SearchInts = new int?[2],
                    SearchStrings = new string[1],
                };

                // Get JobWorkflow Details
                JobWorkflowDataController _datacontroller = new JobWorkflowDataController();
                // If several workflows match the job, only the first one the controller returns is
                // used. If none match, the result is null and the block below is skipped.
                JobWorkflow jobWorkflow = _datacontroller.Search(_searchParameter).FirstOrDefault();
                if (jobWorkflow != null)
                {
                    TranslateJobWorkflowBusinessEntityToServiceObject(jobWorkflow, ref _objSO);

                    // When extendedItems is null or empty, only the workflow's own fields are
                    // filled in and JobWorkflowNodes keeps its default.
                    if (extendedItems != null && extendedItems.Any())
                    {
                        // add related components to return
                        _searchParameter = new BraveNor.LIMS.ServiceObjects.WCFSearchParameter()
                        {
                            SearchInts = new int?[6],
                            SearchBigInts = new long?[] { jobID },
                            SearchStrings = new string[1],
                        };

                        // Check if JobWorkflownode should be returned
                        foreach (string _component in extendedItems)
                        {
                            // The comparison upper-cases the entry, so "JobWorkflowNode" and
                            // "jobworkflownode" both match. If the name appears twice, the node
                            // search runs twice and the second result replaces the first. The node
                            // search reuses the job ID, with six null int slots.
                            if (_component.ToUpper() == "JOBWORKFLOWNODE")
                            {
                                var jobWorkflowNodeComponents = new JobWorkflowNodeService();
                                var jwn = jobWorkflowNodeComponents.JobWorkflowNodeSearch(_searchParameter);
                                // A null or empty node result leaves JobWorkflowNodes untouched
                                // rather than setting it to an empty sequence.
                                if (jwn != null && jwn.Any())
                                {
                                    // Keeps only nodes whose WorkflowID equals this workflow's
                                    // JobWorkflowID. For example, with JobWorkflowID 7 and nodes
                                    // carrying WorkflowID 7, 7 and 9, two nodes are kept. Where is
                                    // deferred, so the filter runs when the caller enumerates
                                    // JobWorkflowNodes.
                                    _objSO.JobWorkflowNodes = jwn.Where(itm => itm.WorkflowID == jobWorkflow.JobWorkflowID);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            { 
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Fetches one record by its JobWorkflowID. If GetOne yields null, translation does nothing
        /// and an empty JobWorkflowSO comes back instead of null.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.JobWorkflowSO GetJobWorkflowByJobWorkflowID(int id)
        {
            BraveNor.LIMS.ServiceObjects.JobWorkflowSO _objSO = new BraveNor.LIMS.ServiceObjects.JobWorkflowSO();
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow _objBE = new JobWorkflowDataController().GetOne(id);
                this.TranslateJobWorkflowBusinessEntityToServiceObject(_objBE,ref _objSO); 
            }
            catch (Exception e)
            { 
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// The count and order of the result follow the list that GetMany returns. One service
        /// object is built per entity, with no re-sorting or de-duplication here.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO> GetManyJobWorkflow(List<int> id)
        {
            List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO> _lstSO = new List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO>();
            try
            {
                JobWorkflowDataController objDC = new JobWorkflowDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow> lstBE = objDC.GetMany(id);
                foreach(var _objBE in lstBE)
                {
                    BraveNor.LIMS.ServiceObjects.JobWorkflowSO _objSO = new BraveNor.LIMS.ServiceObjects.JobWorkflowSO();
                    this.TranslateJobWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                } 
            }
            catch (Exception e)
            { 
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return _lstSO;
        }

        /// <summary>
        /// Converts every entity from GetAll into a new service object. An empty table gives an
        /// empty list, not null.
        /// </summary>
        public  List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO> GetAllJobWorkflow()
        {
            List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO> _lstSO = new List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO>();
            try
            {
                JobWorkflowDataController objDC = new JobWorkflowDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow> lstBE = objDC.GetAll();
                foreach(var _objBE in lstBE)
                {
                    BraveNor.LIMS.ServiceObjects.JobWorkflowSO _objSO = new BraveNor.LIMS.ServiceObjects.JobWorkflowSO();
                    this.TranslateJobWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception e)
            { 
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return _lstSO;
        }

        /// <summary>
        /// Mutates and returns the same instance the caller passed in. Only CreatedBy, CreatedOn
        /// and JobWorkflowID are copied back from the inserted entity, so any other value the data
        /// layer sets on insert is not reflected in the returned object.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.JobWorkflowSO InsertJobWorkflow(BraveNor.LIMS.ServiceObjects.JobWorkflowSO JobWorkflow)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow _objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow();
                this.TranslateJobWorkflowServiceObjectToBusinessEntity(JobWorkflow,ref _objBE);
                BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow _objBEReturn = new JobWorkflowDataController().InsertOne(_objBE);
                // These three assignments need _objBEReturn to be non-null. Otherwise the
                // resulting exception is logged and rethrown like any other.
                JobWorkflow.CreatedBy = _objBEReturn.CreatedBy;
                JobWorkflow.CreatedOn = _objBEReturn.CreatedOn;
                JobWorkflow.JobWorkflowID= _objBEReturn.JobWorkflowID;
            }
            catch (Exception e)
            { 
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return JobWorkflow;
        }

        /// <summary>
        /// Unlike InsertJobWorkflow, this leaves the caller's objects unchanged and returns new
        /// service objects built from the entities that InsertMany hands back. The returned list
        /// therefore carries every field as the data layer returned it.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO> InsertManyJobWorkflow(List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO> JobWorkflow)
        {
            List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO> _lstReturn = new List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow> lst = new List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow>();
                foreach(var _objSO in JobWorkflow)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow _objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow();
                    this.TranslateJobWorkflowServiceObjectToBusinessEntity(_objSO,ref _objBE);
                    lst.Add(_objBE);
                }
                // All entities go to the controller in one call, after every one has been
                // translated.
                List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow> lstReturn = new JobWorkflowDataController().InsertMany(lst);
                foreach(var _objBEReturn in lstReturn)
                {
                    BraveNor.LIMS.ServiceObjects.JobWorkflowSO objSO = new BraveNor.LIMS.ServiceObjects.JobWorkflowSO();
                    this.TranslateJobWorkflowBusinessEntityToServiceObject(_objBEReturn, ref objSO);
                    _lstReturn.Add(objSO);
                } 
            }
            catch (Exception e)
            { 
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return _lstReturn;
        }

        /// <summary>
        /// Copies all fifteen mapped fields, including CreatedBy and CreatedOn, into a new entity
        /// exactly as the caller set them. The controller receives that full entity, and nothing is
        /// read back into the caller's object.
        /// </summary>
        public void UpdateJobWorkflow(BraveNor.LIMS.ServiceObjects.JobWorkflowSO JobWorkflow)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow _objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow();
                this.TranslateJobWorkflowServiceObjectToBusinessEntity(JobWorkflow,ref _objBE);
                new JobWorkflowDataController().UpdateOne(_objBE); 
            }
            catch (Exception e)
            { 
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", e); 
                throw;
            }
        }

        /// <summary>
        /// Builds the whole entity list first, then makes a single UpdateMany call. A translation
        /// problem would surface before any update reaches the controller.
        /// </summary>
        public void UpdateManyJobWorkflow(List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO> JobWorkflow)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow> lst = new List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow>();
                foreach(var _objSO in JobWorkflow)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow _objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow();
                    this.TranslateJobWorkflowServiceObjectToBusinessEntity(_objSO,ref _objBE);
                    lst.Add(_objBE);
                }
                new JobWorkflowDataController().UpdateMany(lst); 
            }
            catch (Exception e)
            { 
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// The entity passed to DeleteOne carries all fifteen fields copied from the service
        /// object. Which of them identify the row is up to the controller.
        /// </summary>
        public void DeleteJobWorkflow(BraveNor.LIMS.ServiceObjects.JobWorkflowSO JobWorkflow)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow _objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow();
                this.TranslateJobWorkflowServiceObjectToBusinessEntity(JobWorkflow,ref _objBE);
                new JobWorkflowDataController().DeleteOne(_objBE); 
            }
            catch (Exception e)
            { 
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", e); 
                throw;
            }
        }

        /// <summary>
        /// Same pattern as UpdateManyJobWorkflow: translate every item, then make one DeleteMany
        /// call with the full list.
        /// </summary>
        public void DeleteManyJobWorkflow(List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO> JobWorkflow)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow> lst = new List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow>();
                foreach(var _objSO in JobWorkflow)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow _objBE = new BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow();
                    this.TranslateJobWorkflowServiceObjectToBusinessEntity(_objSO,ref _objBE);
                    lst.Add(_objBE);
                }
                new JobWorkflowDataController().DeleteMany(lst); 
            }
            catch (Exception e)
            { 
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Passes the caller's parameter to the controller unchanged and converts each returned
        /// entity. The list is returned from inside the try block, so the catch only logs and
        /// rethrows.
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO> JobWorkflowSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO> _lstSO = new List<BraveNor.LIMS.ServiceObjects.JobWorkflowSO>();
                List<BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow> lstBE = new JobWorkflowDataController().Search(parameter);
                foreach(var _objBE in lstBE)
                {
                    BraveNor.LIMS.ServiceObjects.JobWorkflowSO _objSO = new BraveNor.LIMS.ServiceObjects.JobWorkflowSO();
                        this.TranslateJobWorkflowBusinessEntityToServiceObject(_objBE, ref _objSO);
                        _lstSO.Add(_objSO);
                }

                return _lstSO;
            }
            catch (Exception e)
            { 
                BVLogger.LogException("Error in OblavanServiceLibrary JobWorkflowService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Copies fifteen fields one to one from entity to service object. JobWorkflowNodes is not
        /// part of the mapping. If either argument is null, nothing is copied and the target keeps
        /// its current values. The method only sets properties on the object the caller supplied
        /// and never reassigns the ref parameter.
        /// </summary>
        private void TranslateJobWorkflowBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow _objBE, ref BraveNor.LIMS.ServiceObjects.JobWorkflowSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount=_objBE.RCount;
                _objSO.JobWorkflowID=_objBE.JobWorkflowID;
                _objSO.WorkflowID=_objBE.WorkflowID;
                _objSO.JobID=_objBE.JobID;
                _objSO.WorkflowName=_objBE.WorkflowName;
                _objSO.ClientID=_objBE.ClientID;
                _objSO.ProgramName=_objBE.ProgramName;
                _objSO.Flags=_objBE.Flags;
                _objSO.ApprovedBy=_objBE.ApprovedBy;
                _objSO.ApprovedOn=_objBE.ApprovedOn;
                _objSO.LocationID=_objBE.LocationID;
                _objSO.CreatedBy=_objBE.CreatedBy;
                _objSO.CreatedOn=_objBE.CreatedOn;
                _objSO.LastUpdatedBy=_objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn=_objBE.LastUpdatedOn;
            }
        }

        /// <summary>
        /// Mirror of the method above in the opposite direction, with the same fifteen fields and
        /// the same null rule. A field added to both types must be added to both methods, or it
        /// will silently be dropped on one path.
        /// </summary>
        private void TranslateJobWorkflowServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.JobWorkflowSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.JobWorkflow _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount=_objSO.RCount;
                _objBE.JobWorkflowID=_objSO.JobWorkflowID;
                _objBE.WorkflowID=_objSO.WorkflowID;
                _objBE.JobID=_objSO.JobID;
                _objBE.WorkflowName=_objSO.WorkflowName;
                _objBE.ClientID=_objSO.ClientID;
                _objBE.ProgramName=_objSO.ProgramName;
                _objBE.Flags=_objSO.Flags;
                _objBE.ApprovedBy=_objSO.ApprovedBy;
                _objBE.ApprovedOn=_objSO.ApprovedOn;
                _objBE.LocationID=_objSO.LocationID;
                _objBE.CreatedBy=_objSO.CreatedBy;
                _objBE.CreatedOn=_objSO.CreatedOn;
                _objBE.LastUpdatedBy=_objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn=_objSO.LastUpdatedOn;
            }
        }
    }
}
