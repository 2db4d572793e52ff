/*
 * Exposes asset type records to callers by converting between the service-object form
 * (AssetTypeSO) and the data-layer business entity (AssetType), and hands each read, insert,
 * update, delete and search to an AssetTypeDataController. Each public method follows the same
 * path: it translates inputs from SO to entity with
 * TranslateAssetTypeServiceObjectToBusinessEntity, calls a controller it creates itself, and
 * translates results back with TranslateAssetTypeBusinessEntityToServiceObject. Nothing is held
 * between calls, so the methods can be called in any order. Any exception is logged through
 * BVLogger with a fixed message and then rethrown with a bare throw, so callers still receive the
 * original exception and stack trace.
 */
using System;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class AssetTypeService
    {
        /// <summary>
        ///Returns asset type based on asset type iD passed
        /// </summary>
        /// <param name="Id">id</param>
        public BraveNor.LIMS.ServiceObjects.AssetTypeSO GetAssetTypeByAssetTypeID(int id)
        {
            // The result is created before the lookup. If GetOne returns null, the translator's
            // null guard skips all copying, and the caller gets an empty AssetTypeSO with default
            // field values rather than null.
            BraveNor.LIMS.ServiceObjects.AssetTypeSO assetTypeSO = new BraveNor.LIMS.ServiceObjects.AssetTypeSO();

            try
            {
                // A new controller is created on every call, so no connection or cache is shared
                // between calls through this class.
                BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController();
                BraveNor.LIMS.DAL.BusinessEntities.AssetType assetType = ctrl.GetOne(id);
                // The ref argument is never reassigned by the translator, which only sets fields
                // on it, so the object created above is the one that gets returned.
                TranslateAssetTypeBusinessEntityToServiceObject(assetType, ref assetTypeSO);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetTypeService Class -> BraveNor.LIMS.ServicesLibrary" , ex);
                // A bare throw keeps the original stack trace, whereas throw ex would reset it to
                // this line. Logging happens here, before the exception reaches the caller.
                throw;
            }
            //any extra logic before returning object should be done here. i.e. alota, track , chain of custody

            return assetTypeSO;
        }
         /// <summary>
        ///Returns All Asset type based on Id passed
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.AssetTypeSO> GetManyAssetType(List<int> id)
        {
            // Returns an empty list when the controller yields nothing. Entries appear in the
            // order the controller enumerates them, which need not match the order of the ids
            // passed in.
            List<ServiceObjects.AssetTypeSO> assetTypeSOCollection = new List<AssetTypeSO>();

            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController();
                // The whole id list goes to the controller in a single GetMany call. If an element
                // it returns is null, the translator copies nothing, and an empty AssetTypeSO is
                // still added to the result.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.AssetType assetType in ctrl.GetMany(id))
                {
                    BraveNor.LIMS.ServiceObjects.AssetTypeSO assetTypeSO = new BraveNor.LIMS.ServiceObjects.AssetTypeSO();
                    TranslateAssetTypeBusinessEntityToServiceObject(assetType, ref assetTypeSO);
                    //any extra logic before returning object should be done here. i.e. alota, track , chain of custody
                    assetTypeSOCollection.Add(assetTypeSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return assetTypeSOCollection;
        }
        
         /// <summary>
        ///Returns All AssetType
        /// </summary>
        public List<BraveNor.LIMS.ServiceObjects.AssetTypeSO> GetAllAssetType()
        {
            // An empty list is returned when there are no records. Otherwise there is one fresh
            // AssetTypeSO per entity from GetAll.
            List<ServiceObjects.AssetTypeSO> assetTypeSOCollection = new List<AssetTypeSO>();

            try
            {
                BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController();
                // GetAll takes no filter, so every record the controller returns is translated and
                // returned in the controller's order.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.AssetType assetType in ctrl.GetAll())
                {
                    BraveNor.LIMS.ServiceObjects.AssetTypeSO assetTypeSO = new BraveNor.LIMS.ServiceObjects.AssetTypeSO();
                    TranslateAssetTypeBusinessEntityToServiceObject(assetType, ref assetTypeSO);
                    //any extra logic before returning object should be done here. i.e. alota, track , chain of custody
                    assetTypeSOCollection.Add(assetTypeSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return assetTypeSOCollection;
        }
        /// <summary>
        /// Inserts One AssetType
        /// </summary>
        /// <param name="assetType">assetType</param>
        public BraveNor.LIMS.ServiceObjects.AssetTypeSO InsertAssetType(BraveNor.LIMS.ServiceObjects.AssetTypeSO AssetType)
        {
            try
            {
                // A blank entity is filled from the caller's object, including AssetTypeID and the
                // created/updated audit fields, exactly as the caller set them.
                BraveNor.LIMS.DAL.BusinessEntities.AssetType assetTypeBE = new BraveNor.LIMS.DAL.BusinessEntities.AssetType();
                TranslateAssetTypeServiceObjectToBusinessEntity(AssetType, ref assetTypeBE);
                BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController();
                // If InsertOne returns null, reading CreatedBy on the next line throws a
                // NullReferenceException, which is then logged and rethrown.
                BraveNor.LIMS.DAL.BusinessEntities.AssetType assetTypeBENew = ctrl.InsertOne(assetTypeBE);

                // Only CreatedBy, CreatedOn and AssetTypeID are copied back from the inserted
                // entity, and they are written onto the caller's own object, which is then
                // returned. Every other field keeps the value the caller supplied, so the caller's
                // reference and the return value are the same object.
                AssetType.CreatedBy = assetTypeBENew.CreatedBy;
                AssetType.CreatedOn = assetTypeBENew.CreatedOn;
                AssetType.AssetTypeID = assetTypeBENew.AssetTypeID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            //any extra logic before returning object should be done here. i.e. alota, track , chain of custody
            return AssetType;
        }
        /// <summary>
        /// Inserts Many AssetType
        /// </summary>
        /// <param name="assetType">assetType</param>
        public List<BraveNor.LIMS.ServiceObjects.AssetTypeSO> InsertManyAssetType(List<BraveNor.LIMS.ServiceObjects.AssetTypeSO> AssetType)
        {
            // Unlike InsertAssetType, this builds new AssetTypeSO objects from the entities
            // InsertMany returns, and leaves the caller's objects unchanged. The result can
            // therefore differ in any field the data layer sets.
            List<ServiceObjects.AssetTypeSO> assetTypeSOCollection = new List<AssetTypeSO>();

            try
            {
                List<DAL.BusinessEntities.AssetType> assetTypeBECollection = new List<DAL.BusinessEntities.AssetType>();
                // A null list makes this foreach throw a NullReferenceException, which is logged
                // and rethrown. An empty list still reaches InsertMany with an empty collection.
                foreach (BraveNor.LIMS.ServiceObjects.AssetTypeSO assetType in AssetType)
                {
                    DAL.BusinessEntities.AssetType assetTypeBE = new BraveNor.LIMS.DAL.BusinessEntities.AssetType();
                    TranslateAssetTypeServiceObjectToBusinessEntity(assetType, ref assetTypeBE);
                    assetTypeBECollection.Add(assetTypeBE);
                }
                BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController();
                // All entities are inserted through one InsertMany call, and the returned
                // collection drives the output, so the result's count and order are whatever the
                // controller returns.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.AssetType assetType in ctrl.InsertMany(assetTypeBECollection))
                {
                    BraveNor.LIMS.ServiceObjects.AssetTypeSO assetTypeSO = new BraveNor.LIMS.ServiceObjects.AssetTypeSO();
                    TranslateAssetTypeBusinessEntityToServiceObject(assetType, ref assetTypeSO);
                    //any extra logic before returning object should be done here. i.e. alota, track , chain of custody
                    assetTypeSOCollection.Add(assetTypeSO);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return assetTypeSOCollection;
        }

        /// <summary>
        /// Updates One AssetType
        /// </summary>
        /// <param name="assetType">assetType</param>
        public void UpdateAssetType(BraveNor.LIMS.ServiceObjects.AssetTypeSO AssetType)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.AssetType assetTypeBE = new BraveNor.LIMS.DAL.BusinessEntities.AssetType();
                // All ten mapped fields, including CreatedOn and CreatedBy, are copied from the
                // caller's object into the entity handed to UpdateOne. The caller's object should
                // therefore hold the full record, not only the changed fields.
                TranslateAssetTypeServiceObjectToBusinessEntity(AssetType, ref assetTypeBE);
                BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController();
                // Nothing is returned or copied back, so any values the controller assigns during
                // the update are not visible to the caller.
                ctrl.UpdateOne(assetTypeBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Updates Many AssetType
        /// </summary>
        /// <param name="assetType">assetType</param>
        public void UpdateManyAssetType(List<BraveNor.LIMS.ServiceObjects.AssetTypeSO> AssetType)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.AssetType> assetTypeBECollection = new List<DAL.BusinessEntities.AssetType>();
                foreach (BraveNor.LIMS.ServiceObjects.AssetTypeSO assetType in AssetType)
                {
                    DAL.BusinessEntities.AssetType assetTypeBE = new BraveNor.LIMS.DAL.BusinessEntities.AssetType();
                    TranslateAssetTypeServiceObjectToBusinessEntity(assetType, ref assetTypeBE);
                    assetTypeBECollection.Add(assetTypeBE);
                }
                BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController();
                // The whole batch goes to the controller in one UpdateMany call, after every item
                // has been translated.
                ctrl.UpdateMany(assetTypeBECollection);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Delete One AssetType
        /// </summary>
        /// <param name="assetType">assetType</param>
        public void DeleteAssetType(BraveNor.LIMS.ServiceObjects.AssetTypeSO AssetType)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.AssetType assetTypeBE = new BraveNor.LIMS.DAL.BusinessEntities.AssetType();
                // The full object is translated, so the controller receives every field, not only
                // AssetTypeID.
                TranslateAssetTypeServiceObjectToBusinessEntity(AssetType, ref assetTypeBE);
                BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController();
                ctrl.DeleteOne(assetTypeBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Delete Many AssetType
        /// </summary>
        /// <param name="assetType">assetType</param>
        public void DeleteManyAssetType(List<BraveNor.LIMS.ServiceObjects.AssetTypeSO> AssetType)
        {
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.AssetType> assetTypeBECollection = new List<DAL.BusinessEntities.AssetType>();
                foreach (BraveNor.LIMS.ServiceObjects.AssetTypeSO assetType in AssetType)
                {
                    DAL.BusinessEntities.AssetType assetTypeBE = new BraveNor.LIMS.DAL.BusinessEntities.AssetType();
                    TranslateAssetTypeServiceObjectToBusinessEntity(assetType, ref assetTypeBE);
                    assetTypeBECollection.Add(assetTypeBE);
                }
                BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController ctrl = new BraveNor.LIMS.DAL.BusinessLogic.AssetTypeDataController();
                // The translation loop finishes before DeleteMany is called, so a failure during
                // translation means nothing is passed to the controller.
                ctrl.DeleteMany(assetTypeBECollection);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        public List<AssetTypeSO> AssetTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<BraveNor.LIMS.ServiceObjects.AssetTypeSO> resultsSO = new List<AssetTypeSO>();
                // The search parameter is forwarded unchanged. Filtering, paging and the RCount
                // value are all decided by the controller's Search.
                List<BraveNor.LIMS.DAL.BusinessEntities.AssetType> results = new DAL.BusinessLogic.AssetTypeDataController().Search(parameter);

                foreach (var result in results)
                {
                    AssetTypeSO assetTypeSO = new AssetTypeSO();
                    TranslateAssetTypeBusinessEntityToServiceObject(result, ref assetTypeSO);
                    resultsSO.Add(assetTypeSO);
                }
                // The return sits inside the try so that a failure during translation is logged by
                // the same handler as a failure in the search.
                return resultsSO;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetTypeService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region "TranslateMethods" 

        /// <summary> 
        ///To convert the AssetType business Entity Into Service Object to send to client application. 
        /// </summary>  
        /// <param name="AssetType">AssetType business entity is the input</param>
        /// <param name="_objSO">reference parameter Service Object of AssetType</param>
        private void TranslateAssetTypeBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.AssetType _objBE, ref BraveNor.LIMS.ServiceObjects.AssetTypeSO _objSO)
        {
            // If either argument is null, the method returns silently without throwing, so callers
            // get an unfilled object rather than an exception.
            if (_objBE != null && _objSO != null)
            {
                #region RemoteBusinessController - Translate BE to SO
                // RCount travels with the record fields in both directions.
                _objSO.RCount = _objBE.RCount;
                _objSO.AssetTypeID = _objBE.AssetTypeID;
                _objSO.AssetTypeName = _objBE.AssetTypeName;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.Active = _objBE.Active;
                #endregion
            }
        }

        /// <summary> 
        /// To convert the AssetType Service Object into Business Entity  to call BusinessLogic 
        /// </summary>  
        /// <param name="AssetType">AssetType Service Object is the input</param> 
        /// <param name="_objBE">reference parameter Business Entity of AssetType</param>
        private void TranslateAssetTypeServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.AssetTypeSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.AssetType _objBE)
        {
            // The same null guard as the opposite translator: a null source or target leaves the
            // entity untouched.
            if (_objBE != null && _objSO != null)
            {
                #region RemoteBusinessController - Translate SO to BE
                // The field list mirrors the BE-to-SO translator exactly, so a round trip keeps
                // all ten values. A new field must be added to both methods.
                _objBE.RCount = _objSO.RCount;
                _objBE.AssetTypeID = _objSO.AssetTypeID;
                _objBE.AssetTypeName = _objSO.AssetTypeName;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.Active = _objSO.Active;
                #endregion
            }
        }
        #endregion
    }
}
