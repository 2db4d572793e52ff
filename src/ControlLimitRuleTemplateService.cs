/*
 * Exposes CRUD, search and bulk XML processing for control limit rule templates by converting
 * service objects to business entities, handing them to a newly created
 * ControlLimitRuleTemplateDataController, and converting returned entities back. The class holds
 * no fields, so no state is shared between calls and methods need no particular order. Every
 * public method follows one pattern: translate, call the data controller, translate the results,
 * and on any exception log it and rethrow. The two private translation methods copy the same
 * fifteen properties in opposite directions, so a property added to one mapping must be added to
 * the other or it will be silently dropped on a round trip.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    
    /// <summary>
  /// Class ControlLimitRuleTemplateService.
  /// </summary>
    public class ControlLimitRuleTemplateService
    {
        #region Get Method

        #region Get By Primary Keys

        /// <summary>
        /// Get a Control Limit Rule Template Object using a primary keys.
        /// </summary>
        /// <param name="id">ID of the object.</param>
        /// <returns>A Service Object representing the Control Limit Rule Template data.</returns>
    
        public ControlLimitRuleTemplateSO GetControlLimitRuleTemplateByControlLimitRuleTemplateID(long id)
        {
            // Created before the try so a value always exists to return; if GetOne yields null,
            // the translation skips copying and the caller receives this default-valued object
            // instead of null.
            ControlLimitRuleTemplateSO objSO = new ControlLimitRuleTemplateSO();
            try
            {
                // A new data controller per call means no connection or cache state is carried
                // between service calls.
                ControlLimitRuleTemplate objBE = new ControlLimitRuleTemplateDataController().GetOne(id);
                TranslateControlLimitRuleTemplateBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                // Logging and then using a bare throw rethrows the original exception with its
                // stack trace intact, so callers still see the real failure while the log records
                // it.
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // Because the exception is rethrown, the method never returns a partially filled
                // object.
                throw;
            }
            return objSO;
        }
        #endregion
 
        #region Get By Foreign Keys

        /// <summary>
        /// Get Many Control Limit Rule Template objects using ID list.
        /// </summary>
        public List<ControlLimitRuleTemplateSO> GetManyControlLimitRuleTemplate(List<long> id)
        {
            // Results keep the order in which the data controller returns entities, which need not
            // match the order of the requested IDs.
            List<ControlLimitRuleTemplateSO> objServiceList = new List<ControlLimitRuleTemplateSO>();

            try
            {
                // An empty entity list yields an empty result; a null list would make the foreach
                // throw, which is then logged and rethrown like any other failure.
                List<ControlLimitRuleTemplate> objBEList = new ControlLimitRuleTemplateDataController().GetMany(id);
                foreach (ControlLimitRuleTemplate objBE in objBEList)
                {
                    // A fresh service object per entity keeps the returned items independent of
                    // each other.
                    ControlLimitRuleTemplateSO objSO = new ControlLimitRuleTemplateSO();
                    TranslateControlLimitRuleTemplateBusinessEntityToServiceObject(objBE, ref objSO);
                    objServiceList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objServiceList;
        }
        #endregion

        #region Get All 

        /// <summary>
        /// Get all Control Limit Rule Template objects.
        /// </summary>
        public List<ControlLimitRuleTemplateSO> GetAllControlLimitRuleTemplate()
        {
            List<ControlLimitRuleTemplateSO> objServiceList = new List<ControlLimitRuleTemplateSO>();

            try
            {
                // Every stored template is loaded and translated in one pass, so cost grows with
                // table size.
                List<ControlLimitRuleTemplate> objBEList = new ControlLimitRuleTemplateDataController().GetAll();

                foreach (ControlLimitRuleTemplate objBE in objBEList)
                {
                    ControlLimitRuleTemplateSO objSO = new ControlLimitRuleTemplateSO();
                    TranslateControlLimitRuleTemplateBusinessEntityToServiceObject(objBE, ref objSO);
                    objServiceList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objServiceList;
        }
        #endregion

        #endregion

        #region Insert Method
        /// <summary>
        /// Create a new Control Limit Rule Template object.
        /// </summary>
        public ControlLimitRuleTemplateSO InsertControlLimitRuleTemplate(ControlLimitRuleTemplateSO ControlLimitRuleTemplate)
        {
            // The caller's own object is mutated and returned, so the caller sees the
            // store-assigned values without taking a new instance.
            try
            {
                ControlLimitRuleTemplate objBE = new ControlLimitRuleTemplate();
                TranslateControlLimitRuleTemplateServiceObjectToBusinessEntity(ControlLimitRuleTemplate, ref objBE);
                // InsertOne returns the stored entity, which is the only source of the generated
                // key and creation audit values.
                ControlLimitRuleTemplate insertedBE = new ControlLimitRuleTemplateDataController().InsertOne(objBE);

                // Only CreatedBy, CreatedOn and the ID are copied back; any other value the store
                // may set, such as LastUpdatedOn, stays as the caller sent it.
                ControlLimitRuleTemplate.CreatedBy = insertedBE.CreatedBy;
                ControlLimitRuleTemplate.CreatedOn = insertedBE.CreatedOn;
                ControlLimitRuleTemplate.ControlLimitRuleTemplateID = insertedBE.ControlLimitRuleTemplateID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return ControlLimitRuleTemplate;
        }

        /// <summary>
        /// Create insert all ControlLimitRuleTemplate objects.
        /// </summary>
        public List<ControlLimitRuleTemplateSO> InsertManyControlLimitRuleTemplate(List<ControlLimitRuleTemplateSO> ControlLimitRuleTemplate)
        {
            // Unlike the single insert, the caller's input objects are left untouched and fresh
            // service objects built from the stored entities are returned.
            List<ControlLimitRuleTemplateSO> itemsList = new List<ControlLimitRuleTemplateSO>();
            try
            {
                List<ControlLimitRuleTemplate> objBEList = new List<ControlLimitRuleTemplate>();
                foreach (ControlLimitRuleTemplateSO objSO in ControlLimitRuleTemplate)
                {
                    ControlLimitRuleTemplate objBE = new ControlLimitRuleTemplate();
                    TranslateControlLimitRuleTemplateServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }

                // All entities go to the data controller in one InsertMany call, after the whole
                // input list has been translated.
                List<ControlLimitRuleTemplate> insertedControlLimitRuleTemplateBE = new ControlLimitRuleTemplateDataController().InsertMany(objBEList);
                // Results follow what InsertMany returns, so pairing outputs with inputs by
                // position relies on the controller preserving order.
                foreach (ControlLimitRuleTemplate objBE in insertedControlLimitRuleTemplateBE)
                {
                    ControlLimitRuleTemplateSO objSO = new ControlLimitRuleTemplateSO();
                    TranslateControlLimitRuleTemplateBusinessEntityToServiceObject(objBE, ref objSO);
                    itemsList.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return itemsList;
        }
        #endregion

        #region Update Method
        /// <summary>
        /// Modifies the properties of an existing ControlLimitRuleTemplate object.
        /// </summary>
        public void UpdateControlLimitRuleTemplate(ControlLimitRuleTemplateSO ControlLimitRuleTemplate)
        {
            try
            {
                // The entity is built from every translated property, including audit fields, so
                // the caller's object must carry the full current state, not only the changed
                // values.
                ControlLimitRuleTemplate objBE = new ControlLimitRuleTemplate();
                TranslateControlLimitRuleTemplateServiceObjectToBusinessEntity(ControlLimitRuleTemplate, ref objBE);
                new ControlLimitRuleTemplateDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update many ControlLimitRuleTemplate objects.
        /// </summary>
        public void UpdateManyControlLimitRuleTemplate(List<ControlLimitRuleTemplateSO> ControlLimitRuleTemplate)
        {
            try
            {
                // Every item is translated before any database call, so a failure during
                // translation stops the batch before UpdateMany runs.
                List<ControlLimitRuleTemplate> objBEList = new List<ControlLimitRuleTemplate>();
                foreach (ControlLimitRuleTemplateSO objSO in ControlLimitRuleTemplate)
                {
                    ControlLimitRuleTemplate objBE = new ControlLimitRuleTemplate();
                    TranslateControlLimitRuleTemplateServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                new ControlLimitRuleTemplateDataController().UpdateMany(objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Delete Method

        /// <summary>
        /// Removes an existing ControlLimitRuleTemplate object.
        /// </summary>
        public void DeleteControlLimitRuleTemplate(ControlLimitRuleTemplateSO ControlLimitRuleTemplate)
        {
            try
            {
                // A full entity is translated even though a delete may only need the key; the data
                // controller decides which properties it uses.
                ControlLimitRuleTemplate objBE = new ControlLimitRuleTemplate();
                TranslateControlLimitRuleTemplateServiceObjectToBusinessEntity(ControlLimitRuleTemplate, ref objBE);
                new ControlLimitRuleTemplateDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete many ControlLimitRuleTemplate objects.
        /// </summary>
        public void DeleteManyControlLimitRuleTemplate(List<ControlLimitRuleTemplateSO> ControlLimitRuleTemplate)
        {
            try
            {
                // The batch is passed in one DeleteMany call once the whole list is translated.
                List<ControlLimitRuleTemplate> objBEList = new List<ControlLimitRuleTemplate>();
                foreach (ControlLimitRuleTemplateSO objSO in ControlLimitRuleTemplate)
                {
                    ControlLimitRuleTemplate objBE = new ControlLimitRuleTemplate();
                    TranslateControlLimitRuleTemplateServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                new ControlLimitRuleTemplateDataController().DeleteMany(objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Search Method

        /// <summary>
        /// Search the ControlLimitRuleTemplate objects.
        /// </summary>
        public List<ControlLimitRuleTemplateSO> ControlLimitRuleTemplateSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The list is created inside the try and returned from within it; an exception
                // rethrown from the catch means no partial results escape.
                List<ControlLimitRuleTemplateSO> itemsList = new List<ControlLimitRuleTemplateSO>();
                // The search parameter is passed unchanged to the data controller, which alone
                // interprets it.
                List<ControlLimitRuleTemplate> objBEList = new ControlLimitRuleTemplateDataController().Search(parameter);
                foreach (ControlLimitRuleTemplate objBE in objBEList)
                {
                    ControlLimitRuleTemplateSO objSO = new ControlLimitRuleTemplateSO();
                    TranslateControlLimitRuleTemplateBusinessEntityToServiceObject(objBE, ref objSO);
                    itemsList.Add(objSO);
                }
                return itemsList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ControlLimitRuleTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Entity Receiving XML Methods
        /// <summary>
        /// Process many ControlLimitRuleTemplate objects using XML.
        /// </summary>
        public List<ControlLimitRuleTemplateSO> ProcessManyControlLimitRuleTemplateXML(List<ControlLimitRuleTemplateSO> items)
        {
            // Translates the incoming items, hands them to the data controller's XML processing in
            // one call, and returns service objects built from the entities it returns.
            List<ControlLimitRuleTemplateSO> itemsList = new List<ControlLimitRuleTemplateSO>();
            try
            {

                List<ControlLimitRuleTemplate> objBEList = new List<ControlLimitRuleTemplate>();
                foreach (ControlLimitRuleTemplateSO objSO in items)
                {
                    ControlLimitRuleTemplate objBE = new ControlLimitRuleTemplate();
                    TranslateControlLimitRuleTemplateServiceObjectToBusinessEntity(objSO, ref objBE);
                    objBEList.Add(objBE);
                }
                // The returned entities, not the inputs, are translated back, so any values the
                // processing sets are what the caller receives.
                List<ControlLimitRuleTemplate> insertedControlLimitRuleTemplateBE = new ControlLimitRuleTemplateDataController().ProcessManyControlLimitRuleTemplateXML(objBEList);
                foreach (ControlLimitRuleTemplate objBE in insertedControlLimitRuleTemplateBE)
                {
                    ControlLimitRuleTemplateSO objSO = new ControlLimitRuleTemplateSO();
                    TranslateControlLimitRuleTemplateBusinessEntityToServiceObject(objBE, ref objSO);
                    itemsList.Add(objSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return itemsList;
        }
        #endregion

        #region Translation Methods

        /// <summary>
        /// Copies fields from an entity into an existing service object in place; if either
        /// argument is null nothing is copied and no error is raised.
        /// </summary>
        private void TranslateControlLimitRuleTemplateBusinessEntityToServiceObject(ControlLimitRuleTemplate _objBE, ref ControlLimitRuleTemplateSO _objSO)
        {
            // With the call sites shown, the target object is always freshly constructed, so this
            // check only skips a null entity from the data controller.
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied like every other field, so whatever the data layer puts there
                // reaches the caller unchanged.
                _objSO.RCount = _objBE.RCount;
                _objSO.ControlLimitRuleTemplateID = _objBE.ControlLimitRuleTemplateID;
                _objSO.ControlLimitTemplateID = _objBE.ControlLimitTemplateID;
                _objSO.EvaluartionOrder = _objBE.EvaluartionOrder;
                _objSO.SQCLimitTypeID = _objBE.SQCLimitTypeID;
                _objSO.Operator = _objBE.Operator;
                _objSO.Value1 = _objBE.Value1;
                _objSO.Value2 = _objBE.Value2;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                // Audit fields pass through as stored, so callers read the creation and last
                // update values the data layer holds.
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the entity-to-service mapping; if either argument is null the entity keeps its
        /// default values and those defaults are what get inserted, updated or deleted.
        /// </summary>
        private void TranslateControlLimitRuleTemplateServiceObjectToBusinessEntity(ControlLimitRuleTemplateSO _objSO, ref ControlLimitRuleTemplate _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                // The ID travels from the service object, so for update and delete the caller must
                // supply the existing key for the data controller to target the right row.
                _objBE.ControlLimitRuleTemplateID = _objSO.ControlLimitRuleTemplateID;
                _objBE.ControlLimitTemplateID = _objSO.ControlLimitTemplateID;
                _objBE.EvaluartionOrder = _objSO.EvaluartionOrder;
                _objBE.SQCLimitTypeID = _objSO.SQCLimitTypeID;
                _objBE.Operator = _objSO.Operator;
                _objBE.Value1 = _objSO.Value1;
                _objBE.Value2 = _objSO.Value2;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                // Creation audit values come from the caller as well, so update and delete send
                // whatever the caller holds for them.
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
