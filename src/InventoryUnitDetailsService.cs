/*
 * Exposes per-unit inventory detail records, such as opening and disposal data, as WCF service
 * operations. Each operation creates its own InventoryUnitDetailsDataController and makes a single
 * call to it. Requests pass through TranslateInventoryUnitDetailsServiceObjectToBusinessEntity
 * before reaching the controller, and results come back through the reverse translator into new
 * InventoryUnitDetailsSO objects. No state is shared between calls. Failures are logged with
 * BVLogger and rethrown unchanged, so a caller either gets a complete result or the original
 * exception.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.ServiceModel;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Only public methods marked OperationContract form the service contract; the translators in
    /// the private region are internal helpers.
    /// </summary>
    [ServiceContract]
    public class InventoryUnitDetailsService
    {
        [OperationContract]
        public InventoryUnitDetailsSO GetInventoryUnitDetailsByInventoryUnitDetailsID(int id)
        {
            // Creating the result up front means a null from GetOne yields an
            // InventoryUnitDetailsSO with default values instead of a null response, because the
            // translator skips null sources.
            InventoryUnitDetailsSO _objSO = new InventoryUnitDetailsSO();
            try
            {
                InventoryUnitDetails _objBE = new InventoryUnitDetailsDataController().GetOne(id);
                TranslateInventoryUnitDetailsBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryUnitDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw keeps the data layer's stack trace, and the default-valued _objSO
                // is never returned on failure.
                throw;
            }
            return _objSO;
        }

        [OperationContract]
        public List<InventoryUnitDetailsSO> GetManyInventoryUnitDetails(List<int> id)
        {
            List<InventoryUnitDetailsSO> _objSO = new List<InventoryUnitDetailsSO>();
            try
            {
                // Returned entities are translated in the controller's order; ids the controller
                // did not return are simply absent, since this loop only walks what GetMany gives
                // back.
                List<InventoryUnitDetails> _objBE = new InventoryUnitDetailsDataController().GetMany(id);
                foreach (InventoryUnitDetails _objItem in _objBE)
                {
                    // Each entity needs its own service object because the translator writes into
                    // the instance passed to it rather than creating one.
                    InventoryUnitDetailsSO _obj = new InventoryUnitDetailsSO();
                    TranslateInventoryUnitDetailsBusinessEntityToServiceObject(_objItem, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryUnitDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;

        }

        [OperationContract]
        public List<InventoryUnitDetailsSO> GetAllInventoryUnitDetails()
        {
            List<InventoryUnitDetailsSO> _objSO = new List<InventoryUnitDetailsSO>();
            try
            {
                // This layer applies no limit, so the response contains every record GetAll
                // returns.
                List<InventoryUnitDetails> _objBE = new InventoryUnitDetailsDataController().GetAll();
                foreach (InventoryUnitDetails _objItem in _objBE)
                {
                    InventoryUnitDetailsSO _obj = new InventoryUnitDetailsSO();
                    TranslateInventoryUnitDetailsBusinessEntityToServiceObject(_objItem, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryUnitDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        [OperationContract]
        public InventoryUnitDetailsSO InsertInventoryUnitDetails(InventoryUnitDetailsSO InventoryUnitDetails)
        {
            try
            {
                InventoryUnitDetails _objBE = new InventoryUnitDetails();
                // C# reads InventoryUnitDetails as the type after new and in declarations, but as
                // the parameter in expressions such as the assignments below.
                TranslateInventoryUnitDetailsServiceObjectToBusinessEntity(InventoryUnitDetails, ref _objBE);
                InventoryUnitDetails _obj = new InventoryUnitDetailsDataController().InsertOne(_objBE);
                // Only the creator, creation time and new id are taken from the inserted entity;
                // other fields in the response are still the values the caller sent.
                InventoryUnitDetails.CreatedBy = _obj.CreatedBy;
                InventoryUnitDetails.CreatedOn = _obj.CreatedOn;
                InventoryUnitDetails.InventoryUnitDetailsID = _obj.InventoryUnitDetailsID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryUnitDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The caller's own object is returned, so a client sending InventoryUnitDetailsID 0
            // gets back the id that InsertOne's result carries.
            return InventoryUnitDetails;
        }

        [OperationContract]
        public List<InventoryUnitDetailsSO> InsertManyInventoryUnitDetails(List<InventoryUnitDetailsSO> InventoryUnitDetails)
        {
            List<InventoryUnitDetailsSO> _objSO = new List<InventoryUnitDetailsSO>();
            try
            {
                List<InventoryUnitDetails> _objBE = new List<InventoryUnitDetails>();

                // Iterating a null list throws inside try, so it is logged and rethrown; an empty
                // list still results in one InsertMany call with no items.
                foreach (InventoryUnitDetailsSO _obj in InventoryUnitDetails)
                {
                    InventoryUnitDetails _objInventoryUnitDetails = new InventoryUnitDetails();
                    TranslateInventoryUnitDetailsServiceObjectToBusinessEntity(_obj, ref _objInventoryUnitDetails);
                    _objBE.Add(_objInventoryUnitDetails);
                }
                // The response is rebuilt from the entities InsertMany returns, so values the data
                // layer assigned appear in it and the input objects stay unchanged.
                List<InventoryUnitDetails> _ret = new InventoryUnitDetailsDataController().InsertMany(_objBE);
                foreach (InventoryUnitDetails _objItem in _ret)
                {
                    InventoryUnitDetailsSO _obj = new InventoryUnitDetailsSO();
                    TranslateInventoryUnitDetailsBusinessEntityToServiceObject(_objItem, ref _obj);
                    _objSO.Add(_obj);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryUnitDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;

        }

        [OperationContract]
        public void UpdateInventoryUnitDetails(InventoryUnitDetailsSO InventoryUnitDetails)
        {
            try
            {
                InventoryUnitDetails _objBE = new InventoryUnitDetails();
                // All mapped fields, including CreatedOn, CreatedBy and InventoryID, go to
                // UpdateOne exactly as the client supplied them; a field the client left unset is
                // sent as its default.
                TranslateInventoryUnitDetailsServiceObjectToBusinessEntity(InventoryUnitDetails, ref _objBE);
                new InventoryUnitDetailsDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryUnitDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        [OperationContract]
        public void UpdateManyInventoryUnitDetails(List<InventoryUnitDetailsSO> InventoryUnitDetails)
        {
            try
            {
                List<InventoryUnitDetails> _objBE = new List<InventoryUnitDetails>();

                foreach (InventoryUnitDetailsSO _obj in InventoryUnitDetails)
                {
                    InventoryUnitDetails _objInventoryUnitDetails = new InventoryUnitDetails();
                    // A null item is not filtered out: the translator copies nothing from it, yet
                    // the blank entity is still added to the batch.
                    TranslateInventoryUnitDetailsServiceObjectToBusinessEntity(_obj, ref _objInventoryUnitDetails);
                    _objBE.Add(_objInventoryUnitDetails);
                }
                // Translation of every item finishes before the single UpdateMany call, so a
                // failure while building the batch stops the call before any item reaches the data
                // layer.
                new InventoryUnitDetailsDataController().UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryUnitDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        [OperationContract]
        public void DeleteInventoryUnitDetails(InventoryUnitDetailsSO InventoryUnitDetails)
        {
            try
            {
                InventoryUnitDetails _objBE = new InventoryUnitDetails();
                TranslateInventoryUnitDetailsServiceObjectToBusinessEntity(InventoryUnitDetails, ref _objBE);
                // The full translated entity is passed to DeleteOne, not only its id; which fields
                // the deletion relies on is decided by the controller.
                new InventoryUnitDetailsDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryUnitDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        [OperationContract]
        public void DeleteManyInventoryUnitDetails(List<InventoryUnitDetailsSO> InventoryUnitDetails)
        {
            try
            {
                List<InventoryUnitDetails> _objBE = new List<InventoryUnitDetails>();

                foreach (InventoryUnitDetailsSO _obj in InventoryUnitDetails)
                {
                    InventoryUnitDetails _objInventoryUnitDetails = new InventoryUnitDetails();
                    // A null entry becomes a default-valued entity in the delete batch, because
                    // the translator returns without copying when its source is null.
                    TranslateInventoryUnitDetailsServiceObjectToBusinessEntity(_obj, ref _objInventoryUnitDetails);
                    _objBE.Add(_objInventoryUnitDetails);
                }                
                new InventoryUnitDetailsDataController().DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryUnitDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        [OperationContract]
        public List<InventoryUnitDetailsSO> InventoryUnitDetailsSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<InventoryUnitDetailsSO> _ret = new List<InventoryUnitDetailsSO>();
                // The WCFSearchParameter is forwarded unchanged, and filtering happens in the
                // controller; the results are only converted here.
                List<InventoryUnitDetails> _objBE = new InventoryUnitDetailsDataController().Search(parameter);      
              
                foreach (InventoryUnitDetails _objItem in _objBE)
                {
                    InventoryUnitDetailsSO _obj = new InventoryUnitDetailsSO();
                    TranslateInventoryUnitDetailsBusinessEntityToServiceObject(_objItem, ref _obj);
                    _ret.Add(_obj);
                }
                // Returning from inside try means the list reaches the caller only if the search
                // and every conversion succeed.
                return _ret;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary InventoryUnitDetailsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        [OperationContract]
        public List<InventoryUnitDetailsSO> ProcessManyInventoryUnitDetailsXML(List<InventoryUnitDetailsSO> items)
        {
            List<InventoryUnitDetailsSO> _objSO = new List<InventoryUnitDetailsSO>();
            try
            {
                List<InventoryUnitDetails> _objBE = new List<InventoryUnitDetails>();
                foreach (InventoryUnitDetailsSO _obj in items)
                {
                    InventoryUnitDetails _objInventoryUnitDetails = new InventoryUnitDetails();
                    TranslateInventoryUnitDetailsServiceObjectToBusinessEntity(_obj, ref _objInventoryUnitDetails);
                    _objBE.Add(_objInventoryUnitDetails);
                }

                // The whole translated batch goes to the controller in one call, and the response
                // is built from the controller's returned list, with one entry per returned entity
                // in the same order.
                List<InventoryUnitDetails> _ret = new InventoryUnitDetailsDataController().ProcessManyInventoryUnitDetailsXML(_objBE);
                foreach (InventoryUnitDetails _objItem in _ret)
                {
                    InventoryUnitDetailsSO _obj = new InventoryUnitDetailsSO();
                    TranslateInventoryUnitDetailsBusinessEntityToServiceObject(_objItem, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        #region Private Methods
        /// <summary>
        /// Translates InventoryUnitDetails Business Entity to Service Object
        /// </summary>
        private void TranslateInventoryUnitDetailsBusinessEntityToServiceObject(InventoryUnitDetails _objBE, ref InventoryUnitDetailsSO _objSO)
        {
            // A null entity or target is tolerated by copying nothing, which is what lets
            // GetInventoryUnitDetailsByInventoryUnitDetailsID return a default object for a
            // missing record.
            if (_objBE != null && _objSO != null)
            {
                // Properties are copied one to one with no conversion; InventoryID is carried as a
                // plain value, so this layer does not check it against any inventory record.
                _objSO.RCount = _objBE.RCount;
				_objSO.InventoryUnitDetailsID = _objBE.InventoryUnitDetailsID;
				_objSO.InventoryID = _objBE.InventoryID;
				_objSO.CreatedOn = _objBE.CreatedOn;
				_objSO.CreatedBy = _objBE.CreatedBy;
				_objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
				_objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
				// DateDisposed, DateOpened and DisposalMethod are copied exactly as stored, so any
				// empty or default values pass through to the client unchanged.
				_objSO.DateDisposed = _objBE.DateDisposed;
				_objSO.DateOpened = _objBE.DateOpened;
				_objSO.DisposalMethod = _objBE.DisposalMethod;
				_objSO.Active = _objBE.Active;
				_objSO.Flags = _objBE.Flags;
				_objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        /// <summary>
        /// Translates InventoryUnitDetails Service Object to Business Entity
        /// </summary>
        private void TranslateInventoryUnitDetailsServiceObjectToBusinessEntity(InventoryUnitDetailsSO _objSO, ref InventoryUnitDetails _objBE)
        {
            // Only _objSO is read, so the client's object is never changed; _objBE is filled in
            // place rather than replaced, so callers must pass a non-null instance or nothing is
            // copied.
            if (_objBE != null && _objSO != null)
            {
                // Both translators must list the same properties; a property added to only one of
                // them is lost on the round trip between client and data layer.
                _objBE.RCount = _objSO.RCount;
				_objBE.InventoryUnitDetailsID = _objSO.InventoryUnitDetailsID;
				_objBE.InventoryID = _objSO.InventoryID;
				_objBE.CreatedOn = _objSO.CreatedOn;
				_objBE.CreatedBy = _objSO.CreatedBy;
				_objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
				_objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
				_objBE.DateDisposed = _objSO.DateDisposed;
				_objBE.DateOpened = _objSO.DateOpened;
				_objBE.DisposalMethod = _objSO.DisposalMethod;
				_objBE.Active = _objSO.Active;
				_objBE.Flags = _objSO.Flags;
				_objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
