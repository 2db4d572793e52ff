/*
 * Exposes read, insert, update, delete and search operations for dynamic field templates by
 * converting between the service-layer DynamicFieldTemplateSO and the data-layer
 * DynamicFieldTemplate entity. Each public method creates a new DynamicFieldTemplateDataController
 * for its call. The class has no fields, so no state is shared and the methods can be called in
 * any order. Reads run each returned entity through
 * TranslateDynamicFieldTemplateBusinessEntityToServiceObject, and writes run caller input through
 * the reverse translator before reaching the controller. Every public method logs any exception
 * through BVLogger and rethrows it with throw;, so callers still get the original exception and
 * stack trace.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;


namespace BraveNor.LIMS.ServicesLibrary
{
    public class DynamicFieldTemplateService
    {
        /// <summary>
        /// Loads one entity by ID and copies all its properties into a fresh service object. If
        /// GetOne yields null, the translator dereferences it and throws NullReferenceException.
        /// That exception is logged and rethrown, so a blank objSO is never returned in that case.
        /// </summary>
        public DynamicFieldTemplateSO GetDynamicFieldTemplateByID(int id)
        {
            DynamicFieldTemplateSO objSO = new DynamicFieldTemplateSO();
            try
            {
                DAL.BusinessEntities.DynamicFieldTemplate objBE = new DynamicFieldTemplateDataController().GetOne(id);
                TranslateDynamicFieldTemplateBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // throw; rather than throw ex; keeps the original stack trace intact after
                // logging, so the caller can still see where in the data layer the failure began.
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Each entity from GetMany becomes a new service object, in the order the controller
        /// returns them. If the controller returns an empty list, the result is an empty list, not
        /// null.
        /// </summary>
        public List<DynamicFieldTemplateSO> GetManyDynamicFieldTemplate(List<int> id)
        {
            List<DynamicFieldTemplateSO> lstSO = new List<DynamicFieldTemplateSO>();
            try
            {
                List<DAL.BusinessEntities.DynamicFieldTemplate> lstBE = new DynamicFieldTemplateDataController().GetMany(id);
                foreach (var item in lstBE)
                {
                    DynamicFieldTemplateSO objSO = new DynamicFieldTemplateSO();
                    TranslateDynamicFieldTemplateBusinessEntityToServiceObject(item, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Same conversion loop as GetManyDynamicFieldTemplate, applied to every entity GetAll
        /// returns.
        /// </summary>
        public List<DynamicFieldTemplateSO> GetAllDynamicFieldTemplate()
        {
            List<DynamicFieldTemplateSO> lstSO = new List<DynamicFieldTemplateSO>();
            try
            {
                List<DAL.BusinessEntities.DynamicFieldTemplate> lstBE = new DynamicFieldTemplateDataController().GetAll();
                foreach (var item in lstBE)
                {
                    DynamicFieldTemplateSO objSO = new DynamicFieldTemplateSO();
                    TranslateDynamicFieldTemplateBusinessEntityToServiceObject(item, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Inserts one template and returns the very instance the caller passed in, mutated in
        /// place rather than copied.
        /// </summary>
        public DynamicFieldTemplateSO InsertDynamicFieldTemplate(DynamicFieldTemplateSO DynamicFieldTemplate)
        {
            try
            {
                DAL.BusinessEntities.DynamicFieldTemplate objBE = new DAL.BusinessEntities.DynamicFieldTemplate();
                TranslateDynamicFieldTemplateServiceObjectToBusinessEntity(DynamicFieldTemplate, ref objBE);
                DAL.BusinessEntities.DynamicFieldTemplate retObjBE = new DynamicFieldTemplateDataController().InsertOne(objBE);
                // Only CreatedBy, CreatedOn and DynamicFieldTemplateID are copied back from
                // retObjBE; every other property keeps the caller's value even if the returned
                // entity differs. Example: a caller passing an object with ID 0 gets back the same
                // object whose ID now equals retObjBE.DynamicFieldTemplateID.
                DynamicFieldTemplate.CreatedBy = retObjBE.CreatedBy;
                DynamicFieldTemplate.CreatedOn = retObjBE.CreatedOn;
                DynamicFieldTemplate.DynamicFieldTemplateID = retObjBE.DynamicFieldTemplateID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return DynamicFieldTemplate;
        }

        /// <summary>
        /// Unlike InsertDynamicFieldTemplate, builds new service objects from the entities
        /// InsertMany returns. The caller's input objects are left untouched, and each result
        /// carries all 22 properties of its returned entity.
        /// </summary>
        public List<DynamicFieldTemplateSO> InsertManyDynamicFieldTemplate(List<DynamicFieldTemplateSO> DynamicFieldTemplate)
        {
            List<DynamicFieldTemplateSO> returnLstSO = new List<DynamicFieldTemplateSO>();
            try
            {
                List<DAL.BusinessEntities.DynamicFieldTemplate> lstBE = new List<DAL.BusinessEntities.DynamicFieldTemplate>();
                // A null input list or null item throws during translation before the controller
                // is reached; the exception is logged and rethrown and nothing is inserted through
                // this call.
                foreach (var item in DynamicFieldTemplate)
                {
                    DAL.BusinessEntities.DynamicFieldTemplate objBE = new DAL.BusinessEntities.DynamicFieldTemplate();
                    TranslateDynamicFieldTemplateServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }
                List<DAL.BusinessEntities.DynamicFieldTemplate> retlstBE = new DynamicFieldTemplateDataController().InsertMany(lstBE);
                foreach (var item in retlstBE)
                {
                    DynamicFieldTemplateSO objSO = new DynamicFieldTemplateSO();
                    TranslateDynamicFieldTemplateBusinessEntityToServiceObject(item, ref objSO);
                    returnLstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnLstSO;
        }

        /// <summary>
        /// Copies the whole service object into a fresh entity, including DynamicFieldTemplateID
        /// and the audit fields, then calls UpdateOne. Nothing is read back, so the caller's object
        /// keeps the values it was sent with.
        /// </summary>
        public void UpdateDynamicFieldTemplate(DynamicFieldTemplateSO DynamicFieldTemplate)
        {
            try
            {
                DAL.BusinessEntities.DynamicFieldTemplate objBE = new DAL.BusinessEntities.DynamicFieldTemplate();
                TranslateDynamicFieldTemplateServiceObjectToBusinessEntity(DynamicFieldTemplate, ref objBE);
                new DynamicFieldTemplateDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All items are translated first and then passed to UpdateMany in a single call. If
        /// translating any item fails, UpdateMany is never called.
        /// </summary>
        public void UpdateManyDynamicFieldTemplate(List<DynamicFieldTemplateSO> DynamicFieldTemplate)
        {
            try
            {
                List<DAL.BusinessEntities.DynamicFieldTemplate> lstBE = new List<DAL.BusinessEntities.DynamicFieldTemplate>();
                foreach (var item in DynamicFieldTemplate)
                {
                    DAL.BusinessEntities.DynamicFieldTemplate objBE = new DAL.BusinessEntities.DynamicFieldTemplate();
                    TranslateDynamicFieldTemplateServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }
                new DynamicFieldTemplateDataController().UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Hands DeleteOne a full entity rebuilt from the service object rather than just an ID, so
        /// every value the controller reads from that entity comes from the caller's object.
        /// </summary>
        public void DeleteDynamicFieldTemplate(DynamicFieldTemplateSO DynamicFieldTemplate)
        {
            try
            {
                DAL.BusinessEntities.DynamicFieldTemplate objBE = new DAL.BusinessEntities.DynamicFieldTemplate();
                TranslateDynamicFieldTemplateServiceObjectToBusinessEntity(DynamicFieldTemplate, ref objBE);
                new DynamicFieldTemplateDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same translate-all-then-call pattern as UpdateManyDynamicFieldTemplate, ending in one
        /// DeleteMany call.
        /// </summary>
        public void DeleteManyDynamicFieldTemplate(List<DynamicFieldTemplateSO> DynamicFieldTemplate)
        {
            try
            {
                List<DAL.BusinessEntities.DynamicFieldTemplate> lstBE = new List<DAL.BusinessEntities.DynamicFieldTemplate>();
                foreach (var item in DynamicFieldTemplate)
                {
                    DAL.BusinessEntities.DynamicFieldTemplate objBE = new DAL.BusinessEntities.DynamicFieldTemplate();
                    TranslateDynamicFieldTemplateServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }
                new DynamicFieldTemplateDataController().DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the WCFSearchParameter unchanged to the controller's Search and converts each
        /// returned entity. Returning from inside the try behaves the same as returning after it,
        /// because the catch always rethrows.
        /// </summary>
        public List<DynamicFieldTemplateSO> DynamicFieldTemplateSearch(WCFSearchParameter parameter)
        {
            List<DynamicFieldTemplateSO> lstSO = new List<DynamicFieldTemplateSO>();
            try
            {
                List<DAL.BusinessEntities.DynamicFieldTemplate> lstBE = new DynamicFieldTemplateDataController().Search(parameter);
                foreach (var item in lstBE)
                {
                    DynamicFieldTemplateSO objSO = new DynamicFieldTemplateSO();
                    TranslateDynamicFieldTemplateBusinessEntityToServiceObject(item, ref objSO);
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies all 22 properties from entity to service object one by one. A property added to
        /// either type must be added here and in the reverse translator, or it will stay at its
        /// default across the boundary. The ref modifier would let the method replace the caller's
        /// variable, but the body only sets properties on the existing object.
        /// </summary>
        private void TranslateDynamicFieldTemplateBusinessEntityToServiceObject(DAL.BusinessEntities.DynamicFieldTemplate _objBE, ref DynamicFieldTemplateSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.Caption = _objBE.Caption;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.DataType = _objBE.DataType;
            _objSO.DefaultValue = _objBE.DefaultValue;
            _objSO.Display = _objBE.Display;
            _objSO.DynamicFieldTemplateID = _objBE.DynamicFieldTemplateID;
            _objSO.DynamicFieldTemplateTypeID = _objBE.DynamicFieldTemplateTypeID;
            _objSO.EntryType = _objBE.EntryType;
            _objSO.FieldName = _objBE.FieldName;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.ListSource = _objBE.ListSource;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.ReadOnly = _objBE.ReadOnly;
            _objSO.Required = _objBE.Required;
            _objSO.Sequence = _objBE.Sequence;
            _objSO.DependsOn = _objBE.DependsOn;
            _objSO.GroupName = _objBE.GroupName;
            _objSO.Flags = _objBE.Flags;
        }

        /// <summary>
        /// Mirror of the entity-to-service translator, in the same property order. Because ID and
        /// audit fields are copied too, update and delete calls carry the caller's values for them
        /// to the data layer.
        /// </summary>
        private void TranslateDynamicFieldTemplateServiceObjectToBusinessEntity(DynamicFieldTemplateSO _objSO, ref DAL.BusinessEntities.DynamicFieldTemplate _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.Caption = _objSO.Caption;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.DataType = _objSO.DataType;
            _objBE.DefaultValue = _objSO.DefaultValue;
            _objBE.Display = _objSO.Display;
            _objBE.DynamicFieldTemplateID = _objSO.DynamicFieldTemplateID;
            _objBE.DynamicFieldTemplateTypeID = _objSO.DynamicFieldTemplateTypeID;
            _objBE.EntryType = _objSO.EntryType;
            _objBE.FieldName = _objSO.FieldName;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.ListSource = _objSO.ListSource;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.ReadOnly = _objSO.ReadOnly;
            _objBE.Required = _objSO.Required;
            _objBE.Sequence = _objSO.Sequence;
            _objBE.DependsOn = _objSO.DependsOn;
            _objBE.GroupName = _objSO.GroupName;
            _objBE.Flags = _objSO.Flags;
        }
    }
}
