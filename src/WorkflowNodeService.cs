/*
 * Exposes WorkflowNode read, insert, update, delete and search operations in terms of
 * WorkflowNodeSO service objects, and hands each operation to a new WorkflowNodeDataController.
 * Read and search methods fetch data-layer WorkflowNode entities and copy each one into a fresh
 * service object with the private entity-to-service translator. Write methods run the reverse
 * translator over every input before making a single controller call. Both translators copy the
 * node's scalar fields, then its analysis (with nested configuration), label and cost item child
 * lists. The class holds no fields, so calls share no state here, and every public method logs any
 * exception with BVLogger and rethrows it unchanged.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <remarks>Service for CRUD operation of WorkflowNode</remarks>

    public class WorkflowNodeService
    {
        #region Get WorkflowNode methods

        /// <summary>
        /// Method to get a record of WorkflowNode table by its id
        /// </summary>
        /// <returns>WorkflowNodeSO</returns>
        public WorkflowNodeSO GetWorkflowNodeByWorkflowNodeID(int id)
        {
            // The result object is created before the lookup. When GetOne yields null, the
            // translator's null guard leaves it untouched, so the caller receives a blank
            // WorkflowNodeSO instead of null.
            var _objSO = new WorkflowNodeSO();
            try
            {
                // A new controller is created for each call. Whatever child lists the returned
                // entity carries are copied along with its scalar fields.
                var _objBE = new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().GetOne(id);
                TranslateWorkflowNodeBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // The log message is the same fixed text in every method of this class, so only
                // the exception itself shows which operation failed; the bare throw rethrows it
                // with its original stack trace.
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Method to get the records of WorkflowNode table with the given ids
        /// </summary>
        /// <returns>list of WorkflowNodeSO</returns>
        public List<WorkflowNodeSO> GetManyWorkflowNode(List<int> id)
        {
            // Results are collected in the order the controller returns them, and an empty
            // controller result gives an empty list.
            var l_nodes = new List<WorkflowNodeSO>();
            try
            {
                // GetMany receives the id list exactly as given. Duplicate ids, or ids with no
                // row, are resolved by the controller, and the output simply follows its result.
                var _objBE_s = new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().GetMany(id);

                foreach (var _objBE in _objBE_s)
                {
                    // A fresh service object is made for each entity. A null entry in the
                    // controller's result is still added as a blank WorkflowNodeSO because the
                    // translator skips null sources, so the output count always equals the number
                    // of entities enumerated.
                    var _objSO = new WorkflowNodeSO();
                    TranslateWorkflowNodeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    l_nodes.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return l_nodes;
        }

        /// <summary>
        /// Method to get all records of WorkflowNode table
        /// </summary>
        /// <returns>list of WorkflowNodeSO</returns>
        public List<WorkflowNodeSO> GetAllWorkflowNode()
        {
            var l_nodes = new List<WorkflowNodeSO>();
            try
            {
                // Every row comes through GetAll with no filtering or paging in this method, so
                // the work grows with the table size and with the child lists each entity carries.
                var _objBE_s = new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().GetAll();

                foreach (var _objBE in _objBE_s)
                {
                    var _objSO = new WorkflowNodeSO();
                    TranslateWorkflowNodeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    l_nodes.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return l_nodes;
        }



        #endregion Get WorkflowNode methods

        #region Insert WorkflowNode methods

        /// <summary>
        /// This method inserts a WorkflowNode
        /// </summary>
        /// <param name="WorkflowNode"></param>
        public WorkflowNodeSO InsertWorkflowNode(WorkflowNodeSO WorkflowNode)
        {
            try
            {
                // The entity is built from the whole service object, including any child lists and
                // the caller-supplied audit fields. Which of these InsertOne keeps is up to the
                // controller.
                var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.WorkflowNode();
                TranslateWorkflowNodeServiceObjectToBusinessEntity(WorkflowNode, ref _objBE);

                // The controller returns the saved entity. Only CreatedBy, CreatedOn and the new
                // WorkflowNodeID are copied back onto the caller's object; other values on obj,
                // including its child lists, are not copied back.
                var obj = new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().InsertOne(_objBE);
                // post processing of new id and audit fields
                WorkflowNode.CreatedBy = obj.CreatedBy;
                WorkflowNode.CreatedOn = obj.CreatedOn;
                // After this assignment the caller's object carries the id from the saved entity,
                // so the same object can be passed on to the update and delete methods.
                WorkflowNode.WorkflowNodeID = obj.WorkflowNodeID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same instance it was given, changed in place, not a copy.
            return WorkflowNode;
        }

        /// <summary>
        /// This method inserts a List of WorkflowNodeSO
        /// </summary>
        /// <param name="WorkflowNode"></param>
        public List<WorkflowNodeSO> InsertManyWorkflowNode(List<WorkflowNodeSO> WorkflowNode)
        {
            // Unlike InsertWorkflowNode, this method leaves the input objects without their new
            // ids. Each entity that InsertMany returns becomes one fresh WorkflowNodeSO in this
            // list, so callers must read ids and audit values from the returned list.
            var l_nodes = new List<WorkflowNodeSO>();
            try
            {
                var _nodes = new List<BraveNor.LIMS.DAL.BusinessEntities.WorkflowNode>();
                // All items are translated before any controller call. If translating any item
                // throws, InsertMany is never reached and this method saves nothing.
                foreach (var item in WorkflowNode)
                {
                    var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.WorkflowNode();
                    TranslateWorkflowNodeServiceObjectToBusinessEntity(item, ref _objBE);
                    _nodes.Add(_objBE);
                }

                //Get the business entity after actual save in DB
                foreach (var added in new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().InsertMany(_nodes))
                {
                    // Translating back from the saved entities, rather than patching the inputs,
                    // picks up every scalar field and child list the controller returned.
                    WorkflowNodeSO workflowNodeSO = new WorkflowNodeSO();
                    TranslateWorkflowNodeBusinessEntityToServiceObject(added, ref workflowNodeSO);
                    l_nodes.Add(workflowNodeSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return l_nodes;
        }

        #endregion Insert WorkflowNode methods

        #region Update WorkflowNode methods

        /// <summary>
        /// This method updates the details of a WorkflowNode
        /// </summary>
        /// <param name="WorkflowNode"></param>
        public void UpdateWorkflowNode(WorkflowNodeSO WorkflowNode)
        {
            try
            {
               // The entity is rebuilt from scratch from the service object. Every field,
               // including CreatedBy, CreatedOn and the child lists, reaches UpdateOne exactly as
               // the caller holds it, and a field the caller left unset goes through with its
               // default value.
               var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.WorkflowNode();
               TranslateWorkflowNodeServiceObjectToBusinessEntity(WorkflowNode, ref _objBE);

                new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method updates the details of a List of WorkflowNodeSO
        /// </summary>
        /// <param name="WorkflowNode"></param>
        public void UpdateManyWorkflowNode(List<WorkflowNodeSO> WorkflowNode)
        {
            try
            {
                var _objBE_s = new List<BraveNor.LIMS.DAL.BusinessEntities.WorkflowNode>();
                // List.ForEach translates each item in turn. If any translation throws, the loop
                // stops before UpdateMany, so from this method's side the batch is sent whole or
                // not at all.
                WorkflowNode.ForEach(wfn =>
                {
                    var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.WorkflowNode();
                    TranslateWorkflowNodeServiceObjectToBusinessEntity(wfn, ref _objBE);
                    _objBE_s.Add(_objBE);
                });
                // One controller call carries the whole batch; how it is applied is decided in the
                // data layer.
                new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().UpdateMany(_objBE_s);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method updates the details of a List of WorkflowNodeSO
        /// </summary>
        /// <param name="workflowNodes"></param>
        public void UpdateWorkflowNodesXML(List<WorkflowNodeSO> workflowNodes)
        {
            try
            {
                // Preparation is the same as in UpdateManyWorkflowNode. The two methods differ
                // only in which controller method, UpdateMany or UpdateWorkflowNodesXML, receives
                // the entities.
                var _objBE_s = new List<BraveNor.LIMS.DAL.BusinessEntities.WorkflowNode>();
                foreach (var workflowNode in workflowNodes)
                {
                    var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.WorkflowNode();
                    TranslateWorkflowNodeServiceObjectToBusinessEntity(workflowNode, ref _objBE);
                    _objBE_s.Add(_objBE);
                }
                new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().UpdateWorkflowNodesXML(_objBE_s);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion Update WorkflowNode methods

        #region Delete WorkflowNode methods

        /// <summary>
        /// This method deletes a WorkflowNode
        /// </summary>
        /// <param name="WorkflowNode"></param>
        public void DeleteWorkflowNode(WorkflowNodeSO WorkflowNode)
        {
            try
            {
                // The full node, child lists included, is translated before it is handed to
                // DeleteOne. Which of its values DeleteOne uses is up to the controller.
                var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.WorkflowNode();
                TranslateWorkflowNodeServiceObjectToBusinessEntity(WorkflowNode, ref _objBE);
                new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method deletes a WorkflowNode
        /// </summary>
        /// <param name="WorkflowNode"></param>
        public void DeleteWorkflowNodeCustom(WorkflowNodeSO WorkflowNode)
        {
            try
            {
                var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.WorkflowNode();
                TranslateWorkflowNodeServiceObjectToBusinessEntity(WorkflowNode, ref _objBE);
                // Takes the same path as DeleteWorkflowNode and differs only in calling
                // DeleteOneCustom on the controller.
                new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().DeleteOneCustom(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method deletes a List of WorkflowNodeSO
        /// </summary>
        /// <param name="WorkflowNodes"></param>
        public void DeleteManyWorkflowNodeCustom(List<WorkflowNodeSO> WorkflowNodes)
        {
            try
            {
                // WorkflowNode here is the data-layer entity type from the imported
                // BusinessEntities namespace, the same type the other methods name in full.
                var _objBE_s = new List<WorkflowNode>();
                WorkflowNodes.ForEach((wfn) =>
                {
                    var _objBE = new WorkflowNode();
                    TranslateWorkflowNodeServiceObjectToBusinessEntity(wfn, ref _objBE);
                    _objBE_s.Add(_objBE);
                });

                // Every item is translated before DeleteManyCustom runs, so if any item fails to
                // translate, nothing is passed on for deletion.
                new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().DeleteManyCustom(_objBE_s);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// This method deletes a List of WorkflowNodeSO
        /// </summary>
        /// <param name="WorkflowNode"></param>
        public void DeleteManyWorkflowNode(List<WorkflowNodeSO> WorkflowNode)
        {
            try
            {
                var _objBE_s = new List<BraveNor.LIMS.DAL.BusinessEntities.WorkflowNode>();
                // Same preparation as DeleteManyWorkflowNodeCustom; only the target controller
                // method, DeleteMany, differs.
                WorkflowNode.ForEach(wfn =>
                {
                    var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.WorkflowNode();
                    TranslateWorkflowNodeServiceObjectToBusinessEntity(wfn, ref _objBE);
                    _objBE_s.Add(_objBE);
                });
                new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().DeleteMany(_objBE_s);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion Delete WorkflowNode methods

        #region Search WorkflowNode methods

        /// <summary>
        /// Search Method.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<WorkflowNodeSO> WorkflowNodeSearch(WCFSearchParameter parameter)
        {
            // The list starts as null but is created at the top of the try block. Because the
            // catch always rethrows, the method never returns null.
            List<WorkflowNodeSO> _nodeSO_s = null;
            try
            {
                _nodeSO_s = new List<WorkflowNodeSO>();
                // The search parameter goes straight to the controller, which does the filtering;
                // this method only translates what comes back.
                var _nodeBE_s = new BraveNor.LIMS.DAL.BusinessLogic.WorkflowNodeDataController().Search(parameter);

                foreach (var item in _nodeBE_s)
                {
                    // As in the other read methods, each result is copied into its own
                    // WorkflowNodeSO, child lists included.
                    var _nodeSO = new WorkflowNodeSO();
                    TranslateWorkflowNodeBusinessEntityToServiceObject(item, ref _nodeSO);
                    _nodeSO_s.Add(_nodeSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _nodeSO_s;
        }

        #endregion Search WorkflowNode methods

        #region helper methods

        /// <summary>
        /// Helper method
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        /// <returns></returns>
        private void TranslateWorkflowNodeBusinessEntityToServiceObject(WorkflowNode _objBE, ref WorkflowNodeSO _objSO)
        {
            // Copies an entity into a service object and does nothing if either argument is null,
            // which is how callers end up with a blank WorkflowNodeSO for a null entity. The ref
            // parameter is never reassigned, only changed, so the caller's object is filled in
            // place.
            if (_objBE != null && _objSO != null)
            {
                // Scalar fields map one to one by name. A field added to both types must be added
                // here and in the reverse translator, or it will be lost in one direction of the
                // round trip.
                _objSO.RCount =_objBE.RCount;
                _objSO.WorkflowNodeID =_objBE.WorkflowNodeID;
                _objSO.WorkflowNodeName =_objBE.WorkflowNodeName;
                _objSO.ParentWorkflowNodeID =_objBE.ParentWorkflowNodeID;
                _objSO.WorkflowID =_objBE.WorkflowID;
                _objSO.SampleType =_objBE.SampleType;
                _objSO.FlowName =_objBE.FlowName;
                _objSO.UpperFraction =_objBE.UpperFraction;
                _objSO.LowerFraction =_objBE.LowerFraction;
                _objSO.Instruction =_objBE.Instruction;
                _objSO.Flags =_objBE.Flags;
                _objSO.LocationID =_objBE.LocationID;
                _objSO.NextWorkflowNodeID =_objBE.NextWorkflowNodeID;
                _objSO.Stage =_objBE.Stage;
                _objSO.Sequence =_objBE.Sequence;
                _objSO.CreatedBy =_objBE.CreatedBy;
                _objSO.CreatedOn =_objBE.CreatedOn;
                _objSO.LastUpdatedBy =_objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn =_objBE.LastUpdatedOn;
                _objSO.WorkflowNodeDescription =_objBE.WorkflowNodeDescription;
                _objSO.NodeTypeID =_objBE.NodeTypeID;
                _objSO.CompositeID =_objBE.CompositeID;
                _objSO.WorkflowStageID = _objBE.WorkflowStageID;
                _objSO.SizeFraction = _objBE.SizeFraction;


                // Child lists are appended to, not replaced. A list the target already holds keeps
                // its items and gains the copied ones, a null target list is created first, and a
                // null source list leaves the target list as it was.
                if (_objBE.WorkflowNodeAnalysisList != null)
                {
                    if (_objSO.WorkflowNodeAnalysisList == null)
                    {
                        _objSO.WorkflowNodeAnalysisList = new List<WorkflowNodeAnalysisSO>();
                    }

                    foreach (WorkflowNodeAnalysis workflowNodeAnalysis in _objBE.WorkflowNodeAnalysisList)
                    {
                        // Each analysis is copied field by field into a new object, so the service
                        // object shares no child instances with the entity.
                        var _wfna = new WorkflowNodeAnalysisSO()
                        {
                            WorkflowNodeAnalysisID = workflowNodeAnalysis.WorkflowNodeAnalysisID,
                            WorkflowNodeID = workflowNodeAnalysis.WorkflowNodeID,
                            SchemeID = workflowNodeAnalysis.SchemeID,
                            Instruction = workflowNodeAnalysis.Instruction,
                            Flags = workflowNodeAnalysis.Flags,
                            LocationID = workflowNodeAnalysis.LocationID,
                            CreatedBy = workflowNodeAnalysis.CreatedBy,
                            CreatedOn = workflowNodeAnalysis.CreatedOn,
                            LastUpdatedBy = workflowNodeAnalysis.LastUpdatedBy,
                            LastUpdatedOn = workflowNodeAnalysis.LastUpdatedOn
                        };


                        //populate AnalysisConfiguration list and add in result list
                        if (workflowNodeAnalysis.AnalysisConfigurationList != null && workflowNodeAnalysis.AnalysisConfigurationList.Count > 0)
                        {
                            // The configuration list is assigned only when the source has at least
                            // one entry; for a null or empty source, the new analysis keeps
                            // whatever list its initializer gives it. Example: an analysis with 3
                            // configurations gets a new list holding 3 copies.
                            _wfna.AnalysisConfigurationList = new List<WorkflowNodeAnalysisConfigurationSO>();
                            foreach (WorkflowNodeAnalysisConfiguration analysisConfiguration in workflowNodeAnalysis.AnalysisConfigurationList)
                            {

                                _wfna.AnalysisConfigurationList.Add(new WorkflowNodeAnalysisConfigurationSO()
                                {
                                    WorkflowNodeAnalysisConfigurationID = analysisConfiguration.WorkflowNodeAnalysisConfigurationID,
                                    WorkflowNodeAnalysisID = analysisConfiguration.WorkflowNodeAnalysisID,
                                    ConfigurationName = analysisConfiguration.ConfigurationName,
                                    Flags = analysisConfiguration.Flags,
                                    LocationID = analysisConfiguration.LocationID,
                                    CreatedBy = analysisConfiguration.CreatedBy,
                                    CreatedOn = analysisConfiguration.CreatedOn,
                                    LastUpdatedBy = analysisConfiguration.LastUpdatedBy,
                                    LastUpdatedOn = analysisConfiguration.LastUpdatedOn
                                });
                            }

                        }
                        _objSO.WorkflowNodeAnalysisList.Add(_wfna);
                    }
                }

                // Labels follow the same append-or-create rule as analyses, and each label is
                // copied into a new WorkflowNodeLabelSO.
                if (_objBE.WorkflowNodeLabelList != null)
                {
                    if (_objSO.WorkflowNodeLabelList == null)
                    {
                        _objSO.WorkflowNodeLabelList = new List<WorkflowNodeLabelSO>();
                    }

                    foreach (WorkflowNodeLabel workflowNodeLabel in _objBE.WorkflowNodeLabelList)
                    {
                        _objSO.WorkflowNodeLabelList.Add(new WorkflowNodeLabelSO()
                        {
                            WorkflowNodeLabelID = workflowNodeLabel.WorkflowNodeLabelID,
                            WorkflowNodeID = workflowNodeLabel.WorkflowNodeID,
                            LabelTypeID = workflowNodeLabel.LabelTypeID,
                            Line1Text = workflowNodeLabel.Line1Text,
                            Line2Text = workflowNodeLabel.Line2Text,
                            Flags = workflowNodeLabel.Flags,
                            LocationID = workflowNodeLabel.LocationID,
                            CreatedBy = workflowNodeLabel.CreatedBy,
                            CreatedOn = workflowNodeLabel.CreatedOn,
                            LastUpdatedBy = workflowNodeLabel.LastUpdatedBy,
                            LastUpdatedOn = workflowNodeLabel.LastUpdatedOn
                        });
                    }

                }

                // Cost items follow the same rule. All eighteen fields, including CostAmount,
                // ObjectVal, ObjectType and ObjectKey, are copied one to one.
                if (_objBE.WorkflowNodeCostItemList != null)
                {
                    if (_objSO.WorkflowNodeCostItemList == null)
                    {
                        _objSO.WorkflowNodeCostItemList = new List<WorkflowNodeCostItemSO>();
                    }

                    foreach (WorkflowNodeCostItem workflowNodeCostItem in _objBE.WorkflowNodeCostItemList)
                    {
                        _objSO.WorkflowNodeCostItemList.Add(new WorkflowNodeCostItemSO()
                        {
                            WorkflowNodeCostItemID = workflowNodeCostItem.WorkflowNodeCostItemID,
                            WorkflowNodeID = workflowNodeCostItem.WorkflowNodeID,
                            CostItemID = workflowNodeCostItem.CostItemID,
                            CostItemCategoryID = workflowNodeCostItem.CostItemCategoryID,
                            CostItemUnitID = workflowNodeCostItem.CostItemUnitID,
                            CostCode = workflowNodeCostItem.CostCode,
                            CostDesc = workflowNodeCostItem.CostDesc,
                            CostAmount = workflowNodeCostItem.CostAmount,
                            ObjectVal = workflowNodeCostItem.ObjectVal,
                            ObjectType = workflowNodeCostItem.ObjectType,
                            ObjectKey = workflowNodeCostItem.ObjectKey,
                            Active = workflowNodeCostItem.Active,
                            Flags = workflowNodeCostItem.Flags,
                            LocationID = workflowNodeCostItem.LocationID,
                            CreatedBy = workflowNodeCostItem.CreatedBy,
                            CreatedOn = workflowNodeCostItem.CreatedOn,
                            LastUpdatedBy = workflowNodeCostItem.LastUpdatedBy,
                            LastUpdatedOn = workflowNodeCostItem.LastUpdatedOn
                        });
                    }

                }


            }
        }

        /// <summary>
        /// Helper method
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        /// <returns></returns>
        private void TranslateWorkflowNodeServiceObjectToBusinessEntity(WorkflowNodeSO _objSO, ref WorkflowNode _objBE)
        {
            // The reverse of the translator above, used by every write method: it copies the
            // service object into the entity and does nothing if either is null. Because of this
            // guard, a null input reaches the controller as a default-constructed entity instead
            // of failing here.
            if (_objBE != null && _objSO != null)
            {
                // The audit fields CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn are taken
                // from the caller's object unchanged, like every other field.
                _objBE.RCount =_objSO.RCount;
                _objBE.WorkflowNodeID =_objSO.WorkflowNodeID;
                _objBE.WorkflowNodeName =_objSO.WorkflowNodeName;
                _objBE.ParentWorkflowNodeID =_objSO.ParentWorkflowNodeID;
                _objBE.WorkflowID =_objSO.WorkflowID;
                _objBE.SampleType =_objSO.SampleType;
                _objBE.FlowName =_objSO.FlowName;
                _objBE.UpperFraction =_objSO.UpperFraction;
                _objBE.LowerFraction =_objSO.LowerFraction;
                _objBE.Instruction =_objSO.Instruction;
                _objBE.Flags =_objSO.Flags;
                _objBE.LocationID =_objSO.LocationID;
                _objBE.NextWorkflowNodeID =_objSO.NextWorkflowNodeID;
                _objBE.Stage =_objSO.Stage;
                _objBE.Sequence =_objSO.Sequence;
                _objBE.CreatedBy =_objSO.CreatedBy;
                _objBE.CreatedOn =_objSO.CreatedOn;
                _objBE.LastUpdatedBy =_objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn =_objSO.LastUpdatedOn;
                _objBE.WorkflowNodeDescription =_objSO.WorkflowNodeDescription;
                _objBE.NodeTypeID =_objSO.NodeTypeID;
                _objBE.CompositeID =_objSO.CompositeID;
                _objBE.WorkflowStageID = _objSO.WorkflowStageID;
                _objBE.SizeFraction = _objSO.SizeFraction;

                // The same append-or-create rule applies as in the forward direction. Analysis
                // entities are built with object initializers, while labels and cost items below
                // use positional constructors.
                if (_objSO.WorkflowNodeAnalysisList != null)
                {
                    if (_objBE.WorkflowNodeAnalysisList == null)
                    {
                        _objBE.WorkflowNodeAnalysisList = new List<WorkflowNodeAnalysis>();
                    }

                    foreach (WorkflowNodeAnalysisSO workflowNodeAnalysis in _objSO.WorkflowNodeAnalysisList)
                    {
                        var _wfna = new WorkflowNodeAnalysis()
                        {
                            WorkflowNodeAnalysisID = workflowNodeAnalysis.WorkflowNodeAnalysisID,
                            WorkflowNodeID = workflowNodeAnalysis.WorkflowNodeID,
                            SchemeID = workflowNodeAnalysis.SchemeID,
                            Instruction = workflowNodeAnalysis.Instruction,
                            Flags = workflowNodeAnalysis.Flags,
                            LocationID = workflowNodeAnalysis.LocationID,
                            CreatedBy = workflowNodeAnalysis.CreatedBy,
                            CreatedOn = workflowNodeAnalysis.CreatedOn,
                            LastUpdatedBy = workflowNodeAnalysis.LastUpdatedBy,
                            LastUpdatedOn = workflowNodeAnalysis.LastUpdatedOn
                        };


                        //populate AnalysisConfiguration list and add in result list
                        if (workflowNodeAnalysis.AnalysisConfigurationList != null && workflowNodeAnalysis.AnalysisConfigurationList.Count > 0)
                        {

                            // Configurations are added to the list the newly constructed analysis
                            // object already holds; this block does not assign that list. A null
                            // or empty source list adds nothing.
                            foreach (WorkflowNodeAnalysisConfigurationSO analysisConfiguration in workflowNodeAnalysis.AnalysisConfigurationList)
                            {

                                // The arguments are positional, so their order must match the
                                // WorkflowNodeAnalysisConfiguration constructor's parameters; a
                                // mismatch between values of the same type would compile without
                                // error.
                                _wfna.AnalysisConfigurationList.Add(new WorkflowNodeAnalysisConfiguration(
                                analysisConfiguration.WorkflowNodeAnalysisConfigurationID,
                                analysisConfiguration.WorkflowNodeAnalysisID,
                                analysisConfiguration.ConfigurationName,
                                analysisConfiguration.Flags,
                                analysisConfiguration.LocationID,
                                analysisConfiguration.CreatedBy,
                                analysisConfiguration.CreatedOn,
                                analysisConfiguration.LastUpdatedBy,
                                analysisConfiguration.LastUpdatedOn));
                            }

                        }
                        _objBE.WorkflowNodeAnalysisList.Add(_wfna);
                    }
                }

                if (_objSO.WorkflowNodeLabelList != null)
                {
                    if (_objBE.WorkflowNodeLabelList == null)
                    {
                        _objBE.WorkflowNodeLabelList = new List<WorkflowNodeLabel>();
                    }

                    foreach (WorkflowNodeLabelSO workflowNodeLabel in _objSO.WorkflowNodeLabelList)
                    {
                        // Positional arguments again. The label constructor receives the audit
                        // fields in the order CreatedBy, CreatedOn, LastUpdatedBy, LastUpdatedOn.
                        _objBE.WorkflowNodeLabelList.Add(new WorkflowNodeLabel(
                            workflowNodeLabel.WorkflowNodeLabelID,
                            workflowNodeLabel.WorkflowNodeID,
                            workflowNodeLabel.LabelTypeID,
                            workflowNodeLabel.Line1Text,
                            workflowNodeLabel.Line2Text,
                            workflowNodeLabel.Flags,
                            workflowNodeLabel.LocationID,
                            workflowNodeLabel.CreatedBy,
                            workflowNodeLabel.CreatedOn,
                            workflowNodeLabel.LastUpdatedBy,
                            workflowNodeLabel.LastUpdatedOn));
                    }
                }

                if (_objSO.WorkflowNodeCostItemList != null)
                {
                    if (_objBE.WorkflowNodeCostItemList == null)
                    {
                        _objBE.WorkflowNodeCostItemList = new List<WorkflowNodeCostItem>();
                    }

                    foreach (WorkflowNodeCostItemSO workflowNodeCostItem in _objSO.WorkflowNodeCostItemList)
                    {
                        // Here the audit values are passed date first, CreatedOn then CreatedBy
                        // and LastUpdatedOn then LastUpdatedBy, which differs from the label call
                        // above. Any edit must keep this order aligned with the
                        // WorkflowNodeCostItem constructor's parameter list.
                        _objBE.WorkflowNodeCostItemList.Add(new WorkflowNodeCostItem(
                            workflowNodeCostItem.WorkflowNodeCostItemID,
                            workflowNodeCostItem.WorkflowNodeID,
                            workflowNodeCostItem.CostItemID,
                            workflowNodeCostItem.CostItemCategoryID,
                            workflowNodeCostItem.CostItemUnitID,
                            workflowNodeCostItem.CostCode,
                            workflowNodeCostItem.CostDesc,
                            workflowNodeCostItem.CostAmount,
                            workflowNodeCostItem.ObjectVal,
                            workflowNodeCostItem.ObjectType,
                            workflowNodeCostItem.ObjectKey,
                            workflowNodeCostItem.Active,
                            workflowNodeCostItem.Flags,
                            workflowNodeCostItem.LocationID,
                            workflowNodeCostItem.CreatedOn,
                            workflowNodeCostItem.CreatedBy,
                            workflowNodeCostItem.LastUpdatedOn,
                            workflowNodeCostItem.LastUpdatedBy));
                    }
                }

            }
        }
        #endregion helper methods

    }
}
