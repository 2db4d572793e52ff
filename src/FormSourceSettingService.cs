/*
 * Provides get, insert, update, delete and search for form source settings by handing work to
 * BusinessLogic.FormSourceSettingDataController and converting between the service object
 * FormSourceSettingSO and the DAL entity. Read paths take entities from the controller and run
 * each through TranslateFormSourceSettingBusinessEntityToServiceObject. Write paths fill a fresh
 * entity with TranslateFormSourceSettingServiceObjectToBusinessEntity before calling the
 * controller. The class has no fields and each method creates its own controller, so calls share
 * no state and need no particular order. Every public method logs any exception with one fixed
 * message and then rethrows it.
 */
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    using BusinessLogic = BraveNor.LIMS.DAL.BusinessLogic;
    using BusinessEntities = BraveNor.LIMS.DAL.BusinessEntities;
    /// <summary>
    /// Because it holds no instance state, one instance can be reused for any number of calls, or a
    /// new one created per call, with the same results.
    /// </summary>
    public class FormSourceSettingService
    {
                /// <summary>
        /// GetFormSourceSettingByFormSourceSettingID
        /// </summary>
        /// <param name="id">object Primary Key</param> 
        public FormSourceSettingSO GetFormSourceSettingByFormSourceSettingID (int id) 
        {
            // The service object is created before the lookup. If GetOne yields null, the
            // translator copies nothing and the caller gets this default-constructed object
            // instead of null, so a null check cannot detect a missing row.
            var _objSO = new FormSourceSettingSO ();
            try 
            {
                var _objBE = new BusinessLogic.FormSourceSettingDataController().GetOne(id);
                
                TranslateFormSourceSettingBusinessEntityToServiceObject(_objBE, ref  _objSO);
            } 

            catch(System.Exception ex) 
            {
                // The message is the same in every method of the class. A bare throw then rethrows
                // the original exception with its stack trace, so callers still see the DAL's own
                // failure type.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// GetManyFormSourceSetting
        /// </summary>
        /// <param name="id">List of object Primary Key</param>
        /// <returns>List of FormSourceSetting</returns>
        public System.Collections.Generic.List<FormSourceSettingSO> GetManyFormSourceSetting (System.Collections.Generic.List<int> id) 
        {
            // The list is declared outside the try so it can be returned after it. It gets one
            // entry per entity the controller returns, in that order, and the code does not
            // compare the result against the requested ids.
            System.Collections.Generic.List<FormSourceSettingSO> _objSOList = new System.Collections.Generic.List<FormSourceSettingSO>();
            try 
            {
                foreach (var _objBE in new BusinessLogic.FormSourceSettingDataController().GetMany(id)) 
                {
                    var _objSO = new FormSourceSettingSO ();
                    TranslateFormSourceSettingBusinessEntityToServiceObject(_objBE, ref  _objSO);
                    _objSOList.Add(_objSO);
                }
            } 

            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }

        /// <summary>
        /// GetAllFormSourceSetting
        /// </summary>
        /// <returns>List of FormSourceSetting</returns>
        public System.Collections.Generic.List<FormSourceSettingSO> GetAllFormSourceSetting()
        {
            // This follows the same pattern as GetMany but with no filter. Each entity from GetAll
            // becomes a new service object, and an empty result gives an empty list rather than
            // null.
            System.Collections.Generic.List<FormSourceSettingSO> _objSOList = new System.Collections.Generic.List<FormSourceSettingSO> ();
            try 
            {
                foreach (var _objBE in new BusinessLogic.FormSourceSettingDataController().GetAll())
                {
                    var _objSO = new FormSourceSettingSO();
                    TranslateFormSourceSettingBusinessEntityToServiceObject(_objBE, ref  _objSO);
                    _objSOList.Add(_objSO);
                }
            }
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSOList;
        }


        /// <summary>
        /// InsertFormSourceSetting
        /// </summary>
        /// <param name="FormSourceSetting">object of FormSourceSetting Data Service object</param>
        /// <returns>FormSourceSetting</returns>
        public FormSourceSettingSO InsertFormSourceSetting(FormSourceSettingSO FormSourceSetting)
        {
            
            try 
            {
                // The caller's object is copied property by property into a new entity, so the
                // controller works on that entity and never receives the FormSourceSetting
                // instance itself.
                var _objBE = new BusinessEntities.FormSourceSetting();
                TranslateFormSourceSettingServiceObjectToBusinessEntity(FormSourceSetting, ref _objBE);
                var newFormSourceSetting = new BusinessLogic.FormSourceSettingDataController().InsertOne(_objBE); 
                // Only the creator, the creation time and the key are read back from the entity
                // that InsertOne returns, and they are written onto the caller's object.
                // LastUpdatedOn, LastUpdatedBy and the other fields keep the values the caller
                // sent. These reads require InsertOne to return a non-null entity.
                FormSourceSetting.CreatedBy = newFormSourceSetting.CreatedBy;
                FormSourceSetting.CreatedOn = newFormSourceSetting.CreatedOn;
                FormSourceSetting.FormSourceSettingID = newFormSourceSetting.FormSourceSettingID;
            } 
            
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The method returns the same instance it was given, now carrying the new key, so a
            // caller holding the argument sees the change without using the return value.
            return FormSourceSetting;
        }

        /// <summary>
        /// InsertManyFormSourceSetting
        /// </summary>
        /// <param name="FormSourceSetting">List of FormSourceSetting Data Service object</param>
        /// <returns>List of FormSourceSetting</returns>
        public System.Collections.Generic.List<FormSourceSettingSO> InsertManyFormSourceSetting(System.Collections.Generic.List<FormSourceSettingSO> FormSourceSetting)
        {
            // Unlike InsertFormSourceSetting, this method builds new service objects from the
            // entities that InsertMany returns. Every field in the result therefore reflects the
            // returned entity, and the caller's input objects are not modified.
            System.Collections.Generic.List<FormSourceSettingSO> listSO = new System.Collections.Generic.List<FormSourceSettingSO>();
            try 
            {
                // All inputs are translated first and then sent in a single InsertMany call,
                // rather than one insert per item.
                var _objBEList = new System.Collections.Generic.List<BusinessEntities.FormSourceSetting>();
                foreach (var FormSourceSettingSO in FormSourceSetting)
                {
                    var _objBE = new BusinessEntities.FormSourceSetting();
                    TranslateFormSourceSettingServiceObjectToBusinessEntity(FormSourceSettingSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                var insertedBEList = new BusinessLogic.FormSourceSettingDataController().InsertMany(_objBEList);
                foreach(var inserted in insertedBEList)
                {
                    var _objSO = new FormSourceSettingSO();
                    TranslateFormSourceSettingBusinessEntityToServiceObject(inserted, ref _objSO);
                    listSO.Add(_objSO);
                }
            } 
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }

        /// <summary>
        /// UpdateFormSourceSetting
        /// </summary>
        /// <param name="FormSourceSetting">object of FormSourceSetting Data Service object</param>
        public void UpdateFormSourceSetting(FormSourceSettingSO FormSourceSetting)
        {
            try 
            {
                // Every mapped property, including FormSourceSettingID and the audit fields, is
                // copied into the entity passed to UpdateOne. Nothing is read back, so the
                // caller's object is not refreshed after the update.
                var _objBE = new BusinessEntities.FormSourceSetting();
                TranslateFormSourceSettingServiceObjectToBusinessEntity(FormSourceSetting, ref _objBE);
                new BusinessLogic.FormSourceSettingDataController().UpdateOne(_objBE);
            } 
            
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// UpdateManyFormSourceSetting
        /// </summary>
        /// <param name="FormSourceSetting">List of FormSourceSetting</param>
        public void UpdateManyFormSourceSetting(System.Collections.Generic.List<FormSourceSettingSO> FormSourceSetting)
        {
            try 
            {
                // The whole entity list is built before the single UpdateMany call. An empty input
                // list still leads to a call with an empty entity list.
                var _objBEList = new System.Collections.Generic.List<BusinessEntities.FormSourceSetting>();
                foreach (var FormSourceSettingSO in FormSourceSetting)
                {
                    var _objBE = new BusinessEntities.FormSourceSetting();
                    TranslateFormSourceSettingServiceObjectToBusinessEntity(FormSourceSettingSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                new BusinessLogic.FormSourceSettingDataController().UpdateMany(_objBEList);
            } 
            
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteFormSourceSetting
        /// </summary>
        /// <param name="FormSourceSetting">object of FormSourceSetting Data Service object</param>
        public void DeleteFormSourceSetting(FormSourceSettingSO FormSourceSetting)
        {
            try 
            {
                // The full object is translated, so the entity handed to DeleteOne carries every
                // property the caller supplied, not only the key.
                var _objBE = new BusinessEntities.FormSourceSetting();
                TranslateFormSourceSettingServiceObjectToBusinessEntity(FormSourceSetting, ref _objBE);
                new BusinessLogic.FormSourceSettingDataController().DeleteOne(_objBE);
            } 
            
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteManyFormSourceSetting
        /// </summary>
        /// <param name="FormSourceSetting">List of FormSourceSetting</param>
        public void DeleteManyFormSourceSetting(System.Collections.Generic.List<FormSourceSettingSO> FormSourceSetting)
        {
            try 
            {
                // This uses the same one-call batching as UpdateManyFormSourceSetting, but the
                // list goes to DeleteMany.
                var _objBEList = new System.Collections.Generic.List<BusinessEntities.FormSourceSetting>();
                foreach (var FormSourceSettingSO in FormSourceSetting)
                {
                    var _objBE = new BusinessEntities.FormSourceSetting();
                    TranslateFormSourceSettingServiceObjectToBusinessEntity(FormSourceSettingSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                new BusinessLogic.FormSourceSettingDataController().DeleteMany(_objBEList);
            } 
            
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// FormSourceSettingSearch
        /// </summary>
        /// <param name="parameter">WCF Reference</param>
        /// <returns>List of FormSourceSetting</returns>
        public System.Collections.Generic.List<FormSourceSettingSO> FormSourceSettingSearch(WCFSearchParameter parameter)
        {
            try 
            {
                // The list is created and returned inside the try. The catch always rethrows, so
                // no return is needed after it. The search parameter goes to the controller's
                // Search unchanged.
                System.Collections.Generic.List<FormSourceSettingSO> _objSOList = new System.Collections.Generic.List<FormSourceSettingSO> ();
                foreach (var _objBE in new BusinessLogic.FormSourceSettingDataController().Search(parameter))
                {
                    var _objSO = new FormSourceSettingSO();
                    TranslateFormSourceSettingBusinessEntityToServiceObject(_objBE, ref  _objSO);
                    _objSOList.Add(_objSO);
                }
                return _objSOList;
            }
            catch(System.Exception ex) 
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary FormSourceSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        ///  TranslateFormSourceSettingBusinessEntityToServiceObject
        /// </summary>
        /// <param name="_objBE">Business Entity Of FormSourceSetting</param>
        /// <param name="_objSO">Service Object Of FormSourceSetting</param>
        private void TranslateFormSourceSettingBusinessEntityToServiceObject(BusinessEntities.FormSourceSetting _objBE, ref FormSourceSettingSO _objSO)
        { 
            // If either argument is null, the method returns without copying anything and without
            // raising an error. This is how a null from GetOne turns into a default service
            // object.
            if (_objBE != null && _objSO != null) 
            { 
                // These are the same nine properties the reverse translator writes, so a round
                // trip through both keeps all of them. A property added to only one translator
                // would be dropped in that direction.
                _objSO.RCount=_objBE.RCount; 
                _objSO.FormSourceSettingID=_objBE.FormSourceSettingID; 
                _objSO.FormSettingTypeID=_objBE.FormSettingTypeID; 
                _objSO.Setting=_objBE.Setting; 
                _objSO.Flags=_objBE.Flags; 
                _objSO.CreatedOn=_objBE.CreatedOn; 
                _objSO.CreatedBy=_objBE.CreatedBy; 
                _objSO.LastUpdatedOn=_objBE.LastUpdatedOn; 
                _objSO.LastUpdatedBy=_objBE.LastUpdatedBy; 
            } 
        } 

        /// <summary>
        ///  TranslateFormSourceSettingServiceObjectToBusinessEntity
        /// </summary>
        /// <param name="_objSO">Service Object Of FormSourceSetting</param>
        /// <param name="_objBE">Business Entity Of FormSourceSetting</param>
        private void TranslateFormSourceSettingServiceObjectToBusinessEntity(FormSourceSettingSO _objSO, ref BusinessEntities.FormSourceSetting _objBE)
        { 
            // This has the same null guard as the reverse translator, so a null service object
            // leaves the new entity with its default property values.
            if (_objBE != null && _objSO != null) 
            { 
                _objBE.RCount=_objSO.RCount; 
                _objBE.FormSourceSettingID=_objSO.FormSourceSettingID; 
                _objBE.FormSettingTypeID=_objSO.FormSettingTypeID; 
                _objBE.Setting=_objSO.Setting; 
                _objBE.Flags=_objSO.Flags; 
                _objBE.CreatedOn=_objSO.CreatedOn; 
                _objBE.CreatedBy=_objSO.CreatedBy; 
                _objBE.LastUpdatedOn=_objSO.LastUpdatedOn; 
                _objBE.LastUpdatedBy=_objSO.LastUpdatedBy; 
            } 
        }
    }
}
