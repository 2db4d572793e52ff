/*
 * Offers get, list, insert, update, delete and search operations for forms by converting between
 * the FormSO objects that callers use and the Form entities that FormDataController accepts and
 * returns. No state is kept between calls because each public method creates its own
 * FormDataController. Reads fetch entities and copy them field by field into new FormSO objects
 * through TranslateFormBusinessEntityToServiceObject. Writes first build fresh Form entities from
 * the caller's objects through TranslateFormServiceObjectToBusinessEntity and then pass them on.
 * Every public method logs any exception with BVLogger and rethrows it.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class FormService
    {
        /// <summary>
        /// A lookup that finds nothing does not return null. If GetOne yields null, the translator
        /// skips all copying, and the caller gets the FormSO built on the first line with its
        /// default values.
        /// </summary>
        public FormSO GetFormByFormID(int id)
        {
            FormSO _objSO = new FormSO();
            try
            {
                Form _objBE = new FormDataController().GetOne(id);
                TranslateFormBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw rethrows the original exception with its stack trace kept, so the
                // caller still sees the data layer's failure after it has been logged. Writing
                // throw ex instead would reset that trace to this line.
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// The id list is passed unchanged to GetMany. The result has one FormSO for each entity
        /// GetMany returns, in that order, whatever the number of ids that were passed in.
        /// </summary>
        public List<FormSO> GetManyForm(List<int> id)
        {
            List<FormSO> _objSOCollection = new List<FormSO>();
            try
            {
                List<Form> _objBECollection = new FormDataController().GetMany(id);
                foreach (Form _objBE in _objBECollection)
                {
                    // Each entity needs its own FormSO because the translator fills the object it
                    // is given in place. If one instance were reused, every list entry would point
                    // to the same object holding the last entity's values.
                    FormSO _objSO = new FormSO();
                    TranslateFormBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOCollection.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOCollection;
        }

        /// <summary>
        /// This has the same shape as GetManyForm but takes no filter. It returns whatever GetAll
        /// yields, each entity translated into its own new FormSO.
        /// </summary>
        public List<FormSO> GetAllForm()
        {
            List<FormSO> _objSOCollection = new List<FormSO>();
            try
            {
                List<Form> _objBECollection = new FormDataController().GetAll();
                foreach (Form _objBE in _objBECollection)
                {
                    FormSO _objSO = new FormSO();
                    TranslateFormBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOCollection.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOCollection;
        }

        /// <summary>
        /// The caller's object is copied into a new entity and inserted. Only CreatedBy, CreatedOn
        /// and FormID are then copied back from the entity that InsertOne returns. The FormSO
        /// passed in is itself changed and returned, so other values InsertOne may set on its
        /// entity do not reach the caller.
        /// </summary>
        public FormSO InsertForm(FormSO Form)
        {
            try
            {
                Form _objBE = new Form();
                TranslateFormServiceObjectToBusinessEntity(Form, ref _objBE);
                Form _returnObjBE = new FormDataController().InsertOne(_objBE);
                // For example, a FormSO sent with FormID 0 comes back as the same object, now
                // holding whatever FormID, CreatedBy and CreatedOn the returned entity carries.
                Form.CreatedBy = _returnObjBE.CreatedBy;
                Form.CreatedOn = _returnObjBE.CreatedOn;
                Form.FormID = _returnObjBE.FormID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Form;
        }

        /// <summary>
        /// Unlike InsertForm, this builds the whole entity list first and inserts it with one
        /// InsertMany call. It then returns new FormSO objects filled from every field of the
        /// entities InsertMany returns. The input objects are left unchanged, so callers must read
        /// the returned list to learn the new FormIDs.
        /// </summary>
        public List<FormSO> InsertManyForm(List<FormSO> Form)
        {
            List<FormSO> _objSOCollection = new List<FormSO>();
            try
            {
                List<Form> _objBECollection = new List<Form>();
                foreach (FormSO _FormSO in Form)
                {
                    Form _objBE = new Form();
                    TranslateFormServiceObjectToBusinessEntity(_FormSO, ref _objBE);
                    _objBECollection.Add(_objBE);
                }
                List<Form> returnedObjBECollection = new FormDataController().InsertMany(_objBECollection);
                foreach (Form _returnedObjBE in returnedObjBECollection)
                {
                    FormSO _objSO = new FormSO();
                    TranslateFormBusinessEntityToServiceObject(_returnedObjBE, ref _objSO);
                    _objSOCollection.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOCollection;
        }

        /// <summary>
        /// The entity is filled from every field of the caller's object, including RCount and the
        /// four audit fields. UpdateOne therefore receives whatever values the caller holds for
        /// them. Nothing is returned, so any change UpdateOne makes to the entity stays inside this
        /// method.
        /// </summary>
        public void UpdateForm(FormSO Form)
        {
            try
            {
                Form _objBE = new Form();
                TranslateFormServiceObjectToBusinessEntity(Form, ref _objBE);
                new FormDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Every object is translated before UpdateMany is called, so an error while building the
        /// list is raised before any data-layer call. UpdateMany then receives the batch in input
        /// order.
        /// </summary>
        public void UpdateManyForm(List<FormSO> Form)
        {
            try
            {
                List<Form> _objBECollection = new List<Form>();
                foreach (FormSO objSO in Form)
                {
                    Form _objBE = new Form();
                    TranslateFormServiceObjectToBusinessEntity(objSO, ref _objBE);
                    _objBECollection.Add(_objBE);
                }
                new FormDataController().UpdateMany(_objBECollection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The full entity copy is passed to DeleteOne, not just the id, so DeleteOne receives
        /// every field the caller's FormSO holds.
        /// </summary>
        public void DeleteForm(FormSO Form)
        {
            try
            {
                Form _objBE = new Form();
                TranslateFormServiceObjectToBusinessEntity(Form, ref _objBE);
                new FormDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// As in UpdateManyForm, the list is fully built before the one DeleteMany call, and its
        /// entities follow the input order.
        /// </summary>
        public void DeleteManyForm(List<FormSO> Form)
        {
            try
            {
                List<Form> _objBECollection = new List<Form>();
                foreach (FormSO objSO in Form)
                {
                    Form _objBE = new Form();
                    TranslateFormServiceObjectToBusinessEntity(objSO, ref _objBE);
                    _objBECollection.Add(_objBE);
                }
                new FormDataController().DeleteMany(_objBECollection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The WCFSearchParameter goes unchanged to Search. The list is returned from inside the
        /// try, so a translation error is still logged before it is rethrown.
        /// </summary>
        public List<FormSO> FormSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<FormSO> _objSOCollection = new List<FormSO>();
                List<Form> _objBECollection = new FormDataController().Search(parameter);
                foreach (Form _objBE in _objBECollection)
                {
                    FormSO _objSO = new FormSO();
                    TranslateFormBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objSOCollection.Add(_objSO);
                }
                return _objSOCollection;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Copies all sixteen fields one to one. When either argument is null it does nothing and
        /// leaves the target as it was, which is why empty lookups yield a default object. The
        /// target reference is never reassigned, so the object the caller created is the one that
        /// ends up filled.
        /// </summary>
        private void TranslateFormBusinessEntityToServiceObject(Form _objBE, ref FormSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.FormID = _objBE.FormID;
                _objSO.FormName = _objBE.FormName;
                _objSO.Desc = _objBE.Desc;
                _objSO.FormTypeID = _objBE.FormTypeID;
                _objSO.FormSubTypeID = _objBE.FormSubTypeID;
                _objSO.Version = _objBE.Version;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.Extractor = _objBE.Extractor;
                _objSO.ValidationFile = _objBE.ValidationFile;
                _objSO.ValidationFileType = _objBE.ValidationFileType;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            }
        }

        /// <summary>
        /// This mirrors the method above with the same field set, so a field added to only one of
        /// the two would be lost on a round trip. With a null FormSO the new entity stays unfilled,
        /// and that blank entity is what the data controller then receives.
        /// </summary>
        private void TranslateFormServiceObjectToBusinessEntity(FormSO _objSO, ref Form _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.FormID = _objSO.FormID;
                _objBE.FormName = _objSO.FormName;
                _objBE.Desc = _objSO.Desc;
                _objBE.FormTypeID = _objSO.FormTypeID;
                _objBE.FormSubTypeID = _objSO.FormSubTypeID;
                _objBE.Version = _objSO.Version;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.Extractor = _objSO.Extractor;
                _objBE.ValidationFile = _objSO.ValidationFile;
                _objBE.ValidationFileType = _objSO.ValidationFileType;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            }
        }
    }
}
