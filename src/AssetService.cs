/*
 * Maps Asset records between the data-layer entity and the service object, and forwards each read,
 * insert, update, delete and search to a new AssetDataController created on every call. Each
 * public method that takes service objects turns them into entities with a private translator and
 * calls the controller. Any entities the controller returns are translated back one by one into
 * new service objects. No fields hold state between calls, so the methods do not depend on one
 * another or on call order. Every public method except the compressed read wraps its work in a try
 * block that logs the exception through BVLogger and rethrows it with bare throw, keeping the
 * original stack trace.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BVUtilities.Helpers;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Contains Any Data Transfer operations about AssetService
    /// </summary>
    public class AssetService
    {
        #region GetBy Methods
        /// <summary>
        /// The result object is created before the try, so if GetOne returns null the translator
        /// copies nothing and the caller gets a default AssetSO rather than null. Callers that need
        /// to detect a missing record must check its fields, such as an AssetID left at the type
        /// default.
        /// </summary>
        public AssetSO GetAssetByAssetID(int id)
        {
            AssetSO objSO = new AssetSO();
            try
            {
                AssetDataController assetDataController = new AssetDataController();
                Asset objBE = assetDataController.GetOne(id);
                TranslateAssetBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }

            return objSO;
        }

        /// <summary>
        /// Results follow the order in which GetMany enumerates its entities, with one new AssetSO
        /// for each. A null entity in that sequence becomes a default AssetSO because the
        /// translator skips it. The id list is passed to the controller unchanged, including when
        /// it is null or empty.
        /// </summary>
        public List<AssetSO> GetManyAsset(List<int> id)
        {
            List<AssetSO> listSO = new List<AssetSO>();
            try
            {
                AssetDataController assetDataController = new AssetDataController();
                foreach (Asset objBE in assetDataController.GetMany(id))
                {
                    AssetSO objSO = new AssetSO();
                    TranslateAssetBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }

            return listSO;
        }

        /// <summary>
        /// Builds one fresh AssetSO for each entity from GetAll. If anything fails part way
        /// through, the catch rethrows, so a partly built list is never returned.
        /// </summary>
        public List<AssetSO> GetAllAsset()
        {
            List<AssetSO> listSO = new List<AssetSO>();
            try
            {
                AssetDataController assetDataController = new AssetDataController();
                foreach (Asset objBE in assetDataController.GetAll())
                {
                    AssetSO objSO = new AssetSO();
                    TranslateAssetBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }

            return listSO;
        }

        /// <summary>
        /// Serializes the full list from GetAllAsset to a JSON string with Newtonsoft.Json, passes
        /// that string to CompressionHelper.Zip and returns the bytes it produces. An error inside
        /// GetAllAsset is logged there. Serialization or zip errors reach the caller without a log
        /// entry, because this method has no try block.
        /// </summary>
        public byte[] GetAllAssetWithCompress()
        {

            byte[] zip = CompressionHelper.Zip(JsonConvert.SerializeObject(GetAllAsset()));

            return zip;

        }


        #endregion

        #region Insert Methods

        /// <summary>
        /// Returns the same instance the caller passed in, not a new one. Only CreatedBy, CreatedOn
        /// and AssetID are copied back from the inserted entity. Every other field keeps the
        /// caller's value, even if the data layer stored something different.
        /// </summary>
        public AssetSO InsertAsset(AssetSO Asset)
        {
            try
            {
                Asset objBE = new Asset();
                TranslateAssetServiceObjectToBusinessEntity(Asset, ref objBE);

                AssetDataController assetDataController = new AssetDataController();
                // objBE is replaced by the entity that InsertOne returns, so the three assignments
                // below read the data layer's values, not the ones just translated.
                objBE = assetDataController.InsertOne(objBE);

                // If InsertOne returned null, this line throws a NullReferenceException, which the
                // catch logs and rethrows.
                Asset.CreatedBy = objBE.CreatedBy;
                Asset.CreatedOn = objBE.CreatedOn;
                Asset.AssetID = objBE.AssetID;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }

            return Asset;
        }

        /// <summary>
        /// Unlike InsertAsset, this leaves the caller's objects unchanged. The result is a list of
        /// new AssetSO instances translated from what InsertMany returns, so any values set by the
        /// data layer appear only in that list. A null input list makes the first foreach throw,
        /// and that exception is logged and rethrown.
        /// </summary>
        public List<AssetSO> InsertManyAsset(List<AssetSO> Asset)
        {
            List<AssetSO> listSO = new List<AssetSO>();
            try
            {
                List<Asset> listBE = new List<Asset>();

                foreach (AssetSO serviceObjectASO in Asset)
                {
                    Asset objBE = new Asset();
                    TranslateAssetServiceObjectToBusinessEntity(serviceObjectASO, ref objBE);
                    listBE.Add(objBE);
                }

                AssetDataController assetDataController = new AssetDataController();
                foreach (Asset objBE in assetDataController.InsertMany(listBE))
                {
                    AssetSO objSO = new AssetSO();
                    TranslateAssetBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }

            return listSO;
        }

        #endregion

        #region Update Methods

        /// <summary>
        /// Every translated field, including CreatedOn, CreatedBy and RCount, is sent to UpdateOne.
        /// Nothing is returned, so the caller's object is not updated with any values the data
        /// layer may change.
        /// </summary>
        public void UpdateAsset(AssetSO Asset)
        {
            try
            {
                Asset objBE = new Asset();
                TranslateAssetServiceObjectToBusinessEntity(Asset, ref objBE);

                AssetDataController assetDataController = new AssetDataController();
                assetDataController.UpdateOne(objBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Every element is translated before the controller is created, and UpdateMany then runs
        /// once with the whole list. A null element is not rejected: the translator skips it and it
        /// is sent on as an Asset with default field values.
        /// </summary>
        public void UpdateManyAsset(List<AssetSO> Asset)
        {
            try
            {
                List<Asset> listBE = new List<Asset>();

                foreach (AssetSO serviceObjectASO in Asset)
                {
                    Asset objBE = new Asset();
                    TranslateAssetServiceObjectToBusinessEntity(serviceObjectASO, ref objBE);
                    listBE.Add(objBE);
                }

                AssetDataController assetDataController = new AssetDataController();
                assetDataController.UpdateMany(listBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }
        #endregion

        #region Delete Methods

        /// <summary>
        /// A null argument is not rejected: the translator skips it, and DeleteOne receives an
        /// Asset whose fields all hold their default values.
        /// </summary>
        public void DeleteAsset(AssetSO Asset)
        {
            try
            {
                Asset objBE = new Asset();
                TranslateAssetServiceObjectToBusinessEntity(Asset, ref objBE);

                AssetDataController assetDataController = new AssetDataController();
                assetDataController.DeleteOne(objBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// Follows the same steps as UpdateManyAsset: all elements are translated first, then a
        /// single DeleteMany call receives the whole list.
        /// </summary>
        public void DeleteManyAsset(List<AssetSO> Asset)
        {
            try
            {
                List<Asset> listBE = new List<Asset>();

                foreach (AssetSO serviceObjectASO in Asset)
                {
                    Asset objBE = new Asset();
                    TranslateAssetServiceObjectToBusinessEntity(serviceObjectASO, ref objBE);
                    listBE.Add(objBE);
                }

                AssetDataController assetDataController = new AssetDataController();
                assetDataController.DeleteMany(listBE);
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }
        #endregion

        #region Search Methods

        /// <summary>
        /// The search parameter is passed to the controller's Search unchanged, so any filtering
        /// happens there. The list is built and returned inside the try, so when an exception
        /// occurs the caller gets only the rethrown exception.
        /// </summary>
        public List<AssetSO> AssetSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<AssetSO> listSO = new List<AssetSO>();
                AssetDataController assetDataController = new AssetDataController();

                foreach (Asset objBE in assetDataController.Search(parameter))
                {
                    AssetSO objSO = new AssetSO();
                    TranslateAssetBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
                return listSO;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }

        /// <summary>
        /// For getting asset List By IDs
        /// </summary>
        public List<AssetSO> GetManyAssetByFieldIDs(List<string> searchValues, string searchField)
        {
            try
            {
                List<AssetSO> listSO = new List<AssetSO>();
                AssetDataController assetDataController = new AssetDataController();

                // searchField is used twice: once with the entity name "Asset" and the values to
                // build the string argument, and once more as the controller's second argument.
                // For example, searchField "AssetNo" with values ["A1","A2"] is passed to
                // XMLStringBuilder and then on to GetManyAssetByFieldIDs.
                foreach (Asset objBE in assetDataController.GetManyAssetByFieldIDs(HelperMethods.XMLStringBuilder("Asset", searchField, searchValues), searchField))
                {
                    AssetSO objSO = new AssetSO();
                    TranslateAssetBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
                return listSO;
            }
            catch (Exception exception)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", exception);
                throw;
            }
        }
        #endregion

        #region Translators

        /// <summary>
        /// Copies sixteen properties, RCount included, onto the service object the caller supplies.
        /// The object is filled in place and the ref variable is never reassigned. When either
        /// argument is null nothing is copied, which is why a null entity leaves the caller with a
        /// default AssetSO.
        /// </summary>
        private void TranslateAssetBusinessEntityToServiceObject(Asset _objBE, ref AssetSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.AssetID = _objBE.AssetID;
                _objSO.AssetName = _objBE.AssetName;
                _objSO.AssetDescription = _objBE.AssetDescription;
                _objSO.AssetTypeID = _objBE.AssetTypeID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.AssetNo = _objBE.AssetNo;
                _objSO.AssetSubTypeID = _objBE.AssetSubTypeID;
                _objSO.AssetSubTypeName = _objBE.AssetSubTypeName;
                _objSO.Flags = _objBE.Flags;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.StatusName = _objBE.StatusName;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            }
        }

        /// <summary>
        /// Copies the same sixteen properties in the other direction. A property added to the types
        /// must be mapped in both translators, or it is lost when an object goes out through
        /// InsertManyAsset and comes back. A null on either side leaves the entity at its default
        /// values.
        /// </summary>
        private void TranslateAssetServiceObjectToBusinessEntity(AssetSO _objSO, ref Asset _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.AssetID = _objSO.AssetID;
                _objBE.AssetName = _objSO.AssetName;
                _objBE.AssetDescription = _objSO.AssetDescription;
                _objBE.AssetTypeID = _objSO.AssetTypeID;
                _objBE.AssetSubTypeName = _objSO.AssetSubTypeName;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.AssetNo = _objSO.AssetNo;
                _objBE.AssetSubTypeID = _objSO.AssetSubTypeID;
                _objBE.Flags = _objSO.Flags;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.StatusName = _objSO.StatusName;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            }
        }



        #endregion
    }
}
