/*
 * Exposes form type records to callers as FormTypeSO objects, converting them to and from the
 * FormType entities that FormTypeDataController handles. Each public method creates its own
 * controller, maps its input through one of the two private translators, makes one controller call
 * and maps any returned entities back. The class has no fields, so calls share no state and can
 * come in any order. Every public method catches any exception, passes it with a fixed message to
 * BVLogger.LogException and rethrows it with throw;, so callers still get the original exception
 * and stack trace.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class FormTypeService
    {
        #region Methods
        /// <summary>
        /// Returns a new FormTypeSO filled from the entity GetOne returns for id. If GetOne yields
        /// null, the translator copies nothing, so the caller gets a FormTypeSO holding only
        /// default values rather than null.
        /// </summary>
        public FormTypeSO GetFormTypeByFormTypeID(int id)
        {
            FormTypeSO boFormType = new FormTypeSO();
            try
            {
                FormType dbFormType = new FormTypeDataController().GetOne(id);
                TranslateFormTypeBusinessEntityToServiceObject(dbFormType, ref boFormType);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary FormTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return boFormType;
        }
        /// <summary>
        /// The result has one FormTypeSO per entity GetMany returns, in the same order. Its length
        /// follows the controller's list, not the number of ids passed in.
        /// </summary>
        public List<FormTypeSO> GetManyFormType(List<int> id)
        {
            List<FormTypeSO> boFormTypeList = new List<FormTypeSO>();
            try
            {
                List<FormType> dbFormTypeList = new FormTypeDataController().GetMany(id);
                foreach (FormType item in dbFormTypeList)
                {
                    FormTypeSO _objSO = new FormTypeSO();
                    TranslateFormTypeBusinessEntityToServiceObject(item, ref _objSO);
                    boFormTypeList.Add(_objSO);
                }
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary FormTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return boFormTypeList;
        }
        /// <summary>
        /// Uses the same mapping as GetManyFormType, but over GetAll. An empty controller result
        /// gives an empty list, never null.
        /// </summary>
        public List<FormTypeSO> GetAllFormType()
        {
            List<FormTypeSO> boFormTypeList = new List<FormTypeSO>();
            try
            {
                List<FormType> dbFormTypeList = new FormTypeDataController().GetAll();
                foreach (FormType item in dbFormTypeList)
                {
                    FormTypeSO _objSO = new FormTypeSO();
                    TranslateFormTypeBusinessEntityToServiceObject(item, ref _objSO);
                    boFormTypeList.Add(_objSO);
                }
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary FormTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return boFormTypeList;
        }
        /// <summary>
        /// Mutates and returns the caller's own FormTypeSO. After InsertOne, only CreatedBy,
        /// CreatedOn and FormTypeID are copied back from the returned entity. Any other value the
        /// controller set on that entity, such as LastUpdatedOn or RCount, does not reach the
        /// caller.
        /// </summary>
        public FormTypeSO InsertFormType(FormTypeSO FormType)
        {
            try
            {
                FormType dbFormType = new FormType();
                // All fields are copied, including FormTypeID and the audit fields, so whatever
                // the caller set there is passed to InsertOne as it stands.
                TranslateFormTypeServiceObjectToBusinessEntity(FormType, ref dbFormType);
                FormType retDBFormType = new FormTypeDataController().InsertOne(dbFormType);
                FormType.CreatedBy = retDBFormType.CreatedBy;
                FormType.CreatedOn = retDBFormType.CreatedOn;
                FormType.FormTypeID = retDBFormType.FormTypeID;
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary FormTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return FormType;
        }
        /// <summary>
        /// Unlike InsertFormType, this leaves the caller's objects untouched. It returns fresh
        /// FormTypeSO objects built from what InsertMany returns, with all eight fields translated.
        /// </summary>
        public List<FormTypeSO> InsertManyFormType(List<FormTypeSO> FormType)
        {
            List<FormTypeSO> boRetFormTypeList = new List<FormTypeSO>();
            try
            {
                List<FormType> dbRetializationReviewList = new List<FormType>();
                foreach (FormTypeSO item in FormType)
                {
                    FormType dbFormType = new FormType();
                    TranslateFormTypeServiceObjectToBusinessEntity(item, ref dbFormType);
                    dbRetializationReviewList.Add(dbFormType);
                }

                // InsertMany is called once for the whole batch, after every item is translated. A
                // null item in the input is skipped by the translator, so a FormType with default
                // values is sent in its place.
                foreach (FormType item in new FormTypeDataController().InsertMany(dbRetializationReviewList))
                {
                    FormTypeSO _objSO = new FormTypeSO();
                    TranslateFormTypeBusinessEntityToServiceObject(item, ref _objSO);
                    boRetFormTypeList.Add(_objSO);
                }
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary FormTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
            return boRetFormTypeList;
        }
        /// <summary>
        /// Every field the caller holds, including CreatedOn and CreatedBy, is copied into the
        /// entity given to UpdateOne. Nothing is returned or written back.
        /// </summary>
        public void UpdateFormType(FormTypeSO FormType)
        {
            try
            {
                FormType dbFormType = new FormType();
                TranslateFormTypeServiceObjectToBusinessEntity(FormType, ref dbFormType);
                new FormTypeDataController().UpdateOne(dbFormType);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary FormTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }
        /// <summary>
        /// Translates all items first and then makes a single UpdateMany call. A null list makes
        /// the foreach throw before any controller is created.
        /// </summary>
        public void UpdateManyFormType(List<FormTypeSO> FormType)
        {
            try
            {
                List<FormType> dbFormTypeList = new List<FormType>();
                foreach (FormTypeSO item in FormType)
                {
                    FormType dbFormType = new FormType();
                    TranslateFormTypeServiceObjectToBusinessEntity(item, ref dbFormType);
                    dbFormTypeList.Add(dbFormType);
                }
                new FormTypeDataController().UpdateMany(dbFormTypeList);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary FormTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }
        public void DeleteFormType(FormTypeSO FormType)
        {
            try
            {
                FormType dbFormType = new FormType();
                TranslateFormTypeServiceObjectToBusinessEntity(FormType, ref dbFormType);
                new FormTypeDataController().DeleteOne(dbFormType);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary FormTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }
        /// <summary>
        /// Batches the same way as UpdateManyFormType, ending in one DeleteMany call with fully
        /// translated entities.
        /// </summary>
        public void DeleteManyFormType(List<FormTypeSO> FormType)
        {
            try
            {
                List<FormType> dbFormTypeList = new List<FormType>();
                foreach (FormTypeSO item in FormType)
                {
                    FormType dbFormType = new FormType();
                    TranslateFormTypeServiceObjectToBusinessEntity(item, ref dbFormType);
                    dbFormTypeList.Add(dbFormType);
                }
                new FormTypeDataController().DeleteMany(dbFormTypeList);
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary FormTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }
        /// <summary>
        /// Passes the WCFSearchParameter to Search unchanged and maps each hit. Because the list is
        /// returned from inside the try block, a failure during mapping still goes through the
        /// logging catch.
        /// </summary>
        public List<FormTypeSO> FormTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<FormTypeSO> FormTypeSOList = new List<FormTypeSO>();
                List<FormType> FormTypeList = new FormTypeDataController().Search(parameter);

                foreach (FormType item in FormTypeList)
                {
                    FormTypeSO _objSO = new FormTypeSO();
                    TranslateFormTypeBusinessEntityToServiceObject(item, ref _objSO);

                    FormTypeSOList.Add(_objSO);
                }
                return FormTypeSOList;
            }
            catch (Exception ex) { BVLogger.LogException("Error in OblavanServiceLibrary FormTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex); throw; }
        }
        #endregion
        #region Helper Functions
        /// <summary>
        /// Copies the eight shared fields onto the service object the caller already created. If
        /// either argument is null it does nothing and raises no error, which is why a missing
        /// record comes back as a default FormTypeSO. A field added to both types must be listed
        /// here and in the reverse translator, or it silently drops out of every round trip.
        /// </summary>
        private void TranslateFormTypeBusinessEntityToServiceObject(FormType _objBE, ref FormTypeSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.FormTypeID = _objBE.FormTypeID;
                _objSO.FormTypeName = _objBE.FormTypeName;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            }
        }

        /// <summary>
        /// Mirrors the method above, setting entity fields from the service object. Keep both field
        /// lists in step.
        /// </summary>
        private void TranslateFormTypeServiceObjectToBusinessEntity(FormTypeSO _objSO, ref FormType _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.FormTypeID = _objSO.FormTypeID;
                _objBE.FormTypeName = _objSO.FormTypeName;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            }
        }
        #endregion
    }
}
