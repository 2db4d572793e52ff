/*
 * Exposes coal type records to service callers by converting between ServiceObjects.CoalTypeSO and
 * the DAL CoalType entity, and hands every read, insert, update, delete and search to a
 * CoalTypeDataController. Each public method builds its own controller, so no state is shared
 * between calls or instances. Data goes in through TranslateCoalTypeServiceObjectToBusinessEntity
 * before writes and comes out through TranslateCoalTypeBusinessEntityToServiceObject after reads.
 * Every exception is logged with the same fixed message and then rethrown.
 */
using System;
using System.Collections.Generic;
using Utilities = BraveNor.Utilities;
using DAL = BraveNor.LIMS.DAL;
using ServiceObjects = BraveNor.LIMS.ServiceObjects;
using System.ServiceModel;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields, so its methods are independent and can be called in any order on one
    /// instance.
    /// </summary>
    public class CoalTypeService
    {

        /// <summary>
        /// Fetches one entity by id and copies its ten fields onto a fresh CoalTypeSO. If GetOne
        /// yields null, reading CoalTypeID in the translation throws, and that exception is logged
        /// and rethrown like any other.
        /// </summary>
        public ServiceObjects.CoalTypeSO GetCoalTypeByID(int id)
        {
            ServiceObjects.CoalTypeSO _objSO = new ServiceObjects.CoalTypeSO();
            try
            {
                DAL.BusinessLogic.CoalTypeDataController _controller = new DAL.BusinessLogic.CoalTypeDataController();
                DAL.BusinessEntities.CoalType _objBE = _controller.GetOne(id);

                // The SO is created before the try, so this same instance is filled here and
                // returned after the block.
                TranslateCoalTypeBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original stack trace, which throw ex would reset before
                // the client logs it.
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CoalTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //Error occurred in wcfservicelib which was un caught. rethrow the same so that client side can log this exception
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Translates each entity the controller returns for the id list, in the controller's
        /// order. The output count follows what GetMany returns, not the length of id.
        /// </summary>
        public List<ServiceObjects.CoalTypeSO> GetManyCoalType(List<int> id)
        {
            List<ServiceObjects.CoalTypeSO> _objSO = new List<ServiceObjects.CoalTypeSO>();
            try
            {
                DAL.BusinessLogic.CoalTypeDataController _controller = new DAL.BusinessLogic.CoalTypeDataController();
                List<DAL.BusinessEntities.CoalType> _objBE = _controller.GetMany(id);
                foreach (var item in _objBE)
                {
                    ServiceObjects.CoalTypeSO obj = new ServiceObjects.CoalTypeSO();
                    TranslateCoalTypeBusinessEntityToServiceObject(item, ref obj);
                    _objSO.Add(obj);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CoalTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //Error occurred in wcfservicelib which was un caught. rethrow the same so that client side can log this exception
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Uses the same translation loop as GetManyCoalType, over every entity GetAll returns. No
        /// Active filter is applied here, so only the controller decides which rows reach the
        /// caller.
        /// </summary>
        public List<ServiceObjects.CoalTypeSO> GetAllCoalType()
        {
            List<ServiceObjects.CoalTypeSO> _objSO = new List<ServiceObjects.CoalTypeSO>();
            try
            {
                DAL.BusinessLogic.CoalTypeDataController _controller = new DAL.BusinessLogic.CoalTypeDataController();
                List<DAL.BusinessEntities.CoalType> _objBE = _controller.GetAll();
                foreach (var item in _objBE)
                {
                    ServiceObjects.CoalTypeSO obj = new ServiceObjects.CoalTypeSO();
                    TranslateCoalTypeBusinessEntityToServiceObject(item, ref obj);
                    _objSO.Add(obj);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CoalTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //Error occurred in wcfservicelib which was un caught. rethrow the same so that client side can log this exception
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Inserts one record and writes CoalTypeID, CreatedBy and CreatedOn from the returned
        /// entity back onto the caller's own object, which is then returned. Other fields, such as
        /// LastUpdatedOn, are not refreshed from the returned entity.
        /// </summary>
        public ServiceObjects.CoalTypeSO InsertCoalType(ServiceObjects.CoalTypeSO CoalType)
        {
            try
            {
                DAL.BusinessEntities.CoalType _objBE = new DAL.BusinessEntities.CoalType();
                TranslateCoalTypeServiceObjectToBusinessEntity(CoalType, ref _objBE);
                DAL.BusinessLogic.CoalTypeDataController _controller = new DAL.BusinessLogic.CoalTypeDataController();
                DAL.BusinessEntities.CoalType _returnedObjBE = _controller.InsertOne(_objBE);
                // The caller's instance is changed in place, so the argument and the return value
                // are the same reference.
                CoalType.CreatedBy = _returnedObjBE.CreatedBy;
                CoalType.CreatedOn = _returnedObjBE.CreatedOn;
                CoalType.CoalTypeID = _returnedObjBE.CoalTypeID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CoalTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //Error occurred in wcfservicelib which was un caught. rethrow the same so that client side can log this exception
                throw;
            }
            return CoalType;
        }

        /// <summary>
        /// Translates every input first, then sends them all in one InsertMany call. Unlike
        /// InsertCoalType, the result is a new list of fresh SOs built from the returned entities,
        /// so the caller's objects are left untouched. A null input list throws at the first
        /// foreach, before any controller is created.
        /// </summary>
        public List<ServiceObjects.CoalTypeSO> InsertManyCoalType(List<ServiceObjects.CoalTypeSO> CoalType)
        {
            List<ServiceObjects.CoalTypeSO> ObjReturnSO = new List<ServiceObjects.CoalTypeSO>();
            try
            {
                List<DAL.BusinessEntities.CoalType> _objBE = new List<DAL.BusinessEntities.CoalType>();
                foreach (var item in CoalType)
                {
                    DAL.BusinessEntities.CoalType obj = new DAL.BusinessEntities.CoalType();
                    TranslateCoalTypeServiceObjectToBusinessEntity(item, ref obj);
                    _objBE.Add(obj);
                }
                DAL.BusinessLogic.CoalTypeDataController _controller = new DAL.BusinessLogic.CoalTypeDataController();
                List<DAL.BusinessEntities.CoalType> _returnedObjBE = _controller.InsertMany(_objBE);
                // Order and count come from the entities InsertMany returns. For example, two
                // inputs yield two outputs only if two entities come back.
                foreach (var item in _returnedObjBE)
                {
                    ServiceObjects.CoalTypeSO obj = new ServiceObjects.CoalTypeSO();
                    TranslateCoalTypeBusinessEntityToServiceObject(item, ref obj);
                    ObjReturnSO.Add(obj);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CoalTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //Error occurred in wcfservicelib which was un caught. rethrow the same so that client side can log this exception
                throw;
            }
            return ObjReturnSO;
        }

        /// <summary>
        /// Every field is copied, including CreatedOn, CreatedBy and the LastUpdated pair, so
        /// UpdateOne receives whatever audit values the caller sent.
        /// </summary>
        public void UpdateCoalType(ServiceObjects.CoalTypeSO CoalType)
        {
            try
            {
                DAL.BusinessEntities.CoalType _objBE = new DAL.BusinessEntities.CoalType();
                TranslateCoalTypeServiceObjectToBusinessEntity(CoalType, ref _objBE);
                DAL.BusinessLogic.CoalTypeDataController _controller = new DAL.BusinessLogic.CoalTypeDataController();
                _controller.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CoalTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //Error occurred in wcfservicelib which was un caught. rethrow the same so that client side can log this exception
                throw;
            }
        }

        /// <summary>
        /// The whole entity list is built before the controller exists, so a failure while
        /// translating one item means UpdateMany is never called for any item.
        /// </summary>
        public void UpdateManyCoalType(List<ServiceObjects.CoalTypeSO> CoalType)
        {
            try
            {
                List<DAL.BusinessEntities.CoalType> _objBE = new List<DAL.BusinessEntities.CoalType>();
                foreach (var item in CoalType)
                {
                    DAL.BusinessEntities.CoalType obj = new DAL.BusinessEntities.CoalType();
                    TranslateCoalTypeServiceObjectToBusinessEntity(item, ref obj);
                    _objBE.Add(obj);
                }
                DAL.BusinessLogic.CoalTypeDataController _controller = new DAL.BusinessLogic.CoalTypeDataController();
                _controller.UpdateMany(_objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CoalTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //Error occurred in wcfservicelib which was un caught. rethrow the same so that client side can log this exception
                throw;
            }
        }


        /// <summary>
        /// Passes the full translated entity, not just CoalTypeID, so the controller sees every
        /// field the caller set.
        /// </summary>
        public void DeleteCoalType(ServiceObjects.CoalTypeSO CoalType)
        {
            try
            {
                DAL.BusinessEntities.CoalType _objBE = new DAL.BusinessEntities.CoalType();
                TranslateCoalTypeServiceObjectToBusinessEntity(CoalType, ref _objBE);
                DAL.BusinessLogic.CoalTypeDataController _controller = new DAL.BusinessLogic.CoalTypeDataController();
                _controller.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CoalTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //Error occurred in wcfservicelib which was un caught. rethrow the same so that client side can log this exception
                throw;
            }
        }

        /// <summary>
        /// Batch form of DeleteCoalType: translates every item, then makes a single DeleteMany
        /// call.
        /// </summary>
        public void DeleteManyCoalType(List<ServiceObjects.CoalTypeSO> CoalType)
        {
            try
            {
                List<DAL.BusinessEntities.CoalType> _objBE = new List<DAL.BusinessEntities.CoalType>();
                foreach (var item in CoalType)
                {
                    DAL.BusinessEntities.CoalType obj = new DAL.BusinessEntities.CoalType();
                    TranslateCoalTypeServiceObjectToBusinessEntity(item, ref obj);
                    _objBE.Add(obj);
                }
                DAL.BusinessLogic.CoalTypeDataController _controller = new DAL.BusinessLogic.CoalTypeDataController();
                _controller.DeleteMany(_objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CoalTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //Error occurred in wcfservicelib which was un caught. rethrow the same so that client side can log this exception
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller unchanged and translates each match. Here
        /// the list is created and returned inside the try.
        /// </summary>
        public List<ServiceObjects.CoalTypeSO> CoalTypeSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            try
            {
                List<ServiceObjects.CoalTypeSO> ObjSO = new List<ServiceObjects.CoalTypeSO>();
                DAL.BusinessLogic.CoalTypeDataController _controller = new DAL.BusinessLogic.CoalTypeDataController();
                List<DAL.BusinessEntities.CoalType> _List = _controller.Search(parameter);
                foreach (var item in _List)
                {
                    ServiceObjects.CoalTypeSO _objSO = new ServiceObjects.CoalTypeSO();
                    TranslateCoalTypeBusinessEntityToServiceObject(item, ref _objSO);
                    ObjSO.Add(_objSO);
                }
                return ObjSO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary CoalTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                //Error occurred in Search which was un caught. rethrow the same so that client side can log this exception
                throw;
            }
        }

        /// <summary>
        /// Overwrites all ten properties of the SO passed in. Only properties are set and the
        /// reference itself is never reassigned, so the caller must supply a non-null instance.
        /// </summary>
        private void TranslateCoalTypeBusinessEntityToServiceObject(DAL.BusinessEntities.CoalType _objBE, ref ServiceObjects.CoalTypeSO _objSO)
        {
            _objSO.CoalTypeID = _objBE.CoalTypeID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.CoalTypeName = _objBE.CoalTypeName;
            _objSO.CoalTypeDescription = _objBE.CoalTypeDescription;
            _objSO.Active = _objBE.Active;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
        }
        /// <summary>
        /// Mirrors the method above field for field. A property added to only one of the two
        /// mappings is dropped in the other direction.
        /// </summary>
        private void TranslateCoalTypeServiceObjectToBusinessEntity(ServiceObjects.CoalTypeSO _objSO, ref DAL.BusinessEntities.CoalType _objBE)
        {
            _objBE.CoalTypeID = _objSO.CoalTypeID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.CoalTypeName = _objSO.CoalTypeName;
            _objBE.CoalTypeDescription = _objSO.CoalTypeDescription;
            _objBE.Active = _objSO.Active;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
        }
    }
}
