/*
 * Provides read, insert, update, delete and search operations for dynamic field template types,
 * translating between DynamicFieldTemplateTypeSO and the DynamicFieldTemplateType entity. Each
 * call creates its own DynamicFieldTemplateTypeDataController. The class has no fields, so calls
 * share no state and need no particular order. Reads and inserts pass controller results through
 * TranslateBusinessEntityToServiceObject, while writes pass caller input through
 * TranslateServiceObjectToBusinessEntity first. Every exception is logged through BVLogger and
 * rethrown with throw;, which preserves the stack trace for the caller.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class DynamicFieldTemplateTypeService
    {
        /// <summary>
        /// Loads one type by ID into a new service object. A null entity from GetOne makes the
        /// translator throw NullReferenceException, which is logged and rethrown instead of
        /// returning a blank object.
        /// </summary>
        public DynamicFieldTemplateTypeSO GetDynamicFieldTemplateTypeByID(int id)
        {
            DynamicFieldTemplateTypeSO objSO = new DynamicFieldTemplateTypeSO();
            try
            {
                DAL.BusinessEntities.DynamicFieldTemplateType objBE = new DynamicFieldTemplateTypeDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Maps each entity from GetMany to a new service object, in the order the controller
        /// returns them. An empty controller result gives an empty list rather than null.
        /// </summary>
        public List<DynamicFieldTemplateTypeSO> GetManyDynamicFieldTemplateType(List<int> id)
        {
            List<DynamicFieldTemplateTypeSO> lstSO = new List<DynamicFieldTemplateTypeSO>();
            try
            {
                List<DAL.BusinessEntities.DynamicFieldTemplateType> lstBE = new DynamicFieldTemplateTypeDataController().GetMany(id);
                foreach (var item in lstBE)
                {
                    DynamicFieldTemplateTypeSO objSO = new DynamicFieldTemplateTypeSO();
                    TranslateBusinessEntityToServiceObject(item, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Same mapping loop as GetManyDynamicFieldTemplateType, applied to everything GetAll
        /// returns.
        /// </summary>
        public List<DynamicFieldTemplateTypeSO> GetAllDynamicFieldTemplateTypes()
        {
            List<DynamicFieldTemplateTypeSO> lstSO = new List<DynamicFieldTemplateTypeSO>();
            try
            {
                List<DAL.BusinessEntities.DynamicFieldTemplateType> lstBE = new DynamicFieldTemplateTypeDataController().GetAll();
                foreach (var item in lstBE)
                {
                    DynamicFieldTemplateTypeSO objSO = new DynamicFieldTemplateTypeSO();
                    TranslateBusinessEntityToServiceObject(item, ref objSO);
                    lstSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstSO;
        }

        /// <summary>
        /// Inserts one type and returns the caller's own instance, mutated in place.
        /// </summary>
        public DynamicFieldTemplateTypeSO InsertDynamicFieldTemplateType(DynamicFieldTemplateTypeSO stdSO)
        {
            try
            {
                DAL.BusinessEntities.DynamicFieldTemplateType objBE = new DAL.BusinessEntities.DynamicFieldTemplateType();
                TranslateServiceObjectToBusinessEntity(stdSO, ref objBE);
                // The entity returned by InsertOne replaces objBE and is translated back in full.
                // As a result, all nine properties of stdSO are overwritten with the stored
                // values, not just the ID and creation fields as in the template service's single
                // insert.
                objBE = new DynamicFieldTemplateTypeDataController().InsertOne(objBE);
                TranslateBusinessEntityToServiceObject(objBE, ref stdSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return stdSO;
        }

        /// <summary>
        /// Returns new service objects built from the entities InsertMany returns. The objects in
        /// stdItems are not updated with stored values, so callers must use the returned list to
        /// see assigned IDs.
        /// </summary>
        public List<DynamicFieldTemplateTypeSO> InsertManyDynamicFieldTemplateType(List<DynamicFieldTemplateTypeSO> stdItems)
        {
            List<DynamicFieldTemplateTypeSO> lst = new List<DynamicFieldTemplateTypeSO>();
            try
            {
                List<DAL.BusinessEntities.DynamicFieldTemplateType> lstBE = new List<DAL.BusinessEntities.DynamicFieldTemplateType>();
                // A null stdItems list or null item throws during translation, before InsertMany
                // is reached; the exception is logged and rethrown.
                foreach (var item in stdItems)
                {
                    DAL.BusinessEntities.DynamicFieldTemplateType objBE = new DAL.BusinessEntities.DynamicFieldTemplateType();
                    TranslateServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }
                // InsertMany's result is enumerated directly without being stored. The output
                // order follows whatever order the controller returns.
                foreach (var item in new DynamicFieldTemplateTypeDataController().InsertMany(lstBE))
                {
                    DynamicFieldTemplateTypeSO objSO = new DynamicFieldTemplateTypeSO();
                    TranslateBusinessEntityToServiceObject(item, ref objSO);
                    lst.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lst;
        }

        /// <summary>
        /// Translates into a fresh entity and calls UpdateOne. Nothing is copied back, so
        /// LastUpdatedBy and LastUpdatedOn on stdSO keep whatever the caller sent.
        /// </summary>
        public void UpdateDynamicFieldTemplateType(DynamicFieldTemplateTypeSO stdSO)
        {
            try
            {
                DAL.BusinessEntities.DynamicFieldTemplateType objBE = new DAL.BusinessEntities.DynamicFieldTemplateType();
                TranslateServiceObjectToBusinessEntity(stdSO, ref objBE);
                new DynamicFieldTemplateTypeDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Every item is translated before UpdateMany is called once. A translation failure on any
        /// item means no update call is made through this method.
        /// </summary>
        public void UpdateManyDynamicFieldTemplateType(List<DynamicFieldTemplateTypeSO> stdItems)
        {
            try
            {
                List<DAL.BusinessEntities.DynamicFieldTemplateType> lstBE = new List<DAL.BusinessEntities.DynamicFieldTemplateType>();
                foreach (var item in stdItems)
                {
                    DAL.BusinessEntities.DynamicFieldTemplateType objBE = new DAL.BusinessEntities.DynamicFieldTemplateType();
                    TranslateServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }
                new DynamicFieldTemplateTypeDataController().UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Gives DeleteOne the full entity rebuilt from stdSO rather than only
        /// DynamicFieldTemplateTypeID, so all values it reads come from the caller's object.
        /// </summary>
        public void DeleteDynamicFieldTemplateType(DynamicFieldTemplateTypeSO stdSO)
        {
            try
            {
                DAL.BusinessEntities.DynamicFieldTemplateType objBE = new DAL.BusinessEntities.DynamicFieldTemplateType();
                TranslateServiceObjectToBusinessEntity(stdSO, ref objBE);
                new DynamicFieldTemplateTypeDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same translate-all-then-call pattern as UpdateManyDynamicFieldTemplateType, ending in
        /// one DeleteMany call.
        /// </summary>
        public void DeleteManyDynamicFieldTemplateType(List<DynamicFieldTemplateTypeSO> stdItems)
        {
            try
            {
                List<DAL.BusinessEntities.DynamicFieldTemplateType> lstBE = new List<DAL.BusinessEntities.DynamicFieldTemplateType>();
                foreach (var item in stdItems)
                {
                    DAL.BusinessEntities.DynamicFieldTemplateType objBE = new DAL.BusinessEntities.DynamicFieldTemplateType();
                    TranslateServiceObjectToBusinessEntity(item, ref objBE);
                    lstBE.Add(objBE);
                }
                new DynamicFieldTemplateTypeDataController().DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Forwards the WCFSearchParameter unchanged to the controller's Search and maps each
        /// matching entity to a new service object.
        /// </summary>
        public List<DynamicFieldTemplateTypeSO> DynamicFieldTemplateTypeSearch(WCFSearchParameter parameter)
        {
            List<DynamicFieldTemplateTypeSO> lst = new List<DynamicFieldTemplateTypeSO>();
            try
            {
                List<DAL.BusinessEntities.DynamicFieldTemplateType> lstBE = new DynamicFieldTemplateTypeDataController().Search(parameter);
                foreach (var item in lstBE)
                {
                    DynamicFieldTemplateTypeSO objSO = new DynamicFieldTemplateTypeSO();
                    TranslateBusinessEntityToServiceObject(item, ref objSO);
                    lst.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                // This log message names the method, unlike the others in this class, so search
                // failures can be told apart in the log.
                BVLogger.LogException("Error in OblavanServiceLibrary DynamicFieldTemplateTypeService Class -> DynamicFieldTemplateTypeSearch() method. BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lst;
        }

        /// <summary>
        /// Copies all nine properties, including RCount and the audit fields, from entity to
        /// service object. Any property added to either type must be added here and in
        /// TranslateServiceObjectToBusinessEntity, or it will not cross the boundary.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(DAL.BusinessEntities.DynamicFieldTemplateType _objBE, ref DynamicFieldTemplateTypeSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.DynamicFieldTemplateTypeID = _objBE.DynamicFieldTemplateTypeID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.DynamicFieldTemplateTypeName = _objBE.DynamicFieldTemplateTypeName;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.Flags = _objBE.Flags;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }

        /// <summary>
        /// Reverse of the mapping above, in the same property order. Because the ID and audit
        /// fields are included, update and delete calls pass the caller's values for them to the
        /// controller.
        /// </summary>
        private void TranslateServiceObjectToBusinessEntity(DynamicFieldTemplateTypeSO _objSO, ref DAL.BusinessEntities.DynamicFieldTemplateType _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.DynamicFieldTemplateTypeID = _objSO.DynamicFieldTemplateTypeID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.DynamicFieldTemplateTypeName = _objSO.DynamicFieldTemplateTypeName;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.Flags = _objSO.Flags;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }
    }
}
