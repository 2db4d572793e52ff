/*
 * Exposes workflow node label records to service callers by converting between the service-layer
 * WorkflowNodeLabelSO and the data-layer WorkflowNodeLabel entity. Every public method creates its
 * own WorkflowNodeLabelDataController, hands it converted entities or lookup arguments, and
 * converts whatever it returns back into service objects. Conversion in both directions goes
 * through the two private translators at the end of the class, which copy the same twelve
 * properties. Any exception is logged with a fixed message and then rethrown, so callers still see
 * the failure.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class has no fields, so no state carries from one call to the next, and calls can be
    /// made in any order.
    /// </summary>
    public class WorkflowNodeLabelService
    {
        /// <summary>
        /// Returns a new service object filled from the entity with this id; if GetOne yields null,
        /// the translator's null check leaves the fresh object at its defaults, so the caller gets
        /// an empty object rather than null.
        /// </summary>
        public WorkflowNodeLabelSO GetWorkflowNodeLabelByWorkflowNodeLabelID(int id)
        {
            var _objSO = new WorkflowNodeLabelSO();
            try
            {
                WorkflowNodeLabel _objBE = (new WorkflowNodeLabelDataController()).GetOne(id);
                TranslateWorkflowNodeLabelBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // Each method uses this same pattern: log with a fixed message, then rethrow, so
                // no error is swallowed here.
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace, unlike throw ex.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Results follow the order of the list the data controller returns, not necessarily the
        /// order of the ids passed in.
        /// </summary>
        public List<WorkflowNodeLabelSO> GetManyWorkflowNodeLabel(List<int> id)
        {
            var _objListSO = new List<WorkflowNodeLabelSO>();
            try
            {
                List<WorkflowNodeLabel> _objListBE = (new WorkflowNodeLabelDataController()).GetMany(id);
                foreach (WorkflowNodeLabel item in _objListBE)
                {
                    var SoObject = new WorkflowNodeLabelSO();
                    // A null entry in the returned list would still add a default service object,
                    // because the translator skips copying when its source is null.
                    TranslateWorkflowNodeLabelBusinessEntityToServiceObject(item, ref SoObject);
                    _objListSO.Add(SoObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objListSO;
        }

        /// <summary>
        /// Builds one new service object per entity returned by GetAll, with no filtering or paging
        /// done here.
        /// </summary>
        public List<WorkflowNodeLabelSO> GetAllWorkflowNodeLabel()
        {
            var _objListSO = new List<WorkflowNodeLabelSO>();
            try
            {
                List<WorkflowNodeLabel> _objListBE = (new WorkflowNodeLabelDataController()).GetAll();
                foreach (WorkflowNodeLabel item in _objListBE)
                {
                    var SoObject = new WorkflowNodeLabelSO();
                    TranslateWorkflowNodeLabelBusinessEntityToServiceObject(item, ref SoObject);
                    _objListSO.Add(SoObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objListSO;
        }

        /// <summary>
        /// Inserts one label and returns the same instance the caller passed in, updated with the
        /// values the data layer assigned.
        /// </summary>
        public WorkflowNodeLabelSO InsertWorkflowNodeLabel(WorkflowNodeLabelSO workflowNodeLabel)
        {
            try
            {
                var objBE = new WorkflowNodeLabel();
                // All twelve properties, including the audit fields and WorkflowNodeLabelID, are
                // passed to the data layer as the caller set them.
                TranslateWorkflowNodeLabelServiceObjectToBusinessEntity(workflowNodeLabel, ref objBE);
                var resultBE = (new WorkflowNodeLabelDataController()).InsertOne(objBE);
                // Only CreatedBy, CreatedOn and WorkflowNodeLabelID are copied back; every other
                // property of the caller's object keeps the value it had before the insert.
                workflowNodeLabel.CreatedBy = resultBE.CreatedBy;
                workflowNodeLabel.CreatedOn = resultBE.CreatedOn;
                workflowNodeLabel.WorkflowNodeLabelID = resultBE.WorkflowNodeLabelID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return workflowNodeLabel;
        }

        /// <summary>
        /// Unlike the single insert, this returns newly built service objects made from the
        /// entities InsertMany returns, so the input objects are not updated.
        /// </summary>
        public List<WorkflowNodeLabelSO> InsertManyWorkflowNodeLabel(List<WorkflowNodeLabelSO> workflowNodeLabel)
        {
            var _objListSO = new List<WorkflowNodeLabelSO>();
            try
            {
                List<WorkflowNodeLabel> _objListBE = new List<WorkflowNodeLabel>();
                // A null input list makes this foreach throw inside the try, so the exception is
                // logged and rethrown like any data-layer failure.
                foreach (WorkflowNodeLabelSO item in workflowNodeLabel)
                {
                    var objBE = new WorkflowNodeLabel();
                    TranslateWorkflowNodeLabelServiceObjectToBusinessEntity(item, ref objBE);
                    _objListBE.Add(objBE);
                }
                // The whole list goes to the data controller in one call after every item is
                // translated.
                List<WorkflowNodeLabel> resultBE = (new WorkflowNodeLabelDataController()).InsertMany(_objListBE);
                foreach (WorkflowNodeLabel item in resultBE)
                {
                    var SoObject = new WorkflowNodeLabelSO();
                    TranslateWorkflowNodeLabelBusinessEntityToServiceObject(item, ref SoObject);
                    _objListSO.Add(SoObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objListSO;
        }

        /// <summary>
        /// Translates the full service object, audit fields included, and passes it to UpdateOne;
        /// nothing is copied back to the caller's object.
        /// </summary>
        public void UpdateWorkflowNodeLabel(WorkflowNodeLabelSO workflowNodeLabel)
        {
            try
            {
                var objBE = new WorkflowNodeLabel();
                TranslateWorkflowNodeLabelServiceObjectToBusinessEntity(workflowNodeLabel, ref objBE);
                (new WorkflowNodeLabelDataController()).UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first, then makes a single UpdateMany call with the whole list; an
        /// empty input list still reaches the data controller.
        /// </summary>
        public void UpdateManyWorkflowNodeLabel(List<WorkflowNodeLabelSO> workflowNodeLabel)
        {
            try
            {
                List<WorkflowNodeLabel> _objListBE = new List<WorkflowNodeLabel>();
                foreach (WorkflowNodeLabelSO item in workflowNodeLabel)
                {
                    var objBE = new WorkflowNodeLabel();
                    TranslateWorkflowNodeLabelServiceObjectToBusinessEntity(item, ref objBE);
                    _objListBE.Add(objBE);
                }
                (new WorkflowNodeLabelDataController()).UpdateMany(_objListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletion takes a whole service object rather than an id, and all of its properties are
        /// translated before DeleteOne receives it.
        /// </summary>
        public void DeleteWorkflowNodeLabel(WorkflowNodeLabelSO workflowNodeLabel)
        {
            try
            {
                var objBE = new WorkflowNodeLabel();
                TranslateWorkflowNodeLabelServiceObjectToBusinessEntity(workflowNodeLabel, ref objBE);
                (new WorkflowNodeLabelDataController()).DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Works like UpdateManyWorkflowNodeLabel: translate each item, then one DeleteMany call
        /// with the full list.
        /// </summary>
        public void DeleteManyWorkflowNodeLabel(List<WorkflowNodeLabelSO> workflowNodeLabel)
        {
            try
            {
                List<WorkflowNodeLabel> _objListBE = new List<WorkflowNodeLabel>();
                foreach (WorkflowNodeLabelSO item in workflowNodeLabel)
                {
                    var objBE = new WorkflowNodeLabel();
                    TranslateWorkflowNodeLabelServiceObjectToBusinessEntity(item, ref objBE);
                    _objListBE.Add(objBE);
                }
                (new WorkflowNodeLabelDataController()).DeleteMany(_objListBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed to the data controller unchanged, and each matching
        /// entity becomes a new service object.
        /// </summary>
        public List<WorkflowNodeLabelSO> WorkflowNodeLabelSearch(WCFSearchParameter parameter)
        {
            try
            {
                var _objListSO = new List<WorkflowNodeLabelSO>();
                List<WorkflowNodeLabel> _items = (new WorkflowNodeLabelDataController()).Search(parameter);
                foreach (WorkflowNodeLabel item in _items)
                {
                    var SoObject = new WorkflowNodeLabelSO();
                    TranslateWorkflowNodeLabelBusinessEntityToServiceObject(item, ref SoObject);
                    _objListSO.Add(SoObject);
                }
                // Returning inside the try means a failure during translation is also logged and
                // rethrown.
                return _objListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The ids string is handed to the data controller as is, and no parsing or checking of it
        /// happens in this method.
        /// </summary>
        public List<WorkflowNodeLabelSO> GetManyWorkFlowNodeLabelByWorkFlowNodeID(string ids)
        {
            var _objListSO = new List<WorkflowNodeLabelSO>();
            try
            {
                List<WorkflowNodeLabel> _objListBE = (new WorkflowNodeLabelDataController()).GetManyWorkFlowNodeLabelByWorkFlowNodeIds(ids);
                foreach (WorkflowNodeLabel item in _objListBE)
                {
                    var SoObject = new WorkflowNodeLabelSO();
                    TranslateWorkflowNodeLabelBusinessEntityToServiceObject(item, ref SoObject);
                    _objListSO.Add(SoObject);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary WorkflowNodeLabelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objListSO;
        }

        #region TRANSLATORS

        /// <summary>
        /// Fills the caller's existing service object in place; the method never reassigns it, so
        /// the caller's variable still refers to the same object afterwards.
        /// </summary>
        private void TranslateWorkflowNodeLabelBusinessEntityToServiceObject(WorkflowNodeLabel _objBE, ref WorkflowNodeLabelSO _objSO)
        {
            // When either argument is null nothing is copied and no error is raised, so the target
            // keeps whatever values it already held.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.WorkflowNodeLabelID = _objBE.WorkflowNodeLabelID;
                _objSO.WorkflowNodeID = _objBE.WorkflowNodeID;
                _objSO.LabelTypeID = _objBE.LabelTypeID;
                _objSO.Line1Text = _objBE.Line1Text;
                _objSO.Line2Text = _objBE.Line2Text;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            }
        }

        /// <summary>
        /// Mirror of the entity-to-service translator, copying the same twelve properties the other
        /// way into an entity the caller created.
        /// </summary>
        private void TranslateWorkflowNodeLabelServiceObjectToBusinessEntity(WorkflowNodeLabelSO _objSO, ref WorkflowNodeLabel _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.WorkflowNodeLabelID = _objSO.WorkflowNodeLabelID;
                _objBE.WorkflowNodeID = _objSO.WorkflowNodeID;
                _objBE.LabelTypeID = _objSO.LabelTypeID;
                _objBE.Line1Text = _objSO.Line1Text;
                _objBE.Line2Text = _objSO.Line2Text;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                // Audit fields are copied from the service object as given; this class does not
                // stamp the current user or time.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            }
        }
        #endregion
    }
}
