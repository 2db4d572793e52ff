/*
 * Exposes lookup, insert, update, delete, search and batch-processing operations for control limit
 * template records. It converts between the ControlLimitTemplateSO service object and the
 * ControlLimitTemplate data entity. Every public method builds its own
 * ControlLimitTemplateDataController, so no state is held between calls and no call order is
 * required. Inputs are copied into entities by one private translator, the controller does the
 * storage work, and any returned entities are copied into new service objects by the other
 * translator. Every failure is logged through BVLogger with the same fixed message and then
 * rethrown, so callers still see the exception.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
#endregion
namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Declares no fields; all working state lives in the locals of each call.
    /// </summary>
    public class ControlLimitTemplateService
    {
        #region GetData
        #region GetOne
        /// <summary>
        /// Looks up one template by its long key. The result object exists before the controller is
        /// called. If GetOne returns null, the translator's null guard skips the copy and the
        /// caller gets a default-valued object rather than null, so a missing row has to be
        /// detected from its field values.
        /// </summary>
        public ControlLimitTemplateSO GetControlLimitTemplateByControlLimitTemplateID(long id)
        {
            ControlLimitTemplateSO result = new ControlLimitTemplateSO();
            try
            {
                ControlLimitTemplateDataController dataController = new ControlLimitTemplateDataController();
                ControlLimitTemplate objBE = dataController.GetOne(id);
                TranslateControlLimitTemplateBusinessEntityToServiceObject(objBE, ref result);
            }
            catch (Exception exce)
            {
                // The bare throw after logging rethrows the same exception object with its
                // original stack trace; writing throw exce instead would reset the trace to this
                // line.
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitTemplateService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
            return result;
        }
        #endregion
        #region GetMany
        /// <summary>
        /// Passes the key list to the controller unchanged, so duplicate or unknown keys are
        /// handled there. The output follows the order and count of the entities the controller
        /// returns.
        /// </summary>
        public List<ControlLimitTemplateSO> GetManyControlLimitTemplate(List<long> id)
        {
            List<ControlLimitTemplateSO> result = new List<ControlLimitTemplateSO>();
            try
            {
                ControlLimitTemplateDataController dataController = new ControlLimitTemplateDataController();
                List<ControlLimitTemplate> resultBE = dataController.GetMany(id);
                // Each entity gets its own new service object; reusing one instance across
                // iterations would leave every list entry pointing at one object holding the last
                // row's values.
                foreach (ControlLimitTemplate itemBE in resultBE)
                {
                    ControlLimitTemplateSO itemSO = new ControlLimitTemplateSO();
                    TranslateControlLimitTemplateBusinessEntityToServiceObject(itemBE, ref itemSO);
                    result.Add(itemSO);
                }
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitTemplateService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
            return result;
        }
        #endregion
        #region GetAll
        /// <summary>
        /// Returns every stored template translated one by one; the list is created before the try,
        /// so an empty store yields an empty list.
        /// </summary>
        public List<ControlLimitTemplateSO> GetAllControlLimitTemplate()
        {
            List<ControlLimitTemplateSO> result = new List<ControlLimitTemplateSO>();
            try
            {
                ControlLimitTemplateDataController dataController = new ControlLimitTemplateDataController();
                List<ControlLimitTemplate> resultBE = dataController.GetAll();
                foreach (ControlLimitTemplate itemBE in resultBE)
                {
                    ControlLimitTemplateSO itemSO = new ControlLimitTemplateSO();
                    TranslateControlLimitTemplateBusinessEntityToServiceObject(itemBE, ref itemSO);
                    result.Add(itemSO);
                }
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitTemplateService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
            return result;
        }
        #endregion
        #endregion
        #region DML
        #region InsertOne
        /// <summary>
        /// Inserts one template and returns the same instance the caller passed in, not a new
        /// object. After the insert, only CreatedBy, CreatedOn and ControlLimitTemplateID are
        /// copied back from the entity the controller returns. Any other value the data layer sets
        /// is not reflected in the returned object.
        /// </summary>
        public ControlLimitTemplateSO InsertControlLimitTemplate(ControlLimitTemplateSO ControlLimitTemplate)
        {
            try
            {
                ControlLimitTemplate controlLimitTemplate = new ControlLimitTemplate();
                TranslateControlLimitTemplateServiceObjectToBusinessEntity(ControlLimitTemplate, ref controlLimitTemplate);
                ControlLimitTemplateDataController dataController = new ControlLimitTemplateDataController();
                ControlLimitTemplate objBE = dataController.InsertOne(controlLimitTemplate);
                // These three assignments mutate the caller's object in place, so the caller sees
                // them even if it ignores the return value.
                ControlLimitTemplate.CreatedBy = objBE.CreatedBy;
                ControlLimitTemplate.CreatedOn = objBE.CreatedOn;
                ControlLimitTemplate.ControlLimitTemplateID = objBE.ControlLimitTemplateID;
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitTemplateService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
            return ControlLimitTemplate;
        }
        #endregion
        #region InsertMany
        /// <summary>
        /// Batch insert: all inputs are translated first and sent in a single InsertMany call.
        /// Unlike InsertControlLimitTemplate, the result is a list of new service objects built
        /// from the entities the controller returns. The caller's input objects are left untouched,
        /// and every mapped field in the output comes from the returned entities.
        /// </summary>
        public List<ControlLimitTemplateSO> InsertManyControlLimitTemplate(List<ControlLimitTemplateSO> ControlLimitTemplate)
        {
            List<ControlLimitTemplateSO> resultSO = new List<ControlLimitTemplateSO>();
            try
            {
                List<ControlLimitTemplate> controlLimitTemplate = new List<ControlLimitTemplate>();
                // A null input list makes this foreach throw NullReferenceException, which is
                // logged and rethrown like any other failure. An empty list still reaches
                // InsertMany as an empty list.
                foreach (ControlLimitTemplateSO controlLimitTemplateSO in ControlLimitTemplate)
                {
                    ControlLimitTemplate controlLimitTemplateBE = new ControlLimitTemplate();
                    TranslateControlLimitTemplateServiceObjectToBusinessEntity(controlLimitTemplateSO, ref controlLimitTemplateBE);
                    controlLimitTemplate.Add(controlLimitTemplateBE);
                }
                ControlLimitTemplateDataController dataController = new ControlLimitTemplateDataController();
                List<ControlLimitTemplate> resultBE = dataController.InsertMany(controlLimitTemplate);
                foreach (ControlLimitTemplate itemBE in resultBE)
                {
                    ControlLimitTemplateSO itemSO = new ControlLimitTemplateSO();
                    TranslateControlLimitTemplateBusinessEntityToServiceObject(itemBE, ref itemSO);
                    resultSO.Add(itemSO);
                }
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitTemplateService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
            return resultSO;
        }
        #endregion
        #region UpdateOne
        /// <summary>
        /// Translates the whole service object, including its ID and audit fields, and hands it to
        /// UpdateOne. Nothing is returned, so the caller's object is not refreshed with any values
        /// the update may set.
        /// </summary>
        public void UpdateControlLimitTemplate(ControlLimitTemplateSO ControlLimitTemplate)
        {
            try
            {
                ControlLimitTemplate controlLimitTemplate = new ControlLimitTemplate();
                TranslateControlLimitTemplateServiceObjectToBusinessEntity(ControlLimitTemplate, ref controlLimitTemplate);
                ControlLimitTemplateDataController dataController = new ControlLimitTemplateDataController();
                dataController.UpdateOne(controlLimitTemplate);
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitTemplateService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
        }
        #endregion
        #region UpdateMany
        /// <summary>
        /// Follows the same translate-then-delegate steps as the single update, but collects all
        /// entities first and passes them in one UpdateMany call rather than one call per item.
        /// </summary>
        public void UpdateManyControlLimitTemplate(List<ControlLimitTemplateSO> ControlLimitTemplate)
        {

            try
            {
                List<ControlLimitTemplate> controlLimitTemplate = new List<ControlLimitTemplate>();
                foreach (ControlLimitTemplateSO controlLimitTemplateSO in ControlLimitTemplate)
                {
                    ControlLimitTemplate controlLimitTemplateBE = new ControlLimitTemplate();
                    TranslateControlLimitTemplateServiceObjectToBusinessEntity(controlLimitTemplateSO, ref controlLimitTemplateBE);
                    controlLimitTemplate.Add(controlLimitTemplateBE);
                }
                ControlLimitTemplateDataController dataController = new ControlLimitTemplateDataController();
                dataController.UpdateMany(controlLimitTemplate);
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitTemplateService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
        }
        #endregion
        #region DeleteOne
        /// <summary>
        /// Delete takes a full service object rather than a key. Every mapped field is copied onto
        /// the entity, and the controller decides which of them identify the row.
        /// </summary>
        public void DeleteControlLimitTemplate(ControlLimitTemplateSO ControlLimitTemplate)
        {
            try
            {
                ControlLimitTemplate controlLimitTemplate = new ControlLimitTemplate();
                TranslateControlLimitTemplateServiceObjectToBusinessEntity(ControlLimitTemplate, ref controlLimitTemplate);
                ControlLimitTemplateDataController dataController = new ControlLimitTemplateDataController();
                dataController.DeleteOne(controlLimitTemplate);
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitTemplateService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
        }
        #endregion
        #region DeleteMany
        /// <summary>
        /// Batch delete: translates every input and issues one DeleteMany call; an empty list
        /// reaches the controller as an empty list.
        /// </summary>
        public void DeleteManyControlLimitTemplate(List<ControlLimitTemplateSO> ControlLimitTemplate)
        {
            try
            {
                List<ControlLimitTemplate> controlLimitTemplate = new List<ControlLimitTemplate>();
                foreach (ControlLimitTemplateSO controlLimitTemplateSO in ControlLimitTemplate)
                {
                    ControlLimitTemplate controlLimitTemplateBE = new ControlLimitTemplate();
                    TranslateControlLimitTemplateServiceObjectToBusinessEntity(controlLimitTemplateSO, ref controlLimitTemplateBE);
                    controlLimitTemplate.Add(controlLimitTemplateBE);
                }
                ControlLimitTemplateDataController dataController = new ControlLimitTemplateDataController();
                dataController.DeleteMany(controlLimitTemplate);
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitTemplateService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
        }
        #endregion
        #endregion
        #region Search
        /// <summary>
        /// Runs a search described by a WCFSearchParameter and translates each matching entity. The
        /// parameter is passed through untouched, so the controller interprets it. Here the return
        /// sits inside the try, but the outcome matches the get methods: a list on success, a
        /// logged rethrow on failure.
        /// </summary>
        public List<ControlLimitTemplateSO> ControlLimitTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ControlLimitTemplateSO> result = new List<ControlLimitTemplateSO>();
                ControlLimitTemplateDataController dataController = new ControlLimitTemplateDataController();
                List<ControlLimitTemplate> resultBE = dataController.Search(parameter);
                foreach (ControlLimitTemplate itemBE in resultBE)
                {
                    ControlLimitTemplateSO itemSO = new ControlLimitTemplateSO();
                    TranslateControlLimitTemplateBusinessEntityToServiceObject(itemBE, ref itemSO);
                    result.Add(itemSO);
                }
                return result;
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitTemplateService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
        }
        #endregion
        #region Process XML
        /// <summary>
        /// Translates a batch into entities and passes the whole list to the controller's
        /// ProcessManyControlLimitTemplateXML. Whatever entities come back are converted into new
        /// service objects. Output count and order follow the controller's result rather than the
        /// input, so callers should not assume a one-to-one match with items.
        /// </summary>
        public List<ControlLimitTemplateSO> ProcessManyControlLimitTemplateXML(List<ControlLimitTemplateSO> items)
        {
            List<ControlLimitTemplateSO> result = new List<ControlLimitTemplateSO>();
            try
            {
                List<ControlLimitTemplate> lstControlLimitTemplate = new List<ControlLimitTemplate>();
                foreach (ControlLimitTemplateSO obj in items)
                {
                    ControlLimitTemplate objControlLimitTemplate = new ControlLimitTemplate();
                    TranslateControlLimitTemplateServiceObjectToBusinessEntity(obj, ref objControlLimitTemplate);
                    lstControlLimitTemplate.Add(objControlLimitTemplate);
                }
                ControlLimitTemplateDataController dataController = new ControlLimitTemplateDataController();
                List<ControlLimitTemplate> resultBE = dataController.ProcessManyControlLimitTemplateXML(lstControlLimitTemplate);
                foreach (ControlLimitTemplate itemBE in resultBE)
                {
                    ControlLimitTemplateSO itemSO = new ControlLimitTemplateSO();
                    TranslateControlLimitTemplateBusinessEntityToServiceObject(itemBE, ref itemSO);
                    result.Add(itemSO);
                }
                return result;
            }
            catch (Exception exce)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitTemplateService Class -> BraveNor.LIMS.ServicesLibrary", exce);
                throw;
            }
        }
        #endregion
        #region Translate functions
        /// <summary>
        /// Copies fourteen fields from entity to service object. The target is never reassigned;
        /// fields are written through the existing reference. If either argument is null, nothing
        /// is copied and no exception is raised.
        /// </summary>
        void TranslateControlLimitTemplateBusinessEntityToServiceObject(ControlLimitTemplate _objBE, ref ControlLimitTemplateSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // Adding a property to either type means adding a line here and in the reverse
                // translator, or its value is dropped when crossing this boundary.
                _objSO.RCount = _objBE.RCount;
                _objSO.ControlLimitTemplateID = _objBE.ControlLimitTemplateID;
                _objSO.Name = _objBE.Name;
                _objSO.SQCChartType = _objBE.SQCChartType;
                _objSO.SQCLimitTypeID = _objBE.SQCLimitTypeID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }

        }
        /// <summary>
        /// Mirrors the entity-to-service copy over the same fourteen fields, with the same null
        /// guard. Every write path (insert, update, delete and XML processing) goes through here,
        /// so the audit fields sent to the controller are whatever the caller supplied.
        /// </summary>
        void TranslateControlLimitTemplateServiceObjectToBusinessEntity(ControlLimitTemplateSO _objSO, ref ControlLimitTemplate _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ControlLimitTemplateID = _objSO.ControlLimitTemplateID;
                _objBE.Name = _objSO.Name;
                _objBE.SQCChartType = _objSO.SQCChartType;
                _objBE.SQCLimitTypeID = _objSO.SQCLimitTypeID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion   
    }
}
