/*
 * Maps workflow node analysis records between the business entities used by
 * WorkflowNodeAnalysisDataController and the service objects returned to callers. Each public
 * method builds a new data controller for the call. Write methods convert their input with the
 * service-object-to-entity translator before calling the controller, and read methods convert what
 * the controller returns with the entity-to-service-object translator. Each analysis's child
 * configuration items are copied along with it in both directions. Every public method logs a
 * failure with the same message and rethrows it, so callers still receive the exception.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BSL = BraveNor.LIMS.DAL.BusinessLogic;
using BE = BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so calls share no state and need no set-up order; each method's only
    /// collaborators are a new data controller and the two private translators.
    /// </summary>
    public class WorkflowNodeAnalysisService
    {
        #region Service method implementation
        /// <summary>
        /// Returns a service object for one analysis ID, or a default-valued service object when
        /// the controller yields nothing.
        /// </summary>
        public WorkflowNodeAnalysisSO GetWorkflowNodeAnalysisByWorkflowNodeAnalysisID(int id)
        {
            // Created before the try so the method can return it even when the translator copies
            // nothing; a null entity from GetOne leaves this object with its default values
            // instead of producing a null result.
            WorkflowNodeAnalysisSO workflowNodeAnalysisSO = new WorkflowNodeAnalysisSO();
            try
            {
                BE.WorkflowNodeAnalysis workflowNodeAnalysis = new BSL.WorkflowNodeAnalysisDataController().GetOne(id);
                //Translate Business Entity to Service Object.
                TranslateWorkflowNodeAnalysisBusinessEntityToServiceObject(workflowNodeAnalysis, ref workflowNodeAnalysisSO);

            }
            catch (Exception ex)
            {
                // `throw;` rethrows the original exception with its stack trace intact after
                // logging; the same log-then-rethrow pattern is repeated in every public method
                // below.
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return workflowNodeAnalysisSO;
        }

        /// <summary>
        /// Fetches several analyses by ID in one controller call and wraps each entity in a new
        /// service object, so the output count and order follow what GetMany returns, not the ID
        /// list.
        /// </summary>
        public List<WorkflowNodeAnalysisSO> GetManyWorkflowNodeAnalysis(List<int> id)
        {
            List<WorkflowNodeAnalysisSO> workflowNodeAnalysisSOList = new List<WorkflowNodeAnalysisSO>();
            try
            {
                List<BE.WorkflowNodeAnalysis> workflowNodeAnalysisBEList = new WorkflowNodeAnalysisDataController().GetMany(id);
                // Each entity gets its own fresh service object; reusing one instance would make
                // every list entry point to the same object holding the last entity's values.
                foreach (WorkflowNodeAnalysis workflowNodeAnalysisBE in workflowNodeAnalysisBEList)
                {
                    WorkflowNodeAnalysisSO workflowNodeAnalysisSO = new WorkflowNodeAnalysisSO();
                    TranslateWorkflowNodeAnalysisBusinessEntityToServiceObject(workflowNodeAnalysisBE, ref workflowNodeAnalysisSO);
                    workflowNodeAnalysisSOList.Add(workflowNodeAnalysisSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return workflowNodeAnalysisSOList;
        }

        /// <summary>
        /// Same entity-to-service-object loop as GetManyWorkflowNodeAnalysis, but over every record
        /// the controller's GetAll returns.
        /// </summary>
        public List<WorkflowNodeAnalysisSO> GetAllWorkflowNodeAnalysis()
        {
            List<WorkflowNodeAnalysisSO> workflowNodeAnalysisSOList = new List<WorkflowNodeAnalysisSO>();
            try
            {
                List<WorkflowNodeAnalysis> workflowNodeAnalysisBEList = new WorkflowNodeAnalysisDataController().GetAll();
                foreach (WorkflowNodeAnalysis workflowNodeAnalysisBE in workflowNodeAnalysisBEList)
                {
                    WorkflowNodeAnalysisSO workflowNodeAnalysisSO = new WorkflowNodeAnalysisSO();
                    TranslateWorkflowNodeAnalysisBusinessEntityToServiceObject(workflowNodeAnalysisBE, ref workflowNodeAnalysisSO);
                    workflowNodeAnalysisSOList.Add(workflowNodeAnalysisSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return workflowNodeAnalysisSOList;
        }

        /// <summary>
        /// Inserts one analysis and returns the caller's own service object, updated only with the
        /// values the controller assigned during the insert.
        /// </summary>
        public WorkflowNodeAnalysisSO InsertWorkflowNodeAnalysis(WorkflowNodeAnalysisSO WorkflowNodeAnalysis)
        {
            try
            {

                // A fresh entity is filled from the service object, including its configuration
                // items, before it goes to InsertOne.
                BE.WorkflowNodeAnalysis _workflowNodeAnalysisBE = new BE.WorkflowNodeAnalysis();
                TranslateWorkflowNodeAnalysisServiceObjectToBusinessEntity(WorkflowNodeAnalysis, ref _workflowNodeAnalysisBE);
                BE.WorkflowNodeAnalysis workflowNodeAnalysis = new WorkflowNodeAnalysisDataController().InsertOne(_workflowNodeAnalysisBE);
                // Only the creator, creation time and new ID are copied back; every other field
                // keeps the value the caller sent, even if the stored row differs.
                WorkflowNodeAnalysis.CreatedBy = workflowNodeAnalysis.CreatedBy;
                WorkflowNodeAnalysis.CreatedOn = workflowNodeAnalysis.CreatedOn;
                WorkflowNodeAnalysis.WorkflowNodeAnalysisID = workflowNodeAnalysis.WorkflowNodeAnalysisID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WorkflowNodeAnalysis;
        }

        /// <summary>
        /// Unlike InsertWorkflowNodeAnalysis, this returns new service objects built from the
        /// controller's result, so the caller's input objects are left unchanged and do not receive
        /// their new IDs.
        /// </summary>
        public List<WorkflowNodeAnalysisSO> InsertManyWorkflowNodeAnalysis(List<WorkflowNodeAnalysisSO> WorkflowNodeAnalysis)
        {
            List<WorkflowNodeAnalysisSO> workflowNodeAnalysisSOList = new List<WorkflowNodeAnalysisSO>();
            try
            {
                List<BE.WorkflowNodeAnalysis> _workflowNodeAnalysisBE = new List<BE.WorkflowNodeAnalysis>();
                // Every input item is translated before any insert happens, so a failure in
                // translation stops the whole batch before the controller is called.
                foreach (WorkflowNodeAnalysisSO workflowNodeAnalysisSO in WorkflowNodeAnalysis)
                {
                    BE.WorkflowNodeAnalysis _workflowNodeAnalysisBEObj = new BE.WorkflowNodeAnalysis();
                    TranslateWorkflowNodeAnalysisServiceObjectToBusinessEntity(workflowNodeAnalysisSO, ref _workflowNodeAnalysisBEObj);
                    _workflowNodeAnalysisBE.Add(_workflowNodeAnalysisBEObj);
                }
                List<BE.WorkflowNodeAnalysis> workflowNodeAnalysisBEList = new WorkflowNodeAnalysisDataController().InsertMany(_workflowNodeAnalysisBE);
                // The output mirrors the list InsertMany returns; if that list is shorter or
                // ordered differently, the result does too, with no link back to the input
                // positions.
                foreach (BE.WorkflowNodeAnalysis workflowNodeAnalysisBE in workflowNodeAnalysisBEList)
                {
                    WorkflowNodeAnalysisSO workflowNodeAnalysisSO = new WorkflowNodeAnalysisSO();
                    TranslateWorkflowNodeAnalysisBusinessEntityToServiceObject(workflowNodeAnalysisBE, ref workflowNodeAnalysisSO);
                    workflowNodeAnalysisSOList.Add(workflowNodeAnalysisSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return workflowNodeAnalysisSOList;
        }

        /// <summary>
        /// Sends the whole service object, audit fields and configuration items included, to
        /// UpdateOne; nothing is returned, so any values the controller changes are not reported
        /// back.
        /// </summary>
        public void UpdateWorkflowNodeAnalysis(WorkflowNodeAnalysisSO WorkflowNodeAnalysis)
        {
            try
            {
                BE.WorkflowNodeAnalysis _workflowNodeAnalysisBE = new BE.WorkflowNodeAnalysis();
                TranslateWorkflowNodeAnalysisServiceObjectToBusinessEntity(WorkflowNodeAnalysis, ref _workflowNodeAnalysisBE);
                new WorkflowNodeAnalysisDataController().UpdateOne(_workflowNodeAnalysisBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole batch first and then makes a single UpdateMany call, so the
        /// controller sees all items together.
        /// </summary>
        public void UpdateManyWorkflowNodeAnalysis(List<WorkflowNodeAnalysisSO> WorkflowNodeAnalysis)
        {
            try
            {
                List<BE.WorkflowNodeAnalysis> _workflowNodeAnalysisBE = new List<BE.WorkflowNodeAnalysis>();
                foreach (WorkflowNodeAnalysisSO wfnaSO in WorkflowNodeAnalysis)
                {
                    BE.WorkflowNodeAnalysis tempWfna = new BE.WorkflowNodeAnalysis();
                    TranslateWorkflowNodeAnalysisServiceObjectToBusinessEntity(wfnaSO, ref tempWfna);
                    _workflowNodeAnalysisBE.Add(tempWfna);
                }
                new WorkflowNodeAnalysisDataController().UpdateMany(_workflowNodeAnalysisBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes a full entity, not just the ID, to DeleteOne, so every field the caller set
        /// reaches the controller.
        /// </summary>
        public void DeleteWorkflowNodeAnalysis(WorkflowNodeAnalysisSO WorkflowNodeAnalysis)
        {
            try
            {
                BE.WorkflowNodeAnalysis _workflowNodeAnalysisBE = new BE.WorkflowNodeAnalysis();
                TranslateWorkflowNodeAnalysisServiceObjectToBusinessEntity(WorkflowNodeAnalysis, ref _workflowNodeAnalysisBE);
                new WorkflowNodeAnalysisDataController().DeleteOne(_workflowNodeAnalysisBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same translation as DeleteWorkflowNodeAnalysis; the only difference is that the
        /// controller's DeleteOneCustom is called instead of DeleteOne.
        /// </summary>
        public void DeleteWorkflowNodeAnalysisCustom(WorkflowNodeAnalysisSO WorkflowNodeAnalysis)
        {
            try
            {
                BE.WorkflowNodeAnalysis _workflowNodeAnalysisBE = new BE.WorkflowNodeAnalysis();
                TranslateWorkflowNodeAnalysisServiceObjectToBusinessEntity(WorkflowNodeAnalysis, ref _workflowNodeAnalysisBE);
                new WorkflowNodeAnalysisDataController().DeleteOneCustom(_workflowNodeAnalysisBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds one entity list and removes it with a single DeleteMany call after every item has
        /// been translated.
        /// </summary>
        public void DeleteManyWorkflowNodeAnalysis(List<WorkflowNodeAnalysisSO> WorkflowNodeAnalysis)
        {
            try
            {
                List<BE.WorkflowNodeAnalysis> _workflowNodeAnalysisBE = new List<BE.WorkflowNodeAnalysis>();
                foreach (WorkflowNodeAnalysisSO wfnaSO in WorkflowNodeAnalysis)
                {
                    BE.WorkflowNodeAnalysis tempWfna = new BE.WorkflowNodeAnalysis();
                    TranslateWorkflowNodeAnalysisServiceObjectToBusinessEntity(wfnaSO, ref tempWfna);
                    _workflowNodeAnalysisBE.Add(tempWfna);
                }
                new WorkflowNodeAnalysisDataController().DeleteMany(_workflowNodeAnalysisBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Hands the search parameter to the controller unchanged and converts each matching
        /// entity; the result list is built and returned inside the try, so nothing is returned on
        /// failure.
        /// </summary>
        public List<WorkflowNodeAnalysisSO> WorkflowNodeAnalysisSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<WorkflowNodeAnalysis> WorkflowNodeAnalysisBEList = new WorkflowNodeAnalysisDataController().Search(parameter);
                List<WorkflowNodeAnalysisSO> WorkflowNodeAnalysisSOList = new List<WorkflowNodeAnalysisSO>();
                foreach (WorkflowNodeAnalysis _objBE in WorkflowNodeAnalysisBEList)
                {
                    WorkflowNodeAnalysisSO _objSO = new WorkflowNodeAnalysisSO();
                    TranslateWorkflowNodeAnalysisBusinessEntityToServiceObject(_objBE, ref _objSO);
                    WorkflowNodeAnalysisSOList.Add(_objSO);
                }
                return WorkflowNodeAnalysisSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The IDs arrive as one string that is passed through unparsed; its format is defined by
        /// the controller's GetManyWorkFlowNodeAnalysisByWorkFlowNodeIds.
        /// </summary>
        public List<WorkflowNodeAnalysisSO> GetManyWorkflowNodeAnalysisByWorkFlowNodeIds(string ids)
        {
            List<WorkflowNodeAnalysisSO> workflowNodeAnalysisSOList = new List<WorkflowNodeAnalysisSO>();
            try
            {
                List<BE.WorkflowNodeAnalysis> workflowNodeAnalysisBEList = new WorkflowNodeAnalysisDataController().GetManyWorkFlowNodeAnalysisByWorkFlowNodeIds(ids);
                foreach (WorkflowNodeAnalysis workflowNodeAnalysisBE in workflowNodeAnalysisBEList)
                {
                    WorkflowNodeAnalysisSO workflowNodeAnalysisSO = new WorkflowNodeAnalysisSO();
                    TranslateWorkflowNodeAnalysisBusinessEntityToServiceObject(workflowNodeAnalysisBE, ref workflowNodeAnalysisSO);
                    workflowNodeAnalysisSOList.Add(workflowNodeAnalysisSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeAnalysisService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return workflowNodeAnalysisSOList;
        }

        #endregion

        #region Translators Business Entity to Service Objects
        /// <summary>
        /// Copies scalar fields and configuration children from an entity into an existing service
        /// object in place; when either argument is null, the target is left untouched.
        /// </summary>
        private void TranslateWorkflowNodeAnalysisBusinessEntityToServiceObject(WorkflowNodeAnalysis _objBE, ref WorkflowNodeAnalysisSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // Copied field by field, so a new property on either type is dropped silently
                // unless a line is added here and in the reverse translator.
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkflowNodeAnalysisID = _objBE.WorkflowNodeAnalysisID;
                _objSO.WorkflowNodeID = _objBE.WorkflowNodeID;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.Instruction = _objBE.Instruction;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;

                // A null child list on the entity leaves the service object's list as it was,
                // while an empty one still creates an empty list on the service object.
                if (_objBE.AnalysisConfigurationList != null)
                {
                    // The list is created only when absent, and items are appended rather than
                    // replacing existing ones: a service object that already holds 1 configuration
                    // and receives an entity with 2 ends up with 3. The methods above always pass
                    // a new service object.
                    if (_objSO.AnalysisConfigurationList == null)
                        _objSO.AnalysisConfigurationList = new List<WorkflowNodeAnalysisConfigurationSO>();

                    // Each child becomes a new service object that copies all nine configuration
                    // fields by name, so the entity's items are not shared with the result.
                    foreach (WorkflowNodeAnalysisConfiguration WorkflowNodeAnalysisConfigurationBEItem in _objBE.AnalysisConfigurationList)
                    {
                        _objSO.AnalysisConfigurationList.Add(new WorkflowNodeAnalysisConfigurationSO()
                        {
                            WorkflowNodeAnalysisConfigurationID = WorkflowNodeAnalysisConfigurationBEItem.WorkflowNodeAnalysisConfigurationID,
                            WorkflowNodeAnalysisID = WorkflowNodeAnalysisConfigurationBEItem.WorkflowNodeAnalysisID,
                            ConfigurationName = WorkflowNodeAnalysisConfigurationBEItem.ConfigurationName,
                            Flags = WorkflowNodeAnalysisConfigurationBEItem.Flags,
                            LocationID = WorkflowNodeAnalysisConfigurationBEItem.LocationID,
                            CreatedBy = WorkflowNodeAnalysisConfigurationBEItem.CreatedBy,
                            CreatedOn = WorkflowNodeAnalysisConfigurationBEItem.CreatedOn,
                            LastUpdatedBy = WorkflowNodeAnalysisConfigurationBEItem.LastUpdatedBy,
                            LastUpdatedOn = WorkflowNodeAnalysisConfigurationBEItem.LastUpdatedOn
                        });
                    }

                }
            }
        }
        #endregion

        #region Translators Service Object to Business Entity
        /// <summary>
        /// Fills an existing entity from a service object in place, the reverse of the translator
        /// above; a null argument on either side skips all copying.
        /// </summary>
        private void TranslateWorkflowNodeAnalysisServiceObjectToBusinessEntity(WorkflowNodeAnalysisSO _objSO, ref WorkflowNodeAnalysis _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                // Audit fields such as CreatedBy and CreatedOn are taken from the caller's object
                // as well, so whatever the caller sends goes to the controller.
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkflowNodeAnalysisID = _objSO.WorkflowNodeAnalysisID;
                _objBE.WorkflowNodeID = _objSO.WorkflowNodeID;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.Instruction = _objSO.Instruction;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;

                // Children are copied only when the service object has at least one configuration
                // item; a null or empty list leaves the entity's list as it was.
                if ((_objSO.AnalysisConfigurationList != null) && (_objSO.AnalysisConfigurationList.Count > 0))
                {
                    // Items are added to the entity's existing list without a null check, so the
                    // entity passed in must already have a non-null AnalysisConfigurationList
                    // whenever the service object has items.
                    foreach (WorkflowNodeAnalysisConfigurationSO WorkflowNodeAnalysisConfigurationSOItem in _objSO.AnalysisConfigurationList)
                    {
                        // Arguments are positional and must match the order of the entity
                        // constructor's parameters; swapping two of the same type, such as
                        // CreatedBy and LastUpdatedBy, would still compile but store the values in
                        // the wrong fields.
                        _objBE.AnalysisConfigurationList.Add(new BE.WorkflowNodeAnalysisConfiguration(
                            WorkflowNodeAnalysisConfigurationSOItem.WorkflowNodeAnalysisConfigurationID,
                            WorkflowNodeAnalysisConfigurationSOItem.WorkflowNodeAnalysisID,
                            WorkflowNodeAnalysisConfigurationSOItem.ConfigurationName,
                            WorkflowNodeAnalysisConfigurationSOItem.Flags,
                            WorkflowNodeAnalysisConfigurationSOItem.LocationID,
                            WorkflowNodeAnalysisConfigurationSOItem.CreatedBy,
                            WorkflowNodeAnalysisConfigurationSOItem.CreatedOn,
                            WorkflowNodeAnalysisConfigurationSOItem.LastUpdatedBy,
                            WorkflowNodeAnalysisConfigurationSOItem.LastUpdatedOn));
                    }
                }
            }
        }
        #endregion
    }
}
