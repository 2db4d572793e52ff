/*
 * Offers get, list, insert, update, delete and search operations for form setting types by
 * converting between FormSettingTypeSO objects and the FormSettingType entities that
 * FormSettingTypeDataController accepts and returns. Each public method creates its own
 * controller, so no state carries over from one call to the next. Reads translate entities into
 * new service objects, and writes translate the caller's objects into new entities before the
 * controller call. The two private translators copy the same eight fields in opposite directions.
 * Every public method logs any exception through BVLogger and then rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class FormSettingTypeService
    {
        /// <summary>
        /// A missing record still yields a FormSettingTypeSO. When GetOne returns null, the
        /// translator copies nothing, and the default object created above is returned unchanged.
        /// </summary>
        public FormSettingTypeSO GetFormSettingTypeByFormSettingTypeID(int id)
        {
            FormSettingTypeSO _objSO = new FormSettingTypeSO();
            try
            {
                FormSettingType _objBE = new FormSettingTypeDataController().GetOne(id);
                TranslateFormSettingTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormSettingTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw passes the original exception on with its stack trace after
                // logging. Callers therefore see the same failure they would without this wrapper,
                // plus one log entry.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// The result has one object for each entity GetMany returns, in that order. Its length
        /// follows what GetMany yields, not the number of ids given.
        /// </summary>
        public List<FormSettingTypeSO> GetManyFormSettingType(List<int> id)
        {
            List<FormSettingTypeSO> _objSOCollection = new List<FormSettingTypeSO>();
            try
            {
                List<FormSettingType> _objBECollection = new FormSettingTypeDataController().GetMany(id);
                foreach (FormSettingType _objBE in _objBECollection)
                {
                    // A new FormSettingTypeSO is needed on each pass because the translator writes
                    // into the instance it receives. Sharing one instance would leave every list
                    // slot referring to the last entity's values.
                    FormSettingTypeSO _objSO = new FormSettingTypeSO();
                    TranslateFormSettingTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOCollection.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormSettingTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOCollection;
        }

        /// <summary>
        /// This is the unfiltered counterpart of GetManyFormSettingType, translating each entity
        /// GetAll yields into its own new object.
        /// </summary>
        public List<FormSettingTypeSO> GetAllFormSettingType()
        {
            List<FormSettingTypeSO> _objSOCollection = new List<FormSettingTypeSO>();
            try
            {
                List<FormSettingType> _objBECollection = new FormSettingTypeDataController().GetAll();
                foreach (FormSettingType _objBE in _objBECollection)
                {
                    FormSettingTypeSO _objSO = new FormSettingTypeSO();
                    TranslateFormSettingTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOCollection.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormSettingTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOCollection;
        }

        /// <summary>
        /// The caller's object is translated, inserted through InsertOne, and then updated in place
        /// with only three values from the returned entity. The same instance is returned, so
        /// callers holding the argument already see the new FormSettingTypeID without using the
        /// return value.
        /// </summary>
        public FormSettingTypeSO InsertFormSettingType(FormSettingTypeSO FormSettingType)
        {
            try
            {
                FormSettingType _objBE = new FormSettingType();
                TranslateFormSettingTypeServiceObjectToBusinessEntity(FormSettingType, ref _objBE);
                FormSettingType _returnObjBE = new FormSettingTypeDataController().InsertOne(_objBE);
                // Only CreatedBy, CreatedOn and FormSettingTypeID are copied back. For example, if
                // the returned entity carries a different RCount, Flags or LastUpdatedOn, the
                // caller's object keeps its own values for those.
                FormSettingType.CreatedBy = _returnObjBE.CreatedBy;
                FormSettingType.CreatedOn = _returnObjBE.CreatedOn;
                FormSettingType.FormSettingTypeID = _returnObjBE.FormSettingTypeID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormSettingTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return FormSettingType;
        }

        /// <summary>
        /// Inserts the batch in one InsertMany call after translating every input. It returns fresh
        /// objects built from all eight fields of the returned entities rather than updating the
        /// inputs, so the new ids are only found in the returned list.
        /// </summary>
        public List<FormSettingTypeSO> InsertManyFormSettingType(List<FormSettingTypeSO> FormSettingType)
        {
            List<FormSettingTypeSO> _objSOCollection = new List<FormSettingTypeSO>();
            try
            {
                List<FormSettingType> _objBECollection = new List<FormSettingType>();
                foreach (FormSettingTypeSO _FormSettingTypeSO in FormSettingType)
                {
                    FormSettingType _objBE = new FormSettingType();
                    TranslateFormSettingTypeServiceObjectToBusinessEntity(_FormSettingTypeSO, ref _objBE);
                    _objBECollection.Add(_objBE);
                }
                // The returned list is translated entity by entity, so its length and order match
                // what InsertMany returns, not necessarily the input list.
                List<FormSettingType> returnedObjBECollection = new FormSettingTypeDataController().InsertMany(_objBECollection);
                foreach (FormSettingType _returnedObjBE in returnedObjBECollection)
                {
                    FormSettingTypeSO _objSO = new FormSettingTypeSO();
                    TranslateFormSettingTypeBusinessEntityToServiceObject(_returnedObjBE, ref _objSO);
                    _objSOCollection.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormSettingTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOCollection;
        }

        /// <summary>
        /// All eight fields, including RCount and the audit fields, are copied from the caller's
        /// object into the entity given to UpdateOne. UpdateOne therefore sees exactly the creation
        /// and update values the caller supplied. The method returns nothing, so any change the
        /// controller makes to the entity is not passed back.
        /// </summary>
        public void UpdateFormSettingType(FormSettingTypeSO FormSettingType)
        {
            try
            {
                FormSettingType _objBE = new FormSettingType();
                TranslateFormSettingTypeServiceObjectToBusinessEntity(FormSettingType, ref _objBE);
                new FormSettingTypeDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormSettingTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The entity list is completed before UpdateMany is called, so an error during translation
        /// stops the method before any controller call. UpdateMany receives the entities in input
        /// order.
        /// </summary>
        public void UpdateManyFormSettingType(List<FormSettingTypeSO> FormSettingType)
        {
            try
            {
                List<FormSettingType> _objBECollection = new List<FormSettingType>();
                foreach (FormSettingTypeSO objSO in FormSettingType)
                {
                    FormSettingType _objBE = new FormSettingType();
                    TranslateFormSettingTypeServiceObjectToBusinessEntity(objSO, ref _objBE);
                    _objBECollection.Add(_objBE);
                }
                new FormSettingTypeDataController().UpdateMany(_objBECollection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormSettingTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// DeleteOne is given a full entity copy of the caller's object, so every field the caller
        /// holds, not only the id, reaches the controller.
        /// </summary>
        public void DeleteFormSettingType(FormSettingTypeSO FormSettingType)
        {
            try
            {
                FormSettingType _objBE = new FormSettingType();
                TranslateFormSettingTypeServiceObjectToBusinessEntity(FormSettingType, ref _objBE);
                new FormSettingTypeDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormSettingTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This follows the same pattern as UpdateManyFormSettingType: translate every item first,
        /// then make one DeleteMany call with the whole list.
        /// </summary>
        public void DeleteManyFormSettingType(List<FormSettingTypeSO> FormSettingType)
        {
            try
            {
                List<FormSettingType> _objBECollection = new List<FormSettingType>();
                foreach (FormSettingTypeSO objSO in FormSettingType)
                {
                    FormSettingType _objBE = new FormSettingType();
                    TranslateFormSettingTypeServiceObjectToBusinessEntity(objSO, ref _objBE);
                    _objBECollection.Add(_objBE);
                }
                new FormSettingTypeDataController().DeleteMany(_objBECollection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormSettingTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The search parameter is passed unchanged to Search, and each matching entity is
        /// translated into its own new object. The return sits inside the try, so a translation
        /// error is logged like a search error before it is rethrown.
        /// </summary>
        public List<FormSettingTypeSO> FormSettingTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<FormSettingTypeSO> _objSOCollection = new List<FormSettingTypeSO>();
                List<FormSettingType> _objBECollection = new FormSettingTypeDataController().Search(parameter);
                foreach (FormSettingType _objBE in _objBECollection)
                {
                    FormSettingTypeSO _objSO = new FormSettingTypeSO();
                    TranslateFormSettingTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOCollection.Add(_objSO);
                }
                return _objSOCollection;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormSettingTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Copies the eight fields one to one. If either argument is null it returns without
        /// touching the target, which is what lets lookups that find nothing end with a default
        /// object instead of throwing. The ref target is filled in place and never reassigned.
        /// </summary>
        private void TranslateFormSettingTypeBusinessEntityToServiceObject(FormSettingType _objBE, ref FormSettingTypeSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.FormSettingTypeID = _objBE.FormSettingTypeID;
                _objSO.FormSettingTypeName = _objBE.FormSettingTypeName;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            }
        }

        /// <summary>
        /// Copies the same eight fields in the opposite direction, so keeping the two field lists
        /// equal preserves a full round trip. A null service object leaves the new entity at its
        /// defaults, and the calling method still passes that entity to the controller.
        /// </summary>
        private void TranslateFormSettingTypeServiceObjectToBusinessEntity(FormSettingTypeSO _objSO, ref FormSettingType _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.FormSettingTypeID = _objSO.FormSettingTypeID;
                _objBE.FormSettingTypeName = _objSO.FormSettingTypeName;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            }
        }
    }
}
