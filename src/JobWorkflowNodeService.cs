/*
 * Exposes job workflow nodes to callers as service objects by converting them to and from the data
 * layer's business entities and passing the work to JobWorkflowNodeDataController. Read operations
 * fetch entities from the controller and copy each one into a new JobWorkflowNodeSO. Write
 * operations copy service objects into new entities, including their analysis, configuration,
 * label and cost item children, before calling the controller. Each public method builds its own
 * controller, keeps no state between calls, and logs any exception before rethrowing it unchanged.
 * Reads copy only the flat fields back, so child lists sent on a write are not filled in on the
 * objects returned by a read.
 */
using System;
using System.Collections.Generic;
using BVBusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so instances carry no state and any two calls are independent of each other;
    /// a new data controller is created inside every method.
    /// </summary>
    public class JobWorkflowNodeService
    {
        /// <summary>
        /// Loads one node by its key. If the controller returns null, the translation step skips
        /// copying, and the caller gets a default JobWorkflowNodeSO rather than null, so callers
        /// must check the key rather than test for null.
        /// </summary>
        public JobWorkflowNodeSO GetJobWorkflowNodeByJobWorkflowNodeID(int id)
        {
            JobWorkflowNodeSO serviceobject = new JobWorkflowNodeSO();

            try
            {
                JobWorkflowNodeDataController datacontroller = new JobWorkflowNodeDataController();
                BVBusinessEntities.JobWorkflowNode businessentity = datacontroller.GetOne(id);
                // The object is created before the try, so it is returned even when nothing was
                // copied into it.
                TranslateJobWorkflowNodeBusinessEntityToServiceObject(businessentity, ref serviceobject);
            }
            catch (Exception ex)
            {
                // Every public method logs with this same fixed text and then uses a bare throw,
                // which keeps the original stack trace for the caller.
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return serviceobject;
        }

        /// <summary>
        /// Despite its name, the parameter is a list of keys. One service object is produced for
        /// each entity the controller returns, in the controller's order, so missing keys just
        /// shorten the result. An empty controller result gives an empty list.
        /// </summary>
        public List<JobWorkflowNodeSO> GetManyJobWorkflowNode(List<int> id)
        {
            List<JobWorkflowNodeSO> serviceobjectcollection = new List<JobWorkflowNodeSO>();

            try
            {
                JobWorkflowNodeDataController datacontroller = new JobWorkflowNodeDataController();
                List<BVBusinessEntities.JobWorkflowNode> businessentitycollection = datacontroller.GetMany(id);

                // Each entity gets its own new service object, so the returned items share no
                // references with one another.
                foreach (BVBusinessEntities.JobWorkflowNode businessentity in businessentitycollection)
                {
                    JobWorkflowNodeSO serviceobject = new JobWorkflowNodeSO();
                    TranslateJobWorkflowNodeBusinessEntityToServiceObject(businessentity, ref serviceobject);
                    serviceobjectcollection.Add(serviceobject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return serviceobjectcollection;
        }

        /// <summary>
        /// Same conversion loop as the keyed fetch, but the controller is asked for every row with
        /// no filter.
        /// </summary>
        public List<JobWorkflowNodeSO> GetAllJobWorkflowNode()
        {
            List<JobWorkflowNodeSO> serviceobjectcollection = new List<JobWorkflowNodeSO>();

            try
            {
                JobWorkflowNodeDataController datacontroller = new JobWorkflowNodeDataController();
                List<BVBusinessEntities.JobWorkflowNode> businessentitycollection = datacontroller.GetAll();

                foreach (BVBusinessEntities.JobWorkflowNode businessentity in businessentitycollection)
                {
                    JobWorkflowNodeSO serviceobject = new JobWorkflowNodeSO();
                    TranslateJobWorkflowNodeBusinessEntityToServiceObject(businessentity, ref serviceobject);
                    serviceobjectcollection.Add(serviceobject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return serviceobjectcollection;
        }

        /// <summary>
        /// Looks up nodes by a list of IDs that are read either as node keys or as sample keys,
        /// depending on fieldName. The optional location and flags values are passed through to the
        /// controller unchanged as named arguments.
        /// </summary>
        public List<JobWorkflowNodeSO> GetManyJobWorkflowNodeByCustomIDs(List<long> iDs, string fieldName, int? locationID = null, int? flags = null)
        {
            List<JobWorkflowNodeSO> resultset = new List<JobWorkflowNodeSO>();

            try
            {
                JobWorkflowNodeDataController datacontroller = new JobWorkflowNodeDataController();
                // Starts as an empty list so that an unmatched fieldName falls through to the loop
                // and returns an empty result without calling the controller.
                List<BVBusinessEntities.JobWorkflowNode> records = new List<BVBusinessEntities.JobWorkflowNode>();

                // fieldName is compared with the enum member's name, ignoring case, so "sampleid"
                // or "SAMPLEID" picks the SampleID branch. A null fieldName makes Equals throw,
                // and that exception is logged and rethrown.
                if (fieldName.Equals(JobWorkflowNodeGetMany.JobWorkflowNodeID.ToString(), StringComparison.OrdinalIgnoreCase))
                    records = datacontroller.GetManyJobWorkflowNodeByCustomIDs(HelperMethods.XMLStringBuilder("JobWorkflowNode", "JobWorkflowNodeID", iDs), JobWorkflowNodeGetMany.JobWorkflowNodeID, locationID: locationID, flags: flags);
                else if (fieldName.Equals(JobWorkflowNodeGetMany.SampleID.ToString(), StringComparison.OrdinalIgnoreCase))
                    records = datacontroller.GetManyJobWorkflowNodeByCustomIDs(HelperMethods.XMLStringBuilder("JobWorkflowNode", "SampleID", iDs), JobWorkflowNodeGetMany.SampleID, locationID: locationID, flags: flags);

                // Each matched record is converted with the same entity-to-object copy used by the
                // other reads.
                foreach (BVBusinessEntities.JobWorkflowNode record in records)
                {
                    JobWorkflowNodeSO serviceobject = new JobWorkflowNodeSO();
                    TranslateJobWorkflowNodeBusinessEntityToServiceObject(record, ref serviceobject);
                    resultset.Add(serviceobject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return resultset;
        }

        /// <summary>
        /// Inserts one node and returns the same instance the caller passed in, now changed. Only
        /// CreatedBy, CreatedOn and the new JobWorkflowNodeID are copied back from the stored
        /// entity; any other value the data layer sets stays out of the returned object.
        /// </summary>
        public JobWorkflowNodeSO InsertJobWorkflowNode(JobWorkflowNodeSO JobWorkflowNode)
        {
            try
            {
                BVBusinessEntities.JobWorkflowNode businessentity = new BVBusinessEntities.JobWorkflowNode();
                // This copy walks the analysis and label lists without null checks, so both lists
                // must be non-null on the service object, even when they are empty.
                TranslateJobWorkflowNodeServiceObjectToBusinessEntity(JobWorkflowNode, ref businessentity);
                JobWorkflowNodeDataController datacontroller = new JobWorkflowNodeDataController();
                BVBusinessEntities.JobWorkflowNode resultset = datacontroller.InsertOne(businessentity);
                // These three assignments are the only way the caller learns the generated key. If
                // the controller throws, the caller's object keeps its earlier values.
                JobWorkflowNode.CreatedBy = resultset.CreatedBy;
                JobWorkflowNode.CreatedOn = resultset.CreatedOn;
                JobWorkflowNode.JobWorkflowNodeID = resultset.JobWorkflowNodeID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return JobWorkflowNode;
        }

        /// <summary>
        /// Unlike the single insert, this returns new service objects built from the controller's
        /// result rather than the inputs. Every field the data layer set is visible, but the
        /// caller's originals stay as they were.
        /// </summary>
        public List<JobWorkflowNodeSO> InsertManyJobWorkflowNode(List<JobWorkflowNodeSO> JobWorkflowNode)
        {
            List<JobWorkflowNodeSO> resultset = new List<JobWorkflowNodeSO>();

            try
            {
                List<BVBusinessEntities.JobWorkflowNode> businessentitycollection = new List<BVBusinessEntities.JobWorkflowNode>();

                // Every item is converted before the controller is called, so a failure during
                // conversion stops the method before anything is sent for insertion.
                foreach (JobWorkflowNodeSO serviceobject in JobWorkflowNode)
                {
                    BVBusinessEntities.JobWorkflowNode businessentity = new BVBusinessEntities.JobWorkflowNode();
                    TranslateJobWorkflowNodeServiceObjectToBusinessEntity(serviceobject, ref businessentity);
                    businessentitycollection.Add(businessentity);
                }

                JobWorkflowNodeDataController datacontroller = new JobWorkflowNodeDataController();
                List<BVBusinessEntities.JobWorkflowNode> businessentityresultset = datacontroller.InsertMany(businessentitycollection);

                // The result list follows the controller's returned entities, not the input list,
                // so its order and count are whatever the controller gives back.
                foreach (BVBusinessEntities.JobWorkflowNode businessentity in businessentityresultset)
                {
                    JobWorkflowNodeSO serviceobject = new JobWorkflowNodeSO();
                    TranslateJobWorkflowNodeBusinessEntityToServiceObject(businessentity, ref serviceobject);
                    resultset.Add(serviceobject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return resultset;
        }

        /// <summary>
        /// Sends the node's full set of fields and its child lists to the controller as one entity.
        /// Nothing is returned, and any audit values the data layer changes are not written back to
        /// the caller's object.
        /// </summary>
        public void UpdateJobWorkflowNode(JobWorkflowNodeSO JobWorkflowNode)
        {
            try
            {
                BVBusinessEntities.JobWorkflowNode businessentity = new BVBusinessEntities.JobWorkflowNode();
                TranslateJobWorkflowNodeServiceObjectToBusinessEntity(JobWorkflowNode, ref businessentity);
                JobWorkflowNodeDataController datacontroller = new JobWorkflowNodeDataController();
                datacontroller.UpdateOne(businessentity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts the whole batch first and then makes a single controller call, so a bad item
        /// found during conversion prevents the batch from being sent at all.
        /// </summary>
        public void UpdateManyJobWorkflowNode(List<JobWorkflowNodeSO> JobWorkflowNode)
        {
            try
            {
                List<BVBusinessEntities.JobWorkflowNode> businessentitycollection = new List<BVBusinessEntities.JobWorkflowNode>();

                foreach (JobWorkflowNodeSO serviceobject in JobWorkflowNode)
                {
                    BVBusinessEntities.JobWorkflowNode businessentity = new BVBusinessEntities.JobWorkflowNode();
                    TranslateJobWorkflowNodeServiceObjectToBusinessEntity(serviceobject, ref businessentity);
                    businessentitycollection.Add(businessentity);
                }

                JobWorkflowNodeDataController datacontroller = new JobWorkflowNodeDataController();
                datacontroller.UpdateMany(businessentitycollection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts the full service object, child lists included, before deleting, so the non-null
        /// analysis and label list rule applies to deletes as well.
        /// </summary>
        public void DeleteJobWorkflowNode(JobWorkflowNodeSO JobWorkflowNode)
        {
            try
            {
                BVBusinessEntities.JobWorkflowNode businessentity = new BVBusinessEntities.JobWorkflowNode();
                TranslateJobWorkflowNodeServiceObjectToBusinessEntity(JobWorkflowNode, ref businessentity);
                JobWorkflowNodeDataController datacontroller = new JobWorkflowNodeDataController();
                datacontroller.DeleteOne(businessentity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Batch form of the delete: every item is converted first, then one controller call
        /// handles the whole list.
        /// </summary>
        public void DeleteManyJobWorkflowNode(List<JobWorkflowNodeSO> JobWorkflowNode)
        {
            try
            {
                List<BVBusinessEntities.JobWorkflowNode> businessentitycollection = new List<BVBusinessEntities.JobWorkflowNode>();

                foreach (JobWorkflowNodeSO serviceobject in JobWorkflowNode)
                {
                    BVBusinessEntities.JobWorkflowNode businessentity = new BVBusinessEntities.JobWorkflowNode();
                    TranslateJobWorkflowNodeServiceObjectToBusinessEntity(serviceobject, ref businessentity);
                    businessentitycollection.Add(businessentity);
                }

                JobWorkflowNodeDataController datacontroller = new JobWorkflowNodeDataController();
                datacontroller.DeleteMany(businessentitycollection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller unchanged and converts each match. The
        /// return is inside the try, so a failure while enumerating the search results is also
        /// logged and rethrown.
        /// </summary>
        public List<JobWorkflowNodeSO> JobWorkflowNodeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<JobWorkflowNodeSO> serviceobjectcollection = new List<JobWorkflowNodeSO>();
                JobWorkflowNodeDataController dac = new JobWorkflowNodeDataController();

                // The controller's result is enumerated directly, without being stored first.
                foreach (BVBusinessEntities.JobWorkflowNode businessentity in dac.Search(parameter))
                {
                    JobWorkflowNodeSO serviceobject = new JobWorkflowNodeSO();
                    TranslateJobWorkflowNodeBusinessEntityToServiceObject(businessentity, ref serviceobject);
                    serviceobjectcollection.Add(serviceobject);
                }
                return serviceobjectcollection;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies the scalar fields from an entity into a service object. Child collections are not
        /// copied in this direction, so objects built by the read methods hold only whatever child
        /// lists the service object starts with. If either argument is null, the method returns
        /// without copying anything and without raising an error.
        /// </summary>
        private void TranslateJobWorkflowNodeBusinessEntityToServiceObject(BVBusinessEntities.JobWorkflowNode _objBE, ref JobWorkflowNodeSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied along with the data fields, so any value the data layer puts
                // there reaches the caller.
                _objSO.RCount = _objBE.RCount;
                _objSO.JobWorkflowNodeID = _objBE.JobWorkflowNodeID;
                _objSO.JobID = _objBE.JobID;
                _objSO.WorkflowNodeID = _objBE.WorkflowNodeID;
                _objSO.WorkflowNodeName = _objBE.WorkflowNodeName;
                _objSO.ParentWorkflowNodeID = _objBE.ParentWorkflowNodeID;
                _objSO.WorkflowID = _objBE.WorkflowID;
                _objSO.SampleType = _objBE.SampleType;
                _objSO.FlowName = _objBE.FlowName;
                _objSO.UpperFraction = _objBE.UpperFraction;
                _objSO.LowerFraction = _objBE.LowerFraction;
                _objSO.Instruction = _objBE.Instruction;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.NextWorkflowNodeID = _objBE.NextWorkflowNodeID;
                _objSO.Stage = _objBE.Stage;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.WorkflowNodeDescription = _objBE.WorkflowNodeDescription;
                _objSO.NodeTypeID = _objBE.NodeTypeID;
                _objSO.CompositeID = _objBE.CompositeID;
                _objSO.JobWorkflowStageID = _objBE.JobWorkflowStageID;
                _objSO.SizeFraction = _objBE.SizeFraction;
            }
        }

        /// <summary>
        /// Builds the entity graph that the write methods send to the controller. It copies the
        /// same scalar fields as the reverse direction, then rebuilds the analysis, analysis
        /// configuration, label and cost item children as new entity objects. If either argument is
        /// null, nothing is copied.
        /// </summary>
        private void TranslateJobWorkflowNodeServiceObjectToBusinessEntity(JobWorkflowNodeSO _objSO, ref BVBusinessEntities.JobWorkflowNode _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                // The identity and audit fields are copied as well, so the controller receives
                // whatever key and created or updated values the caller supplied.
                _objBE.RCount = _objSO.RCount;
                _objBE.JobWorkflowNodeID = _objSO.JobWorkflowNodeID;
                _objBE.JobID = _objSO.JobID;
                _objBE.WorkflowNodeID = _objSO.WorkflowNodeID;
                _objBE.WorkflowNodeName = _objSO.WorkflowNodeName;
                _objBE.ParentWorkflowNodeID = _objSO.ParentWorkflowNodeID;
                _objBE.WorkflowID = _objSO.WorkflowID;
                _objBE.SampleType = _objSO.SampleType;
                _objBE.FlowName = _objSO.FlowName;
                _objBE.UpperFraction = _objSO.UpperFraction;
                _objBE.LowerFraction = _objSO.LowerFraction;
                _objBE.Instruction = _objSO.Instruction;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.NextWorkflowNodeID = _objSO.NextWorkflowNodeID;
                _objBE.Stage = _objSO.Stage;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.WorkflowNodeDescription = _objSO.WorkflowNodeDescription;
                _objBE.NodeTypeID = _objSO.NodeTypeID;
                _objBE.CompositeID = _objSO.CompositeID;
                _objBE.JobWorkflowStageID = _objSO.JobWorkflowStageID;
                _objBE.SizeFraction = _objSO.SizeFraction;
                // All three child lists are replaced with new empty lists, so anything already on
                // the entity is discarded and the entity's lists are never null after this point,
                // even when the service object has no cost items.
                _objBE.JobWorkflowNodeAnalysisList = new List<BVBusinessEntities.JobWorkflowNodeAnalysis>();
                _objBE.JobWorkflowNodeLabelList = new List<BVBusinessEntities.JobWorkflowNodeLabel>();
                _objBE.JobWorkflowNodeCostItemList = new List<BVBusinessEntities.JobWorkflowNodeCostItem>();

                // Each analysis is copied field by field into a new entity. The service object's
                // WorkflowNodeAnalysisList maps to the entity's JobWorkflowNodeAnalysisList, so
                // the two sides use different list names.
                foreach (JobWorkflowNodeAnalysisSO workflownodeanalysis in _objSO.WorkflowNodeAnalysisList)
                {
                    BVBusinessEntities.JobWorkflowNodeAnalysis analysis = new BVBusinessEntities.JobWorkflowNodeAnalysis();
                    analysis.CreatedBy = workflownodeanalysis.CreatedBy;
                    analysis.CreatedOn = workflownodeanalysis.CreatedOn;
                    analysis.Flags = workflownodeanalysis.Flags;
                    analysis.Instruction = workflownodeanalysis.Instruction;
                    analysis.JobID = workflownodeanalysis.JobID;
                    analysis.JobWorkflowNodeAnalysisID = workflownodeanalysis.JobWorkflowNodeAnalysisID;
                    analysis.JobWorkflowNodeID = workflownodeanalysis.JobWorkflowNodeID;
                    analysis.LastUpdatedBy = workflownodeanalysis.LastUpdatedBy;
                    analysis.LastUpdatedOn = workflownodeanalysis.LastUpdatedOn;
                    analysis.LocationID = workflownodeanalysis.LocationID;
                    analysis.SchemeID = workflownodeanalysis.SchemeID;
                    analysis.WorkflowNodeAnalysisID = workflownodeanalysis.WorkflowNodeAnalysisID;
                    // This nested list is created for each analysis before it is filled, and the
                    // configuration list on the service object must be non-null because it is
                    // enumerated directly.
                    analysis.JobAnalysisConfigurationList = new List<BVBusinessEntities.JobWorkflowNodeAnalysisConfiguration>();
                    foreach (JobWorkflowNodeAnalysisConfigurationSO config in workflownodeanalysis.JobAnalysisConfigurationList)
                    {
                        // Each configuration becomes its own entity carrying its own keys, the
                        // parent analysis key and RCount, so the nesting of analyses and
                        // configurations is kept one level deep in the entity.
                        BVBusinessEntities.JobWorkflowNodeAnalysisConfiguration analysisconfiguration = new BVBusinessEntities.JobWorkflowNodeAnalysisConfiguration();
                        analysisconfiguration.ConfigurationName = config.ConfigurationName;
                        analysisconfiguration.CreatedBy = config.CreatedBy;
                        analysisconfiguration.CreatedOn = config.CreatedOn;
                        analysisconfiguration.Flags = config.Flags;
                        analysisconfiguration.JobID = config.JobID;
                        analysisconfiguration.JobWorkflowNodeAnalysisConfigurationID = config.JobWorkflowNodeAnalysisConfigurationID;
                        analysisconfiguration.JobWorkflowNodeAnalysisID = config.JobWorkflowNodeAnalysisID;
                        analysisconfiguration.LastUpdatedBy = config.LastUpdatedBy;
                        analysisconfiguration.LastUpdatedOn = config.LastUpdatedOn;
                        analysisconfiguration.LocationID = config.LocationID;
                        analysisconfiguration.RCount = config.RCount;
                        analysisconfiguration.WorkflowNodeAnalysisConfigurationID = config.WorkflowNodeAnalysisConfigurationID;
                        analysis.JobAnalysisConfigurationList.Add(analysisconfiguration);
                    }
                    _objBE.JobWorkflowNodeAnalysisList.Add(analysis);
                }

                // Labels are copied the same way into the entity's label list, with both text
                // lines and the label type kept. The service object's list is enumerated without a
                // null check.
                foreach (JobWorkflowNodeLabelSO nodelabel in _objSO.WorkflowNodeLabelList)
                {
                    BVBusinessEntities.JobWorkflowNodeLabel label = new BVBusinessEntities.JobWorkflowNodeLabel();
                    label.CreatedBy = nodelabel.CreatedBy;
                    label.CreatedOn = nodelabel.CreatedOn;
                    label.Flags = nodelabel.Flags;
                    label.JobWorkflowNodeID = nodelabel.JobWorkflowNodeID;
                    label.JobWorkflowNodeLabelID = nodelabel.JobWorkflowNodeLabelID;
                    label.LabelTypeID = nodelabel.LabelTypeID;
                    label.LastUpdatedBy = nodelabel.LastUpdatedBy;
                    label.LastUpdatedOn = nodelabel.LastUpdatedOn;
                    label.Line1Text = nodelabel.Line1Text;
                    label.Line2Text = nodelabel.Line2Text;
                    label.LocationID = nodelabel.LocationID;
                    label.RCount = nodelabel.RCount;
                    label.WorkflowNodeLabelID = nodelabel.WorkflowNodeLabelID;
                    _objBE.JobWorkflowNodeLabelList.Add(label);
                }

                // Unlike analyses and labels, the cost item list is allowed to be null. A null or
                // empty list leaves the entity's cost item list as the empty list created above.
                if (_objSO.JobWorkflowNodeCostItemList != null && _objSO.JobWorkflowNodeCostItemList.Count > 0)
                {
                    foreach (JobWorkflowNodeCostItemSO jwncs in _objSO.JobWorkflowNodeCostItemList)
                    {
                        // The cost item entity is built through a constructor with positional
                        // arguments, so this order must match the constructor's parameter order.
                        // Swapping two arguments of the same type would still compile but would
                        // store values in the wrong fields.
                        _objBE.JobWorkflowNodeCostItemList.Add(
                            new BVBusinessEntities.JobWorkflowNodeCostItem(
                                jwncs.JobWorkflowNodeCostItemID,
                                jwncs.JobWorkflowNodeID,
                                jwncs.CostItemID,
                                jwncs.CostItemCategoryID,
                                jwncs.CostItemUnitID,
                                jwncs.CostCode,
                                jwncs.CostDesc,
                                jwncs.CostAmount,
                                jwncs.ObjectVal,
                                jwncs.ObjectType,
                                jwncs.ObjectKey,
                                jwncs.Active,
                                jwncs.Flags,
                                jwncs.LocationID,
                                jwncs.CreatedOn,
                                jwncs.CreatedBy,
                                jwncs.LastUpdatedOn,
                                jwncs.LastUpdatedBy)
                        );
                    }
                }
            }
        }

        /// <summary>
        /// Converts the whole list of nodes, child lists included, and sends it through the
        /// controller's UpdateJobWorkflowNodesXML call, which is a separate path from the
        /// per-entity batch update. The analysis and label list precondition of the conversion
        /// applies to every item.
        /// </summary>
        public void UpdateWorkflowNodesXML(List<JobWorkflowNodeSO> workflowNodes)
        {
            try
            {
                List<BVBusinessEntities.JobWorkflowNode> businessentitycollection = new List<BVBusinessEntities.JobWorkflowNode>();

                // A failure while converting any item stops the method before the controller is
                // called, so no partial list is sent.
                foreach (JobWorkflowNodeSO serviceobject in workflowNodes)
                {
                    BVBusinessEntities.JobWorkflowNode businessentity = new BVBusinessEntities.JobWorkflowNode();
                    TranslateJobWorkflowNodeServiceObjectToBusinessEntity(serviceobject, ref businessentity);

                    businessentitycollection.Add(businessentity);
                }

                JobWorkflowNodeDataController datacontroller = new JobWorkflowNodeDataController();
                datacontroller.UpdateJobWorkflowNodesXML(businessentitycollection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary JobWorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same conversion as the plain delete, but it calls the controller's DeleteOneCustom
        /// instead of DeleteOne. The full child graph is still built before the call.
        /// </summary>
        public void DeleteJobWorkflowNodeCustom(JobWorkflowNodeSO WorkflowNode)
        {
            try
            {
                BVBusinessEntities.JobWorkflowNode businessentity = new BVBusinessEntities.JobWorkflowNode();
                TranslateJobWorkflowNodeServiceObjectToBusinessEntity(WorkflowNode, ref businessentity);
                JobWorkflowNodeDataController datacontroller = new JobWorkflowNodeDataController();
                datacontroller.DeleteOneCustom(businessentity);
            }
            catch (Exception ex)
            {
                BVLogger.LogException(@"Error in OblavanServiceLibrary WorkflowNodeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}
