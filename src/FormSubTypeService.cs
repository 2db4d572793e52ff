/*
 * Provides get, insert, update, delete and search for form subtypes by delegating to
 * BusinessLogic.FormSubTypeDataController. Entities coming out of the controller become
 * FormSubTypeSO objects through TranslateFormSubTypeBusinessEntityToServiceObject. Service objects
 * going in are copied into fresh entities by TranslateFormSubTypeServiceObjectToBusinessEntity. No
 * fields are shared between calls and each method creates its own controller. Every public method
 * logs a failure with a fixed class-wide message and rethrows it.
 */
using BraveNor.LIMS.ServiceObjects;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    using BusinessLogic = BraveNor.LIMS.DAL.BusinessLogic;
    using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;
    public class FormSubTypeService
    {
                /// <summary>
        /// GetFormSubTypeByFormSubTypeID
        /// </summary>
        /// <param name="id">object Primary Key</param> 
        public FormSubTypeSO GetFormSubTypeByFormSubTypeID (int id) 
        {
            // Creating the result first means that a null from GetOne yields an empty
            // FormSubTypeSO with default values, never null. Callers must recognise a missing row
            // by its contents, such as a default FormSubTypeID.
            var _objSO = new FormSubTypeSO ();
            try 
            {
                var _objBE = new BusinessLogic.FormSubTypeDataController().GetOne(id);
                
                TranslateFormSubTypeBusinessEntityToServiceObject(_objBE, ref  _objSO);
            } 

            catch(System.Exception ex) 
            {
                // The bare throw keeps the original exception and stack trace after logging, so
                // callers handle the same exception the DAL raised.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// GetManyFormSubType
        /// </summary>
        /// <param name="id">List of object Primary Key</param>
        /// <returns>List of FormSubType</returns>
        public System.Collections.Generic.List<FormSubTypeSO> GetManyFormSubType (System.Collections.Generic.List<int> id) 
        {
            // Each entity returned by GetMany produces one new service object, added in the
            // controller's order. Ids with no match simply add nothing, because the loop only
            // visits what the controller returns.
            System.Collections.Generic.List<FormSubTypeSO> _objSOList = new System.Collections.Generic.List<FormSubTypeSO>();
            try 
            {
                foreach (var _objBE in new BusinessLogic.FormSubTypeDataController().GetMany(id)) 
                {
                    var _objSO = new FormSubTypeSO ();
                    TranslateFormSubTypeBusinessEntityToServiceObject(_objBE, ref  _objSO);
                    _objSOList.Add(_objSO);
                }
            } 

            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// GetAllFormSubType
        /// </summary>
        /// <returns>List of FormSubType</returns>
        public System.Collections.Generic.List<FormSubTypeSO> GetAllFormSubType()
        {
            // An empty GetAll result gives an empty list. Each returned entity gets its own new
            // FormSubTypeSO, so entries never share an instance.
            System.Collections.Generic.List<FormSubTypeSO> _objSOList = new System.Collections.Generic.List<FormSubTypeSO> ();
            try 
            {
                foreach (var _objBE in new BusinessLogic.FormSubTypeDataController().GetAll())
                {
                    var _objSO = new FormSubTypeSO();
                    TranslateFormSubTypeBusinessEntityToServiceObject(_objBE, ref  _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }


        /// <summary>
        /// InsertFormSubType
        /// </summary>
        /// <param name="FormSubType">object of FormSubType Data Service object</param>
        /// <returns>FormSubType</returns>
        public FormSubTypeSO InsertFormSubType(FormSubTypeSO FormSubType)
        {
            
            try 
            {
                // The entity is freshly created and filled from the caller's object, so the DAL
                // never receives the caller's FormSubTypeSO directly.
                var _objBE = new BusinessEntities.FormSubType();
                TranslateFormSubTypeServiceObjectToBusinessEntity(FormSubType, ref _objBE);
                var newFormSubType = new BusinessLogic.FormSubTypeDataController().InsertOne(_objBE); 
                // From the inserted entity, only CreatedBy, CreatedOn and FormSubTypeID are copied
                // back onto the caller's object. FormSubTypeName, Flags and the last-update fields
                // stay as the caller sent them. This relies on InsertOne returning an entity
                // rather than null.
                FormSubType.CreatedBy = newFormSubType.CreatedBy;
                FormSubType.CreatedOn = newFormSubType.CreatedOn;
                FormSubType.FormSubTypeID = newFormSubType.FormSubTypeID;
            } 
            
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The same object that came in is returned, now holding the new key, so the argument
            // and the return value refer to one instance.
            return FormSubType;
        }

        /// <summary>
        /// InsertManyFormSubType
        /// </summary>
        /// <param name="FormSubType">List of FormSubType Data Service object</param>
        /// <returns>List of FormSubType</returns>
        public System.Collections.Generic.List<FormSubTypeSO> InsertManyFormSubType(System.Collections.Generic.List<FormSubTypeSO> FormSubType)
        {
            // The result is built from what InsertMany returns, not from the input list. The
            // inputs therefore keep their original values, including their unset keys, while the
            // returned objects carry whatever the DAL set.
            System.Collections.Generic.List<FormSubTypeSO> listSO = new System.Collections.Generic.List<FormSubTypeSO>();
            try 
            {
                var _objBEList = new System.Collections.Generic.List<BusinessEntities.FormSubType>();
                foreach (var FormSubTypeSO in FormSubType)
                {
                    var _objBE = new BusinessEntities.FormSubType();
                    TranslateFormSubTypeServiceObjectToBusinessEntity(FormSubTypeSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                // Every input is translated before this single InsertMany call, so the controller
                // receives the whole batch at once.
                var insertedBEList = new BusinessLogic.FormSubTypeDataController().InsertMany(_objBEList);
                foreach(var inserted in insertedBEList)
                {
                    var _objSO = new FormSubTypeSO();
                    TranslateFormSubTypeBusinessEntityToServiceObject(inserted, ref _objSO);
                    listSO.Add(_objSO);
                }
            } 
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// UpdateFormSubType
        /// </summary>
        /// <param name="FormSubType">object of FormSubType Data Service object</param>
        public void UpdateFormSubType(FormSubTypeSO FormSubType)
        {
            try 
            {
                // All eight mapped properties, including FormSubTypeID and the audit fields, are
                // sent to UpdateOne. The caller's object is not changed, even if the DAL alters
                // values while updating.
                var _objBE = new BusinessEntities.FormSubType();
                TranslateFormSubTypeServiceObjectToBusinessEntity(FormSubType, ref _objBE);
                new BusinessLogic.FormSubTypeDataController().UpdateOne(_objBE);
            } 
            
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// UpdateManyFormSubType
        /// </summary>
        /// <param name="FormSubType">List of FormSubType</param>
        public void UpdateManyFormSubType(System.Collections.Generic.List<FormSubTypeSO> FormSubType)
        {
            try 
            {
                // The whole entity list is built before the single UpdateMany call. An empty input
                // list still results in a call with an empty entity list.
                var _objBEList = new System.Collections.Generic.List<BusinessEntities.FormSubType>();
                foreach (var FormSubTypeSO in FormSubType)
                {
                    var _objBE = new BusinessEntities.FormSubType();
                    TranslateFormSubTypeServiceObjectToBusinessEntity(FormSubTypeSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                new BusinessLogic.FormSubTypeDataController().UpdateMany(_objBEList);
            } 
            
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteFormSubType
        /// </summary>
        /// <param name="FormSubType">object of FormSubType Data Service object</param>
        public void DeleteFormSubType(FormSubTypeSO FormSubType)
        {
            try 
            {
                // DeleteOne receives a full copy of the caller's object, not only its key.
                var _objBE = new BusinessEntities.FormSubType();
                TranslateFormSubTypeServiceObjectToBusinessEntity(FormSubType, ref _objBE);
                new BusinessLogic.FormSubTypeDataController().DeleteOne(_objBE);
            } 
            
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteManyFormSubType
        /// </summary>
        /// <param name="FormSubType">List of FormSubType</param>
        public void DeleteManyFormSubType(System.Collections.Generic.List<FormSubTypeSO> FormSubType)
        {
            try 
            {
                // Deletion is batched the same way as updates: the list is built in full, then
                // passed once to DeleteMany.
                var _objBEList = new System.Collections.Generic.List<BusinessEntities.FormSubType>();
                foreach (var FormSubTypeSO in FormSubType)
                {
                    var _objBE = new BusinessEntities.FormSubType();
                    TranslateFormSubTypeServiceObjectToBusinessEntity(FormSubTypeSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                new BusinessLogic.FormSubTypeDataController().DeleteMany(_objBEList);
            } 
            
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// FormSubTypeSearch
        /// </summary>
        /// <param name="parameter">WCF Reference</param>
        /// <returns>List of FormSubType</returns>
        public System.Collections.Generic.List<FormSubTypeSO> FormSubTypeSearch(WCFSearchParameter parameter)
        {
            try 
            {
                // The list is returned from inside the try, and the catch always rethrows, so
                // nothing follows it. The search parameter is passed to the controller's Search as
                // given.
                System.Collections.Generic.List<FormSubTypeSO> _objSOList = new System.Collections.Generic.List<FormSubTypeSO> ();
                foreach (var _objBE in new BusinessLogic.FormSubTypeDataController().Search(parameter))
                {
                    var _objSO = new FormSubTypeSO();
                    TranslateFormSubTypeBusinessEntityToServiceObject(_objBE, ref  _objSO);
                    _objSOList.Add(_objSO);
                }
                return _objSOList;
            }
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        ///  TranslateFormSubTypeBusinessEntityToServiceObject
        /// </summary>
        /// <param name="_objBE">Business Entity Of FormSubType</param>
        /// <param name="_objSO">Service Object Of FormSubType</param>
        private void TranslateFormSubTypeBusinessEntityToServiceObject(BusinessEntities.FormSubType _objBE, ref FormSubTypeSO _objSO)
        { 
            // If either argument is null, nothing is copied and no error is raised. This is how a
            // null entity from GetOne produces a default FormSubTypeSO.
            if (_objBE != null && _objSO != null) 
            { 
                // This copies the same eight properties that the reverse translator writes, so a
                // round trip keeps them all. A new property must be added to both translators or
                // it will be lost in one direction.
                _objSO.RCount=_objBE.RCount; 
                _objSO.FormSubTypeID=_objBE.FormSubTypeID; 
                _objSO.FormSubTypeName=_objBE.FormSubTypeName; 
                _objSO.Flags=_objBE.Flags; 
                _objSO.CreatedOn=_objBE.CreatedOn; 
                _objSO.CreatedBy=_objBE.CreatedBy; 
                _objSO.LastUpdatedOn=_objBE.LastUpdatedOn; 
                _objSO.LastUpdatedBy=_objBE.LastUpdatedBy; 
            } 
        } 

        /// <summary>
        ///  TranslateFormSubTypeServiceObjectToBusinessEntity
        /// </summary>
        /// <param name="_objSO">Service Object Of FormSubType</param>
        /// <param name="_objBE">Business Entity Of FormSubType</param>
        private void TranslateFormSubTypeServiceObjectToBusinessEntity(FormSubTypeSO _objSO, ref BusinessEntities.FormSubType _objBE)
        { 
            // The same null guard applies here, so a null service object leaves the new entity at
            // its default values.
            if (_objBE != null && _objSO != null) 
            { 
                _objBE.RCount=_objSO.RCount; 
                _objBE.FormSubTypeID=_objSO.FormSubTypeID; 
                _objBE.FormSubTypeName=_objSO.FormSubTypeName; 
                _objBE.Flags=_objSO.Flags; 
                _objBE.CreatedOn=_objSO.CreatedOn; 
                _objBE.CreatedBy=_objSO.CreatedBy; 
                _objBE.LastUpdatedOn=_objSO.LastUpdatedOn; 
                _objBE.LastUpdatedBy=_objSO.LastUpdatedBy; 
            } 
        }
    }
}
