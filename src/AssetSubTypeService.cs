/*
 * Maps AssetSubType records between the data-layer entity and the service object, and forwards
 * each read, insert, update, delete, search and bulk-process call to a new
 * AssetSubTypeDataController created on every call. Incoming service objects are translated to
 * entities first, then the controller runs. Any entities it returns are translated back into new
 * service objects in the order the controller yields them. No fields hold state between calls, so
 * the methods are independent of one another. Every public method logs any exception through
 * BVLogger and rethrows it with bare throw, so the stack trace is kept.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Contains Any Data Transfer operations about AssetSubTypeService
    /// </summary>
    public class AssetSubTypeService
    {
        #region GetBy Methods
        /// <summary>
        /// The default AssetSubTypeSO is created before the try, so if GetOne returns null the
        /// translator copies nothing and the caller receives an empty object rather than null.
        /// </summary>
        public AssetSubTypeSO GetAssetSubTypeByAssetSubTypeID(int id)
        {
            AssetSubTypeSO objSO = new AssetSubTypeSO();
            try
            {
                AssetSubTypeDataController assetSubTypeDataController = new AssetSubTypeDataController();
                AssetSubType objBE = assetSubTypeDataController.GetOne(id);
                TranslateAssetSubTypeBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Output follows the order in which GetMany enumerates its entities, with one new service
        /// object for each. Null entities become default objects because the translator skips them,
        /// and the id list reaches the controller unchanged.
        /// </summary>
        public List<AssetSubTypeSO> GetManyAssetSubType(List<int> id)
        {
            List<AssetSubTypeSO> listSO = new List<AssetSubTypeSO>();
            try
            {
                AssetSubTypeDataController assetSubTypeDataController = new AssetSubTypeDataController();
                foreach (AssetSubType objBE in assetSubTypeDataController.GetMany(id))
                {
                    AssetSubTypeSO objSO = new AssetSubTypeSO();
                    TranslateAssetSubTypeBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }

            return listSO;
        }

        /// <summary>
        /// Builds one fresh service object for each entity from GetAll. An exception midway is
        /// rethrown from the catch, so a partly built list is never returned.
        /// </summary>
        public List<AssetSubTypeSO> GetAllAssetSubType()
        {
            List<AssetSubTypeSO> listSO = new List<AssetSubTypeSO>();
            try
            {
                AssetSubTypeDataController assetSubTypeDataController = new AssetSubTypeDataController();
                foreach (AssetSubType objBE in assetSubTypeDataController.GetAll())
                {
                    AssetSubTypeSO objSO = new AssetSubTypeSO();
                    TranslateAssetSubTypeBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }

            return listSO;
        }
        #endregion

        #region Insert Methods

        /// <summary>
        /// Copies only CreatedBy, CreatedOn and AssetSubTypeID from the inserted entity back into
        /// the caller's object and returns that same instance. Active, ActionRequired and all other
        /// fields keep what the caller sent.
        /// </summary>
        public AssetSubTypeSO InsertAssetSubType(AssetSubTypeSO AssetSubType)
        {
            try
            {
                AssetSubType objBE = new AssetSubType();
                TranslateAssetSubTypeServiceObjectToBusinessEntity(AssetSubType, ref objBE);

                AssetSubTypeDataController assetSubTypeDataController = new AssetSubTypeDataController();
                // objBE now refers to the entity that InsertOne returned. If that is null, the
                // assignment below throws, and the exception is logged and rethrown.
                objBE = assetSubTypeDataController.InsertOne(objBE);

                AssetSubType.CreatedBy = objBE.CreatedBy;
                AssetSubType.CreatedOn = objBE.CreatedOn;
                AssetSubType.AssetSubTypeID= objBE.AssetSubTypeID;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }

            return AssetSubType;
        }

        /// <summary>
        /// Returns new objects translated from InsertMany's result and leaves the input objects
        /// untouched, unlike InsertAssetSubType. Values set by the data layer are visible only in
        /// the returned list, and a null input list throws at the first foreach.
        /// </summary>
        public List<AssetSubTypeSO> InsertManyAssetSubType(List<AssetSubTypeSO> AssetSubType)
        {
            List<AssetSubTypeSO> listSO = new List<AssetSubTypeSO>();
            try
            {
                List<AssetSubType> listBE = new List<AssetSubType>();

                foreach (AssetSubTypeSO serviceObjectASO in AssetSubType)
                {
                    AssetSubType objBE = new AssetSubType();
                    TranslateAssetSubTypeServiceObjectToBusinessEntity(serviceObjectASO, ref objBE);
                    listBE.Add(objBE);
                }

                AssetSubTypeDataController assetSubTypeDataController = new AssetSubTypeDataController();
                foreach (AssetSubType objBE in assetSubTypeDataController.InsertMany(listBE))
                {
                    AssetSubTypeSO objSO = new AssetSubTypeSO();
                    TranslateAssetSubTypeBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }

            return listSO;
        }

        #endregion

        #region Update Methods

        /// <summary>
        /// The full translated entity goes to UpdateOne. Nothing is returned, so values the data
        /// layer may change during the update are not copied back into the caller's object.
        /// </summary>
        public void UpdateAssetSubType(AssetSubTypeSO AssetSubType)
        {
            try
            {
                AssetSubType objBE = new AssetSubType();
                TranslateAssetSubTypeServiceObjectToBusinessEntity(AssetSubType, ref objBE);

                AssetSubTypeDataController assetSubTypeDataController = new AssetSubTypeDataController();
                assetSubTypeDataController.UpdateOne(objBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Translates every element before calling UpdateMany once with the whole list. A null
        /// element is not rejected: it is sent on as an AssetSubType with default field values.
        /// </summary>
        public void UpdateManyAssetSubType(List<AssetSubTypeSO> AssetSubType)
        {
            try
            {
                List<AssetSubType> listBE = new List<AssetSubType>();

                foreach (AssetSubTypeSO serviceObjectASO in AssetSubType)
                {
                    AssetSubType objBE = new AssetSubType();
                    TranslateAssetSubTypeServiceObjectToBusinessEntity(serviceObjectASO, ref objBE);
                    listBE.Add(objBE);
                }

                AssetSubTypeDataController assetSubTypeDataController = new AssetSubTypeDataController();
                assetSubTypeDataController.UpdateMany(listBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }
        #endregion

        #region Delete Methods

        /// <summary>
        /// A null argument is not rejected: the translator skips it, and DeleteOne receives an
        /// AssetSubType whose fields all hold their default values.
        /// </summary>
        public void DeleteAssetSubType(AssetSubTypeSO AssetSubType)
        {
            try
            {
                AssetSubType objBE = new AssetSubType();
                TranslateAssetSubTypeServiceObjectToBusinessEntity(AssetSubType, ref objBE);

                AssetSubTypeDataController assetSubTypeDataController = new AssetSubTypeDataController();
                assetSubTypeDataController.DeleteOne(objBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Follows the same steps as UpdateManyAssetSubType, with DeleteMany receiving the whole
        /// translated list in one call.
        /// </summary>
        public void DeleteManyAssetSubType(List<AssetSubTypeSO> AssetSubType)
        {
            try
            {
                List<AssetSubType> listBE = new List<AssetSubType>();

                foreach (AssetSubTypeSO serviceObjectASO in AssetSubType)
                {
                    AssetSubType objBE = new AssetSubType();
                    TranslateAssetSubTypeServiceObjectToBusinessEntity(serviceObjectASO, ref objBE);
                    listBE.Add(objBE);
                }

                AssetSubTypeDataController assetSubTypeDataController = new AssetSubTypeDataController();
                assetSubTypeDataController.DeleteMany(listBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }
        #endregion

        #region Search Methods

        /// <summary>
        /// The search parameter is passed to the controller unchanged. The list is built and
        /// returned inside the try, so no partial result reaches the caller when an exception
        /// occurs.
        /// </summary>
        public List<AssetSubTypeSO> AssetSubTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<AssetSubTypeSO> listSO = new List<AssetSubTypeSO>();
                AssetSubTypeDataController assetSubTypeDataController = new AssetSubTypeDataController();

                foreach (AssetSubType objBE in assetSubTypeDataController.Search(parameter))
                {
                    AssetSubTypeSO objSO = new AssetSubTypeSO();
                    TranslateAssetSubTypeBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
                return listSO;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetSubTypeService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Follows the bulk insert pattern. Every item is translated to an entity, the whole list
        /// goes to the controller's ProcessManyAssetSubTypeXML in one call, and each returned
        /// entity becomes a new service object. The input objects are not changed, so callers must
        /// read any outcome from the returned list.
        /// </summary>
        public List<AssetSubTypeSO> ProcessManyAssetSubTypeXML(List<AssetSubTypeSO> items)
        {
            List<AssetSubTypeSO> listSO = new List<AssetSubTypeSO>();
            try
            {
                List<AssetSubType> listBE = new List<AssetSubType>();

                foreach (AssetSubTypeSO serviceObjectASO in items)
                {
                    AssetSubType objBE = new AssetSubType();
                    TranslateAssetSubTypeServiceObjectToBusinessEntity(serviceObjectASO, ref objBE);
                    listBE.Add(objBE);
                }

                AssetSubTypeDataController assetSubTypeDataController = new AssetSubTypeDataController();
                foreach (AssetSubType objBE in assetSubTypeDataController.ProcessManyAssetSubTypeXML(listBE))
                {
                    AssetSubTypeSO objSO = new AssetSubTypeSO();
                    TranslateAssetSubTypeBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }

            return listSO;
        }

        #endregion

        #region Translators

        /// <summary>
        /// Copies eleven properties, including Active and ActionRequired, into the service object
        /// supplied, filling it in place. If either argument is null, nothing is copied and the
        /// object keeps its defaults.
        /// </summary>
        private void TranslateAssetSubTypeBusinessEntityToServiceObject(AssetSubType _objBE, ref AssetSubTypeSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.AssetSubTypeID = _objBE.AssetSubTypeID;
                _objSO.AssetSubTypeName = _objBE.AssetSubTypeName;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.AssetTypeID = _objBE.AssetTypeID;
                _objSO.Active = _objBE.Active;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Copies the same eleven properties back to the entity. The two translators must stay in
        /// step: a property mapped in only one direction would be lost when an object goes out
        /// through InsertManyAssetSubType or ProcessManyAssetSubTypeXML and returns.
        /// </summary>
        private void TranslateAssetSubTypeServiceObjectToBusinessEntity(AssetSubTypeSO _objSO, ref AssetSubType _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.AssetSubTypeID = _objSO.AssetSubTypeID;
                _objBE.AssetSubTypeName = _objSO.AssetSubTypeName;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.AssetTypeID = _objSO.AssetTypeID;
                _objBE.Active = _objSO.Active;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion
    }
}
