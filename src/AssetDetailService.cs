/*
 * Moves AssetDetail records between service callers and the data layer by copying AssetDetailSO
 * service objects to and from AssetDetail business entities, with each call creating its own
 * AssetDetailDataController. Reads go to the controller first, and each returned entity is then
 * copied into a new service object. Writes go the other way: each service object is copied into a
 * new entity before the controller call. Every public method runs inside a try block that logs
 * through BVLogger and then rethrows, so callers still see the failure. The two private
 * translators copy the same field list, including the nested Asset fields, in opposite directions.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using log4net;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// The class holds no fields, and each method creates its own controller, so calls share no
    /// state and instances can be created freely.
    /// </summary>
    public class AssetDetailService
    {
        /// <summary>
        /// If the controller returns null, the translator returns early and the caller gets an
        /// empty AssetDetailSO rather than null.
        /// </summary>
        public AssetDetailSO GetAssetDetailByAssetDetailID(int id)
        {
            AssetDetailSO objSO = new AssetDetailSO();
            try
            {
                AssetDetail objBE = new AssetDetailDataController().GetOne(id);

                TranslateAssetDetailBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the caught exception with its original stack trace after
                // the log entry is written.
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// The ids go to the controller unchanged. Results follow the controller's order, and any
        /// null entity in that list still adds an empty service object, because the translator
        /// skips null sources.
        /// </summary>
        public List<AssetDetailSO> GetManyAssetDetail(List<int> id)
        {
            List<AssetDetailSO> listSO = new List<AssetDetailSO>();
            try
            {
                // All rows come back in one call, before any translation starts. A failure in the
                // middle of the loop therefore discards the partly built list.
                List<AssetDetail> list = new AssetDetailDataController().GetMany(id);
                foreach (AssetDetail objBE in list)
                {
                    AssetDetailSO objSO = new AssetDetailSO();
                    TranslateAssetDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }
        /// <summary>
        /// Same read-and-translate loop as GetManyAssetDetail, over every row the controller
        /// returns.
        /// </summary>
        public List<AssetDetailSO> GetAllAssetDetail()
        {
            List<AssetDetailSO> listSO = new List<AssetDetailSO>();
            
            try
            {
                List<AssetDetail> list = new AssetDetailDataController().GetAll();
                foreach (AssetDetail objBE in list)
                {
                    AssetDetailSO objSO = new AssetDetailSO();
                    TranslateAssetDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }
        /// <summary>
        /// The caller's own object is updated and returned, and only AssetDetailID is copied back
        /// from the insert result. For example, an object sent with AssetDetailID 0 comes back as
        /// the same instance carrying whatever id the controller assigned, with no other fields
        /// refreshed.
        /// </summary>
        public AssetDetailSO InsertAssetDetail(AssetDetailSO AssetDetail)
        {
            try
            {
                AssetDetail objBE = new AssetDetail();
                TranslateAssetDetailServiceObjectToBusinessEntity(AssetDetail, ref objBE);
                var result = new AssetDetailDataController().InsertOne(objBE);
                // If InsertOne returns null, reading AssetDetailID throws. The catch block below
                // logs that exception and rethrows it.
                AssetDetail.AssetDetailID = result.AssetDetailID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return AssetDetail;
        }
        /// <summary>
        /// Unlike InsertAssetDetail, this returns new service objects built from the controller's
        /// returned entities. The input objects are left without generated ids.
        /// </summary>
        public List<AssetDetailSO> InsertManyAssetDetail(List<AssetDetailSO> AssetDetail)
        {
            List<AssetDetailSO> listSO = new List<AssetDetailSO>();
            try
            {
                List<AssetDetail> listBE = new List<AssetDetail>();
                foreach (AssetDetailSO objSO in AssetDetail)
                {
                    AssetDetail objBE = new AssetDetail();
                    TranslateAssetDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    listBE.Add(objBE);
                }
                // The whole batch goes to the controller in one call, and only after every item
                // has been translated. A translation error on any item stops the batch before it
                // reaches the data layer.
                var result = new AssetDetailDataController().InsertMany(listBE);
                foreach (AssetDetail objBE in result)
                {
                    AssetDetailSO objSO = new AssetDetailSO();
                    TranslateAssetDetailBusinessEntityToServiceObject(objBE, ref objSO);

                    listSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return listSO;
        }
        /// <summary>
        /// The full object, nested Asset fields included, is translated before the update. Fields
        /// left at default values on the service object are passed through as those defaults.
        /// </summary>
        public void UpdateAssetDetail(AssetDetailSO AssetDetail)
        {
            try
            {
                AssetDetail objBE = new AssetDetail();
                TranslateAssetDetailServiceObjectToBusinessEntity(AssetDetail, ref objBE);
                new AssetDetailDataController().UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Every item is translated first, and then the whole list is handed to UpdateMany in a
        /// single call.
        /// </summary>
        public void UpdateManyAssetDetail(List<AssetDetailSO> AssetDetail)
        {
            try
            {
                List<AssetDetail> listBE = new List<AssetDetail>();
                foreach (AssetDetailSO objSO in AssetDetail)
                {
                    AssetDetail objBE = new AssetDetail();
                    TranslateAssetDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    listBE.Add(objBE);
                }
                new AssetDetailDataController().UpdateMany(listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Delete takes a complete service object rather than an id. The translator dereferences
        /// AssetSO, so a caller that fills only AssetDetailID still needs a non-null AssetSO.
        /// </summary>
        public void DeleteAssetDetail(AssetDetailSO AssetDetail)
        {
            try
            {
                AssetDetail objBE = new AssetDetail();
                TranslateAssetDetailServiceObjectToBusinessEntity(AssetDetail, ref objBE);
                new AssetDetailDataController().DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Same translate-then-batch pattern as UpdateManyAssetDetail, ending in one DeleteMany
        /// call.
        /// </summary>
        public void DeleteManyAssetDetail(List<AssetDetailSO> AssetDetail)
        {
            try
            {
                List<AssetDetail> listBE = new List<AssetDetail>();
                foreach (AssetDetailSO objSO in AssetDetail)
                {
                    AssetDetail objBE = new AssetDetail();
                    TranslateAssetDetailServiceObjectToBusinessEntity(objSO, ref objBE);
                    listBE.Add(objBE);
                }
                new AssetDetailDataController().DeleteMany(listBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search parameter is passed to the controller unchanged. This method only converts
        /// the matching entities to service objects.
        /// </summary>
        public List<AssetDetailSO> AssetDetailSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<AssetDetailSO> listSO = new List<AssetDetailSO>();
                List<AssetDetail> listBE = new AssetDetailDataController().Search(parameter);
                foreach (AssetDetail objBE in listBE)
                {
                    AssetDetailSO objSO = new AssetDetailSO();
                    TranslateAssetDetailBusinessEntityToServiceObject(objBE, ref objSO);
                    listSO.Add(objSO);
                }
                return listSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The search values are turned into an XML string by HelperMethods.XMLStringBuilder, using
        /// the entity name and field. The field name is also passed to the controller as its own
        /// argument.
        /// </summary>
        public List<AssetDetailSO> GetManyAssetDetailByFieldIDs(List<String> searchValues, string searchField)
        {
            try
			{
				List<AssetDetailSO> list = new List<AssetDetailSO>();
                List<AssetDetail> listBE = new AssetDetailDataController().GetManyAssetDetailByFieldIDs(HelperMethods.XMLStringBuilder("AssetDetail", searchField, searchValues), searchField);
                foreach (AssetDetail objBE in listBE)
				{
					AssetDetailSO objSO = new AssetDetailSO();
					TranslateAssetDetailBusinessEntityToServiceObject(objBE, ref objSO);
					list.Add(objSO);
				}
				return list;
			}
			catch (Exception ex)
			{
				BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
				throw;
			}
		}

		/// <summary>
		/// Copies every entity field into the service object the caller already created. If either
		/// side is null, it returns without copying, so the target keeps its default values.
		/// </summary>
		private void TranslateAssetDetailBusinessEntityToServiceObject(AssetDetail _objBE, ref AssetDetailSO _objSO)
        {
            if (_objBE == null || _objSO == null)
            {
                return;
            }
            // The ref parameter is never reassigned here; all changes are made through property
            // setters on the object passed in.
            _objSO.RCount = _objBE.RCount;
			_objSO.AssetDetailID = _objBE.AssetDetailID;
			_objSO.AssetID = _objBE.AssetID;
			_objSO.ShipEmail = _objBE.ShipEmail;
			_objSO.ShipInternetAccess = _objBE.ShipInternetAccess;
			_objSO.HasDripSample = _objBE.HasDripSample;
			_objSO.ISOFuelGrade = _objBE.ISOFuelGrade;
			_objSO.Superintendent = _objBE.Superintendent;
			_objSO.InvoicingClientID = _objBE.InvoicingClientID;
			_objSO.FleetName = _objBE.FleetName;
			_objSO.FleetManager = _objBE.FleetManager;
			_objSO.CompanyName = _objBE.CompanyName;
			_objSO.InvoiceAddress = _objBE.InvoiceAddress;
			_objSO.ClientName = _objBE.ClientName;
			_objSO.ClientID = _objBE.ClientID;
			_objSO.LocationID = _objBE.LocationID;
			_objSO.ManufacturerID = _objBE.ManufacturerID;
			_objSO.ModelID = _objBE.ModelID;
			_objSO.SerialNo = _objBE.SerialNo;
			_objSO.SiteID = _objBE.SiteID;
			_objSO.Operation = _objBE.Operation;
			_objSO.YearOfManufacturer = _objBE.YearOfManufacturer;
			// The nested Asset is copied into the existing AssetSO field by field, so neither
			// _objBE.Asset nor _objSO.AssetSO may be null, or a NullReferenceException is thrown.
			// AssetID at the top level and AssetSO.AssetID are copied independently and are not
			// checked against each other.
			_objSO.AssetSO.AssetID = _objBE.Asset.AssetID;
			_objSO.AssetSO.DivisionID = _objBE.Asset.DivisionID;
			_objSO.AssetSO.AssetName = _objBE.Asset.AssetName;
			_objSO.AssetSO.AssetDescription = _objBE.Asset.AssetDescription;
			_objSO.AssetSO.AssetNo = _objBE.Asset.AssetNo;
			_objSO.AssetSO.AssetTypeID = _objBE.Asset.AssetTypeID;
			_objSO.AssetSO.AssetSubTypeID = _objBE.Asset.AssetSubTypeID;
			_objSO.AssetSO.AssetSubTypeName = _objBE.Asset.AssetSubTypeName;
			_objSO.AssetSO.Flags = _objBE.Asset.Flags;
			_objSO.AssetSO.StatusID = _objBE.Asset.StatusID;
			_objSO.AssetSO.StatusName = _objBE.Asset.StatusName;
			_objSO.AssetSO.CreatedBy = _objBE.Asset.CreatedBy;
			_objSO.AssetSO.CreatedOn = _objBE.Asset.CreatedOn;
			_objSO.AssetSO.LastUpdatedBy = _objBE.Asset.LastUpdatedBy;
			_objSO.AssetSO.LastUpdatedOn = _objBE.Asset.LastUpdatedOn;
        }
        /// <summary>
        /// Mirrors the entity-to-service translator with the same field list, so a field added to
        /// one direction must be added to the other, or it is lost on round trips.
        /// </summary>
        private void TranslateAssetDetailServiceObjectToBusinessEntity(AssetDetailSO _objSO, ref AssetDetail _objBE)
        {
            // A null source or target leaves the entity untouched, and the caller's controller
            // call then runs with a freshly constructed AssetDetail.
            if (_objBE == null || _objSO == null)
            {
                return;
            }
            _objBE.RCount = _objSO.RCount;
			_objBE.AssetDetailID = _objSO.AssetDetailID;
			_objBE.AssetID = _objSO.AssetID;
			_objBE.ShipEmail = _objSO.ShipEmail;
			_objBE.ShipInternetAccess = _objSO.ShipInternetAccess;
			_objBE.HasDripSample = _objSO.HasDripSample;
			_objBE.ISOFuelGrade = _objSO.ISOFuelGrade;
			_objBE.Superintendent = _objSO.Superintendent;
			_objBE.InvoicingClientID = _objSO.InvoicingClientID;
			_objBE.FleetName = _objSO.FleetName;
			_objBE.FleetManager = _objSO.FleetManager;
			_objBE.CompanyName = _objSO.CompanyName;
			_objBE.InvoiceAddress = _objSO.InvoiceAddress;
			_objBE.ClientName = _objSO.ClientName;
			_objBE.ClientID = _objSO.ClientID;
			_objBE.LocationID = _objSO.LocationID;
			_objBE.ManufacturerID = _objSO.ManufacturerID;
			_objBE.ModelID = _objSO.ModelID;
			_objBE.SerialNo = _objSO.SerialNo;
			_objBE.SiteID = _objSO.SiteID;
			_objBE.Operation = _objSO.Operation;
			_objBE.YearOfManufacturer = _objSO.YearOfManufacturer;
			// These writes assume that a freshly constructed AssetDetail already has a non-null
			// Asset and that the incoming AssetSO is non-null. Otherwise the copy throws here, and
			// the calling method logs and rethrows the exception.
			_objBE.Asset.AssetID = _objSO.AssetSO.AssetID;
			_objBE.Asset.DivisionID = _objSO.AssetSO.DivisionID;
			_objBE.Asset.AssetName = _objSO.AssetSO.AssetName;
			_objBE.Asset.AssetDescription = _objSO.AssetSO.AssetDescription;
			_objBE.Asset.AssetNo = _objSO.AssetSO.AssetNo;
			_objBE.Asset.AssetTypeID = _objSO.AssetSO.AssetTypeID;
			_objBE.Asset.AssetSubTypeID = _objSO.AssetSO.AssetSubTypeID;
			_objBE.Asset.AssetSubTypeName = _objSO.AssetSO.AssetSubTypeName;
			_objBE.Asset.Flags = _objSO.AssetSO.Flags;
			_objBE.Asset.StatusID = _objSO.AssetSO.StatusID;
			_objBE.Asset.StatusName = _objSO.AssetSO.StatusName;
			_objBE.Asset.CreatedBy = _objSO.AssetSO.CreatedBy;
			_objBE.Asset.CreatedOn = _objSO.AssetSO.CreatedOn;
			_objBE.Asset.LastUpdatedBy = _objSO.AssetSO.LastUpdatedBy;
			_objBE.Asset.LastUpdatedOn = _objSO.AssetSO.LastUpdatedOn;
        }
    }
}
