/*
 * Exposes asset part records to callers as AssetPartSO service objects by converting them to and
 * from data-layer AssetPart entities around calls to AssetPartDataController. Each public method
 * creates a fresh controller, converts any input with the service-object-to-entity translator,
 * makes one controller call, and converts results back with the entity-to-service-object
 * translator. The class keeps no fields, so calls share no state and need no particular order.
 * Every public method logs a failure through BVLogger and then rethrows it unchanged. The search
 * method also attaches the matching part, fetched through PartService.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless facade over AssetPartDataController; each operation runs on its own controller
    /// instance and follows the same translate, call, translate-back pattern.
    /// </summary>
    public class AssetPartService
    {
        /// <summary>
        /// Returns a new AssetPartSO filled from the entity that GetOne returns for the given ID.
        /// </summary>
        public AssetPartSO GetAssetPartByAssetPartID(int id)
        {
            // Created before the lookup so there is always an object to return: if GetOne yields
            // null, the translator's null guard leaves this default object unfilled and the caller
            // receives it instead of null.
            AssetPartSO _assetPartSO = new AssetPartSO();
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.AssetPart _assetPart = new AssetPartDataController().GetOne(id);
                TranslateAssetPartBusinessEntityToServiceObject(_assetPart, ref _assetPartSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetPartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw keeps the original stack trace after the failure is logged; the
                // same pattern ends every public method here.
                throw;
            }
            return _assetPartSO;
        }

        /// <summary>
        /// Passes the ID list to GetMany unchanged and converts each returned entity, so the result
        /// has the controller's count and order.
        /// </summary>
        public List<AssetPartSO> GetManyAssetPart(List<int> id)
        {
            List<AssetPartSO> _assetPartSOs = new List<AssetPartSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.AssetPart> _assetParts = new AssetPartDataController().GetMany(id);
                foreach (BraveNor.LIMS.DAL.BusinessEntities.AssetPart item in _assetParts)
                {
                    // A separate service object per entity, so the list items never share one
                    // instance.
                    var _assetPartSO = new AssetPartSO();
                    TranslateAssetPartBusinessEntityToServiceObject(item, ref _assetPartSO);
                    _assetPartSOs.Add(_assetPartSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetPartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _assetPartSOs;
        }

        /// <summary>
        /// Converts every entity from GetAll; an empty data set gives an empty list.
        /// </summary>
        public List<AssetPartSO> GetAllAssetPart()
        {
            List<AssetPartSO> _assetPartSOs = new List<AssetPartSO>();
            try
            {
                List<BraveNor.LIMS.DAL.BusinessEntities.AssetPart> _assetParts = new AssetPartDataController().GetAll();
                foreach (BraveNor.LIMS.DAL.BusinessEntities.AssetPart item in _assetParts)
                {
                    var _assetPartSO = new AssetPartSO();
                    TranslateAssetPartBusinessEntityToServiceObject(item, ref _assetPartSO);
                    _assetPartSOs.Add(_assetPartSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetPartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _assetPartSOs;
        }

        /// <summary>
        /// Writes the caller's object to the store and returns that same instance, updated in place
        /// rather than copied.
        /// </summary>
        public AssetPartSO InsertAssetPart(AssetPartSO AssetPart)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.AssetPart sp = new BraveNor.LIMS.DAL.BusinessEntities.AssetPart();
                // The translator copies every field, including AssetPartID, CreatedBy and
                // CreatedOn, into the new entity before InsertOne sees it.
                TranslateAssetPartServiceObjectToBusinessEntity(AssetPart, ref sp);

                var _assetpart = new AssetPartDataController().InsertOne(sp);
                // Only the identity and creation fields are copied back from the inserted entity;
                // any other values the insert might change are not reflected in the returned
                // object.
                AssetPart.CreatedBy = _assetpart.CreatedBy;
                AssetPart.CreatedOn = _assetpart.CreatedOn;
                AssetPart.AssetPartID = _assetpart.AssetPartID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetPartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return AssetPart;
        }

        /// <summary>
        /// Unlike the single insert, the returned list holds new objects built from the entities
        /// InsertMany returns, so the caller's input objects are left without the assigned IDs.
        /// </summary>
        public List<AssetPartSO> InsertManyAssetPart(List<AssetPartSO> AssetPart)
        {
            var _assetparts = new List<AssetPartSO>();
            try
            {
                // Converts all inputs first so InsertMany receives the whole batch in one call.
                List<BraveNor.LIMS.DAL.BusinessEntities.AssetPart> _AssetParts = new List<BraveNor.LIMS.DAL.BusinessEntities.AssetPart>();
                foreach (AssetPartSO item in AssetPart)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.AssetPart sp = new BraveNor.LIMS.DAL.BusinessEntities.AssetPart();
                    TranslateAssetPartServiceObjectToBusinessEntity(item, ref sp);
                    _AssetParts.Add(sp);
                }
                // The result's length and order follow what InsertMany returns, not the input
                // list.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.AssetPart item in new AssetPartDataController().InsertMany(_AssetParts))
                {
                    var _assetPartSO = new AssetPartSO();
                    TranslateAssetPartBusinessEntityToServiceObject(item, ref _assetPartSO);
                    _assetparts.Add(_assetPartSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetPartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _assetparts;
        }

        /// <summary>
        /// Sends a full entity built from the service object to UpdateOne; every mapped field is
        /// written, including CreatedBy and CreatedOn as supplied by the caller.
        /// </summary>
        public void UpdateAssetPart(AssetPartSO AssetPart)
        {
            try
            {
                AssetPart _assetPart = new AssetPart();
                // If the argument is null, the translator does nothing and UpdateOne receives a
                // default-constructed entity.
                TranslateAssetPartServiceObjectToBusinessEntity(AssetPart, ref _assetPart);
                new AssetPartDataController().UpdateOne(_assetPart);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetPartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts the whole list before a single UpdateMany call, so a failure during conversion
        /// happens before any data call is made.
        /// </summary>
        public void UpdateManyAssetPart(List<AssetPartSO> AssetPart)
        {
            try
            {
                List<AssetPart> _assetPartbes = new List<AssetPart>();
                foreach (AssetPartSO item in AssetPart)
                {
                    AssetPart _assetPartbe = new AssetPart();
                    TranslateAssetPartServiceObjectToBusinessEntity(item, ref _assetPartbe);
                    _assetPartbes.Add(_assetPartbe);
                }
                new AssetPartDataController().UpdateMany(_assetPartbes);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetPartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds a complete entity from the service object and passes it to DeleteOne; which
        /// fields the controller uses to pick the row is decided there.
        /// </summary>
        public void DeleteAssetPart(AssetPartSO AssetPart)
        {
            try
            {
                AssetPart _assetPart = new AssetPart();
                TranslateAssetPartServiceObjectToBusinessEntity(AssetPart, ref _assetPart);
                new AssetPartDataController().DeleteOne(_assetPart);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetPartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same batching as the update path: every item is converted first, then one DeleteMany
        /// call takes the whole list.
        /// </summary>
        public void DeleteManyAssetPart(List<AssetPartSO> AssetPart)
        {
            try
            {
                List<AssetPart> _assetParts = new List<AssetPart>();
                foreach (AssetPartSO item in AssetPart)
                {
                    AssetPart _assetPart = new AssetPart();
                    TranslateAssetPartServiceObjectToBusinessEntity(item, ref _assetPart);
                    _assetParts.Add(_assetPart);
                }
                new AssetPartDataController().DeleteMany(_assetParts);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetPartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes only the asset ID through; no entities are built or translated for this delete.
        /// </summary>
        public void DeleteManyAssetPartByAssetID(int assetID)
        {
            try
            {
                new AssetPartDataController().DeleteManyAssetPartByAssetID(assetID);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetPartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the controller search, then joins each hit to its part record and returns only hits
        /// that found one. Example: hits with PartIDs 5, 5 and 9 produce IDs "5" and "9"; if only
        /// part 5 comes back, the result holds the two hits for part 5, both pointing at the same
        /// part object, and the hit for 9 is dropped.
        /// </summary>
        public List<AssetPartSO> AssetPartSearch(WCFSearchParameter parameter)
        {
            try
            {
                var _AssetPartsSOs = new List<AssetPartSO>();
                List<AssetPart> _compartmentBEs = new AssetPartDataController().Search(parameter);
                var partBE = new PartDataController();
                var _service = new PartService();
                List<ServiceObjects.PartSO> _parts = null;
                // The part lookup runs only when the search returned at least one hit; otherwise
                // _parts stays null.
                if (_compartmentBEs != null && _compartmentBEs.Count > 0)
                {
                    // Part IDs are turned into strings and deduplicated because
                    // GetManyPartsByField takes a string list plus a field name, and each part is
                    // fetched once however many hits share it.
                    var _partIds = _compartmentBEs.Select(p => p.PartID.ToString())?.Distinct();
                    if (_partIds != null && _partIds.Count() > 0)
                        _parts = _service.GetManyPartsByField(_partIds.ToList(), "PartID", "");
                }
                foreach (var item in _compartmentBEs)
                {
                    // Linear match of each hit against the fetched parts; with _parts null the
                    // null-conditional yields null and the hit is skipped.
                    var _part = _parts?.Find(p => p.PartID == item.PartID);
                    if (_part != null)
                    {
                        var _assetPartsSO = new AssetPartSO();
                        // The translator does not set Part, so it is assigned here from the joined
                        // part record after the field copy.
                        TranslateAssetPartBusinessEntityToServiceObject(item, ref _assetPartsSO);
                        _assetPartsSO.Part = _part;
                        _AssetPartsSOs.Add(_assetPartsSO);
                    }
                }

                return _AssetPartsSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetPartService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Copies each mapped field from the data entity onto the service object. It does nothing
        /// when either argument is null, which is why callers pre-create the target and may get
        /// back an unfilled object. A field added to both types must also be added here and in the
        /// reverse translator, or it will be silently dropped in that direction.
        /// </summary>
        private void TranslateAssetPartBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.AssetPart _objBE, ref AssetPartSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.AssetPartID = _objBE.AssetPartID;
                _objSO.AssetID = _objBE.AssetID;
                _objSO.PartID = _objBE.PartID;
                _objSO.UsageType = _objBE.UsageType;
                _objSO.FuelViscosity = _objBE.FuelViscosity;
                _objSO.FuelViscosityUnitID = _objBE.FuelViscosityUnitID;
                _objSO.FuelViscosityTemp = _objBE.FuelViscosityTemp;
                _objSO.FuelViscosityTempUnitID = _objBE.FuelViscosityTempUnitID;
                _objSO.IsScrubberInstalled = _objBE.IsScrubberInstalled;
                _objSO.ScrubberType = _objBE.ScrubberType;
                _objSO.NoOfSettlingTanks = _objBE.NoOfSettlingTanks;
                _objSO.NoOfServiceTanks = _objBE.NoOfServiceTanks;
                _objSO.IsoFuelGrade = _objBE.IsoFuelGrade;
                _objSO.IsHomogenizerinstalled = _objBE.IsHomogenizerinstalled;
                _objSO.HomogenizerLocation = _objBE.HomogenizerLocation;
                _objSO.Configuration = _objBE.Configuration;
                _objSO.NumberOf = _objBE.NumberOf;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                // The entity property is spelled lastUpdatedBy, while the service object uses
                // LastUpdatedBy.
                _objSO.LastUpdatedBy = _objBE.lastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.Position = _objBE.Position;
                _objSO.FuelType = _objBE.FuelType;
                _objSO.PartType = _objBE.PartType;
                _objSO.PartName = _objBE.PartName;
                _objSO.SampleMatrix = _objBE.SampleMatrix;
                _objSO.ManufacturerID = _objBE.ManufacturerID;
                _objSO.ManufacturerOther = _objBE.ManufacturerOther;
                _objSO.ModelID = _objBE.ModelID;
                _objSO.ModelOther = _objBE.ModelOther;
                _objSO.SerialNo = _objBE.SerialNo;
                _objSO.ClientAssetIdentifier = _objBE.ClientAssetIdentifier;
                _objSO.OilManufacturerID = _objBE.OilManufacturerID;
                _objSO.OilManufacturerOther = _objBE.OilManufacturerOther;
                _objSO.OilBrandID = _objBE.OilBrandID;
                _objSO.OilBrandOther = _objBE.OilBrandOther;
                _objSO.OilGradeID = _objBE.OilGradeID;
                _objSO.OilGradeOther = _objBE.OilGradeOther;
                _objSO.OilAmount = _objBE.OilAmount;
                _objSO.OilUnitID = _objBE.OilUnitID;
                _objSO.OilGallons = _objBE.OilGallons;
                _objSO.OverhaulDate = _objBE.OverhaulDate;
                _objSO.CollantType = _objBE.CollantType;
                _objSO.Filters = _objBE.Filters;
                _objSO.FilterType = _objBE.FilterType;
                _objSO.CostItemID = _objBE.CostItemID;
                _objSO.Price = _objBE.Price;
                _objSO.SubPartType = _objBE.SubPartType;
                _objSO.YearOfManufacturer = _objBE.YearOfManufacturer;

            }
        }

        /// <summary>
        /// Mirror of the entity-to-service-object translator: it copies the same fields in the
        /// opposite direction under the same null guard, leaving the target at its defaults when
        /// the source is null. Every insert, update and delete path depends on it, so the two field
        /// lists must stay in step.
        /// </summary>
        private void TranslateAssetPartServiceObjectToBusinessEntity(AssetPartSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.AssetPart _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount is copied in both directions like any other field, so whatever the caller
                // sends goes to the data layer unchanged.
                _objBE.RCount = _objSO.RCount;
                _objBE.AssetPartID = _objSO.AssetPartID;
                _objBE.AssetID = _objSO.AssetID;
                _objBE.PartID = _objSO.PartID;
                _objBE.UsageType = _objSO.UsageType;
                _objBE.FuelViscosity = _objSO.FuelViscosity;
                _objBE.FuelViscosityUnitID = _objSO.FuelViscosityUnitID;
                _objBE.FuelViscosityTemp = _objSO.FuelViscosityTemp;
                _objBE.FuelViscosityTempUnitID = _objSO.FuelViscosityTempUnitID;
                _objBE.IsScrubberInstalled = _objSO.IsScrubberInstalled;
                _objBE.ScrubberType = _objSO.ScrubberType;
                _objBE.NoOfSettlingTanks = _objSO.NoOfSettlingTanks;
                _objBE.NoOfServiceTanks = _objSO.NoOfServiceTanks;
                _objBE.IsoFuelGrade = _objSO.IsoFuelGrade;
                _objBE.IsHomogenizerinstalled = _objSO.IsHomogenizerinstalled;
                _objBE.HomogenizerLocation = _objSO.HomogenizerLocation;
                _objBE.Configuration = _objSO.Configuration;
                _objBE.NumberOf = _objSO.NumberOf;
                // Creation fields come straight from the caller's object; the single insert later
                // overwrites them on the returned object with the stored values.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.lastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.Position = _objSO.Position;
                _objBE.FuelType = _objSO.FuelType;
                _objBE.PartType = _objSO.PartType;
                _objBE.PartName = _objSO.PartName;
                _objBE.SampleMatrix = _objSO.SampleMatrix;
                _objBE.ManufacturerID = _objSO.ManufacturerID;
                _objBE.ManufacturerOther = _objSO.ManufacturerOther;
                _objBE.ModelID = _objSO.ModelID;
                _objBE.ModelOther = _objSO.ModelOther;
                _objBE.SerialNo = _objSO.SerialNo;
                _objBE.ClientAssetIdentifier = _objSO.ClientAssetIdentifier;
                _objBE.OilManufacturerID = _objSO.OilManufacturerID;
                _objBE.OilManufacturerOther = _objSO.OilManufacturerOther;
                _objBE.OilBrandID = _objSO.OilBrandID;
                _objBE.OilBrandOther = _objSO.OilBrandOther;
                _objBE.OilGradeID = _objSO.OilGradeID;
                _objBE.OilGradeOther = _objSO.OilGradeOther;
                _objBE.OilAmount = _objSO.OilAmount;
                _objBE.OilUnitID = _objSO.OilUnitID;
                _objBE.OilGallons = _objSO.OilGallons;
                _objBE.OverhaulDate = _objSO.OverhaulDate;
                _objBE.CollantType = _objSO.CollantType;
                _objBE.Filters = _objSO.Filters;
                _objBE.FilterType = _objSO.FilterType;
                _objBE.CostItemID = _objSO.CostItemID;
                _objBE.Price = _objSO.Price;
                _objBE.SubPartType = _objSO.SubPartType;
                _objBE.YearOfManufacturer = _objSO.YearOfManufacturer;
            }
        }
    }
}
