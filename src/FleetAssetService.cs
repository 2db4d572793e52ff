using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BVUtil = BraveNor.Utilities;
using BVDAL = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Service layer for fleet assets. It follows the same pattern as the file transfer service,
    /// but its translators skip null inputs, and its single insert copies back only the generated
    /// fields.
    /// </summary>
    public class FleetAssetService
    {
        #region Get Methods

        /// <summary>
        /// Retrieves a single FleetAsset object
        /// </summary>
        /// <param name="id">The FleetAsset ID</param>
        /// <returns>The FleetAsset object</returns>
        public FleetAssetSO GetFleetAssetByFleetAssetID(int id)
        {
            //Create an empty Service Obejct representation
            FleetAssetSO serviceObject = new FleetAssetSO();
            // If the controller throws, the exception is logged and rethrown, and no partly filled
            // serviceObject is returned.
            try
            {
                //Make use of the business logic controller to retrieve the expected data
                BraveNor.LIMS.DAL.BusinessEntities.FleetAsset _objBE = new FleetAssetDataController().GetOne(id);
                //Translate the business entity in the Service Object
                TranslateFleetAssetBusinessEntityToServiceObject(_objBE, ref serviceObject);
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FleetAssetService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
            return serviceObject;
        }

        /// <summary>
        /// Retrieves many FleetAsset objects
        /// </summary>
        /// <param name="id">A list of FleetAsset ids</param>
        /// <returns>A list of FleetAsset objects</returns>
        public List<FleetAssetSO> GetManyFleetAsset(List<int> id)
        {
            //Create an empty Service Object collection
            List<FleetAssetSO> serviceCollection = new List<FleetAssetSO>();
            try
            {
                //Make use of the business logic controller to retrieve the expected data
                List<BraveNor.LIMS.DAL.BusinessEntities.FleetAsset> beCollection = new FleetAssetDataController().GetMany(id);
                // The count and order of the results follow what GetMany returns. A null entity in
                // the result becomes a service object with default values.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.FleetAsset _objBE in beCollection)
                {
                    //Create an empty Service Obejct representation
                    FleetAssetSO serviceObject = new FleetAssetSO();
                    //Translate the business entity in the Service Object
                    TranslateFleetAssetBusinessEntityToServiceObject(_objBE, ref serviceObject);

                    //Add this object to the Service Object collection
                    serviceCollection.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FleetAssetService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return serviceCollection;
        }

        /// <summary>
        /// Retrieve all the FleetAsset objects
        /// </summary>
        /// <returns>All the FleetAsset objects</returns>
        public List<FleetAssetSO> GetAllFleetAsset()
        {
            //Create an empty Service Object collection
            List<FleetAssetSO> serviceCollection = new List<FleetAssetSO>();
            try
            {
                //Make use of the business logic controller to retrieve the expected data
                List<BraveNor.LIMS.DAL.BusinessEntities.FleetAsset> beCollection = new FleetAssetDataController().GetAll();
                foreach (BraveNor.LIMS.DAL.BusinessEntities.FleetAsset _objBE in beCollection)
                {
                    //Create an empty Service Obejct representation
                    FleetAssetSO serviceObject = new FleetAssetSO();
                    //Translate the business entity in the Service Object
                    TranslateFleetAssetBusinessEntityToServiceObject(_objBE, ref serviceObject);

                    //Add this object to the Service Object collection
                    serviceCollection.Add(serviceObject);
                }
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FleetAssetService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return serviceCollection;
        }
        #endregion

        #region Insert Methods
        /// <summary>
        /// Insert a single FleetAsset object
        /// </summary>
        /// <param name="FleetAsset">The FleetAsset object to insert</param>
        /// <returns>The inserted FleetAsset object</returns>
        public FleetAssetSO InsertFleetAsset(FleetAssetSO FleetAsset)
        {
            try
            {
                //Translate this Service Object in the Business Entity
                BVDAL.FleetAsset _objBE = new BVDAL.FleetAsset();
                // Every field is copied, including FleetAssetID and the audit fields. The caller's
                // values for these are what InsertOne receives.
                TranslateFleetAssetServiceObjectToBusinessEntity(FleetAsset, ref _objBE);

                //Make use of the business logic controller in order to insert the 
                // desired object
                BVDAL.FleetAsset _objBE1 = new FleetAssetDataController().InsertOne(_objBE);

                // Only CreatedBy, CreatedOn and FleetAssetID are copied back. Any other value the
                // controller changed on insert is not reflected in the returned object, which
                // keeps the caller's values.
                FleetAsset.CreatedBy = _objBE1.CreatedBy;
                FleetAsset.CreatedOn = _objBE1.CreatedOn;
                // The new key is written onto the caller's own object, so a later UpdateFleetAsset
                // call with the same object targets the inserted row.
                FleetAsset.FleetAssetID = _objBE1.FleetAssetID;

            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FleetAssetService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return FleetAsset;
        }

        /// <summary>
        /// Insert a list of FleetAsset objects
        /// </summary>
        /// <param name="FleetAsset">The list of FleetAsset objects to be saved</param>
        /// <returns>The list of saved FleetAsset objects</returns>
        public List<FleetAssetSO> InsertManyFleetAsset(List<FleetAssetSO> FleetAsset)
        {
            //Create an empty list of Service Objects
            List<FleetAssetSO> myResult = new List<FleetAssetSO>();
            try
            {
                //Translate the list of Service Objects in the specific list of Business Entities
                List<BVDAL.FleetAsset> businessList = new List<BVDAL.FleetAsset>();
                // A translation failure partway through the list stops the method before
                // InsertMany runs, so nothing from the batch is inserted by this method.
                foreach (FleetAssetSO _objSO in FleetAsset)
                {
                    //Create an empty business entity
                    BVDAL.FleetAsset _objBE = new BVDAL.FleetAsset();
                    //Translate the Service Object in the Business Entity
                    TranslateFleetAssetServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    //Add this object to the collection
                    businessList.Add(_objBE);
                }
                //Make use of the business logic controller in order to insert the collection
                List<BVDAL.FleetAsset> resultList = new FleetAssetDataController().InsertMany(businessList);
                //Translate the inserted objects (the result) in the Service Object in
                //order to return to the presentation level
                foreach (BVDAL.FleetAsset _objBE in resultList)
                {
                    //Create an empty Service Object
                    FleetAssetSO _objSO = new FleetAssetSO();
                    //Translate the Business Entity in the Service Object
                    TranslateFleetAssetBusinessEntityToServiceObject(_objBE, ref _objSO);
                    //Add this to the result
                    myResult.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FleetAssetService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return myResult;
        }
        #endregion

        #region Update methods
        /// <summary>
        /// Update a single FleetAsset object
        /// </summary>
        /// <param name="FleetAsset">The FleetAsset object to be saved</param>
        public void UpdateFleetAsset(FleetAssetSO FleetAsset)
        {
            try
            {
                //Translate the Service Object in the Business Entity
                BVDAL.FleetAsset _objBE = new BVDAL.FleetAsset();
                // Update is a full overwrite built from FleetAsset. Any field left at its default
                // is sent to the controller as that default.
                TranslateFleetAssetServiceObjectToBusinessEntity(FleetAsset, ref _objBE);
                //Make use of the business logic in order to update the desired object
                new FleetAssetDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FleetAssetService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update a collection of FleetAsset objects
        /// </summary>
        /// <param name="FleetAsset">The collection of FleetAsset objects to be saved</param>
        public void UpdateManyFleetAsset(List<FleetAssetSO> FleetAsset)
        {
            try
            {
                //Translate the list of Service Objects in the specific list of Business Entities
                List<BVDAL.FleetAsset> businessList = new List<BVDAL.FleetAsset>();
                // The whole batch is translated before UpdateMany is called, so a failure here
                // leaves the stored data unchanged by this call.
                foreach (FleetAssetSO _objSO in FleetAsset)
                {
                    //Create an empty business entity
                    BVDAL.FleetAsset _objBE = new BVDAL.FleetAsset();
                    //Translate the Service Object in the Business Entity
                    TranslateFleetAssetServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    //Add this object to the collection
                    businessList.Add(_objBE);
                }
                //Make use of the business logic controller in order to Update the collection
                new FleetAssetDataController().UpdateMany(businessList);
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FleetAssetService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Delete Methodss
        /// <summary>
        /// Delete a single FleetAsset object
        /// </summary>
        /// <param name="FleetAsset">The FleetAsset object to be deleted</param>
        public void DeleteFleetAsset(FleetAssetSO FleetAsset)
        {
            try
            {
                //Translate the Service Object in the Business Entity
                BVDAL.FleetAsset _objBE = new BVDAL.FleetAsset();
                // A null FleetAsset is not rejected by the translator. An entity holding only
                // default values is passed to DeleteOne.
                TranslateFleetAssetServiceObjectToBusinessEntity(FleetAsset, ref _objBE);
                //Make use of the business logic in order to delete the desired object
                new FleetAssetDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FleetAssetService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete a collection of FleetAsset objects
        /// </summary>
        /// <param name="FleetAsset">The collection of FleetAsset objects to be deleted</param>
        public void DeleteManyFleetAsset(List<FleetAssetSO> FleetAsset)
        {
            try
            {
                //Translate the list of Service Objects in the specific list of Business Entities
                List<BVDAL.FleetAsset> businessList = new List<BVDAL.FleetAsset>();
                // Every item is translated before DeleteMany, so a translation failure deletes
                // nothing.
                foreach (FleetAssetSO _objSO in FleetAsset)
                {
                    //Create an empty business entity
                    BVDAL.FleetAsset _objBE = new BVDAL.FleetAsset();
                    //Translate the Service Object in the Business Entity
                    TranslateFleetAssetServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    //Add this object to the collection
                    businessList.Add(_objBE);
                }
                //Make use of the business logic controller in order to delete the collection
                new FleetAssetDataController().DeleteMany(businessList);
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FleetAssetService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region Search method
        public List<FleetAssetSO> FleetAssetSearch(WCFSearchParameter parameter)
        {
            // myResult is declared inside the try block, so it does not exist in the catch block.
            // On failure, the only outcome is the rethrow.
            try
            {
                //Create the empty list of services objects
                List<FleetAssetSO> myResult = new List<FleetAssetSO>();
                //Get the business entities list 
                List<BVDAL.FleetAsset> businessList = new FleetAssetDataController().Search(parameter);
                //Translate each business entity in the service object
                foreach (BVDAL.FleetAsset _objBE in businessList)
                {
                    //Create an empty service object
                    FleetAssetSO _objSO = new FleetAssetSO();
                    //Translate the business entity into the service object
                    TranslateFleetAssetBusinessEntityToServiceObject(_objBE, ref _objSO);

                    //Add this entity to the list
                    myResult.Add(_objSO);
                }
                // The list is returned inside the try block. Unlike the other methods, there is no
                // value to return after the catch.
                return myResult;
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary FleetAssetService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region RAW : XML XSLT XSD DTD Methods
        /// <summary>
        /// Processes many FleetAsset objects through the XML based controller call
        /// </summary>
        /// <param name="notes">A list of FleetAsset objects to process</param>
        /// <returns>Processed FleetAsset objects</returns>
        public List<FleetAssetSO> ProcessManyFleetAssetXML(List<FleetAssetSO> notes)
        {
            //Create empty result
            List<FleetAssetSO> myResult = new List<FleetAssetSO>();
            try
            {
                //Translate the service object in the business entity
                List<BVDAL.FleetAsset> businessList = new List<BVDAL.FleetAsset>();
                // A null notes list throws here, before the controller is called. An empty list
                // still reaches ProcessManyFleetAssetXML.
                foreach (FleetAssetSO so in notes)
                {
                    //Translate the service object in the business entity
                    BVDAL.FleetAsset be = new BVDAL.FleetAsset();
                    TranslateFleetAssetServiceObjectToBusinessEntity(so, ref be);
                    //Assign values to the business list
                    businessList.Add(be);
                }
                //Create the controller
                List<BVDAL.FleetAsset> listOfInsertedFleetAssets =
                    new FleetAssetDataController().ProcessManyFleetAssetXML(businessList);
                //Translate the result obtained into the service object
                foreach (BVDAL.FleetAsset be in listOfInsertedFleetAssets)
                {
                    //Create empty service object
                    FleetAssetSO so = new FleetAssetSO();
                    //Translate to this object
                    TranslateFleetAssetBusinessEntityToServiceObject(be, ref so);
                    //Add this to the result
                    myResult.Add(so);
                }
            }
            catch (Exception ex)
            {
                BVUtil.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class ->"
                    + " BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return myResult;
        }
        #endregion
        #region Translate Methods (BE <-> SO)
        /// <summary>
        /// Translate a FleetAsset Business Entity in a FleetAsset Service Object
        /// </summary>
        /// <param name="_objBE">The Business Entity</param>
        /// <param name="_objSO">The Service Object reference </param>
        private void TranslateFleetAssetBusinessEntityToServiceObject(BVDAL.FleetAsset _objBE
            , ref FleetAssetSO _objSO)
        {
            // If either side is null, nothing is copied. When GetOne returns null, the caller
            // therefore receives a service object still holding its default values, not an
            // exception.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.FleetAssetID = _objBE.FleetAssetID;
                _objSO.FleetID = _objBE.FleetID;
                _objSO.AssetID = _objBE.AssetID;
                _objSO.Active = _objBE.Active;
                _objSO.ManagementCompany = _objBE.ManagementCompany;
                _objSO.AssetNo = _objBE.AssetNo;
                _objSO.AssetName = _objBE.AssetName;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Translate a FleetAsset Service Object in a FleetAsset Business Entity
        /// </summary>
        /// <param name="_objSO">The service object</param>
        /// <param name="_objBE">The business entity</param>
        private void TranslateFleetAssetServiceObjectToBusinessEntity(FleetAssetSO _objSO
            , ref BVDAL.FleetAsset _objBE)
        {
            // A null service object in a list is not rejected. An entity holding only default
            // values is added to the batch and sent to the controller.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.FleetAssetID = _objSO.FleetAssetID;
                _objBE.FleetID = _objSO.FleetID;
                _objBE.AssetID = _objSO.AssetID;
                _objBE.Active = _objSO.Active;
                _objBE.ManagementCompany = _objSO.ManagementCompany;
                _objBE.AssetNo = _objSO.AssetNo;
                _objBE.AssetName = _objSO.AssetName;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
