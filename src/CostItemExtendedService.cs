/*
 * Exposes create, read, update, delete, search and batch operations for cost item extended
 * records. It translates between the service object CostItemExtendedSO and the business entity
 * CostItemExtended, and hands storage to CostItemExtendedDataController. Incoming objects pass
 * through TranslateCostItemExtendedServiceObjectToBusinessEntity before the controller call.
 * Whatever entities the controller returns pass through
 * TranslateCostItemExtendedBusinessEntityToServiceObject on the way out. The class keeps no fields
 * and each public method builds its own controller, so calls share no state and need no set order.
 * Every public method logs any exception through BVLogger and rethrows it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using Infragistics.Documents.Excel;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class CostItemExtendedService
    {
        #region CostItemExtended

        /// <summary>
        /// Loads one record by its key. If the controller yields null, the translator copies
        /// nothing and the caller receives a default-constructed CostItemExtendedSO instead of
        /// null. So a missing record is not signalled by a null return.
        /// </summary>
        public CostItemExtendedSO GetCostItemExtendedByCostItemExtendedID(int id)
        {
            CostItemExtendedSO _objSO = new CostItemExtendedSO();

            try
            {
                // The newly constructed entity is replaced by the controller's result on the next
                // line; it only gives the variable a starting value.
                CostItemExtendedDataController _objDAC = new CostItemExtendedDataController(); CostItemExtended _objBE = new CostItemExtended();
                _objBE = _objDAC.GetOne(id);
                // Copies into the _objSO created above. The translator fills that object in place
                // and does not assign a new one through the ref parameter.
                TranslateCostItemExtendedBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // Logging followed by a bare throw keeps the original exception and its stack
                // trace for the caller. Failures are never turned into empty or partial results by
                // this service.
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Fetches the records for the given keys and translates each one. The result's count and
        /// order follow what GetMany returns, not the input list. How duplicate or unknown ids are
        /// treated is decided by the controller. An empty controller result gives an empty list.
        /// </summary>
        public List<CostItemExtendedSO> GetManyCostItemExtended(List<int> id)
        {
            List<CostItemExtendedSO> _objLstRes = new List<CostItemExtendedSO>();

            try
            {
                CostItemExtendedDataController _objDAC = new CostItemExtendedDataController();
                List<CostItemExtended> _objLstBE = _objDAC.GetMany(id);

                foreach (CostItemExtended _objBE in _objLstBE)
                {
                    // A new service object per entity keeps each list element a separate instance
                    // instead of one object repeated.
                    CostItemExtendedSO _objSO = new CostItemExtendedSO();
                    TranslateCostItemExtendedBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstRes.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objLstRes;
        }

        /// <summary>
        /// Same translation loop as GetManyCostItemExtended, run over everything the controller's
        /// GetAll returns.
        /// </summary>
        public List<CostItemExtendedSO> GetAllCostItemExtended()
        {
            List<CostItemExtendedSO> _objLstRes = new List<CostItemExtendedSO>();
            try
            {
                CostItemExtendedDataController _objDAC = new CostItemExtendedDataController();
                List<CostItemExtended> _objLstBE = _objDAC.GetAll();

                foreach (CostItemExtended _objBE in _objLstBE)
                {
                    CostItemExtendedSO _objSO = new CostItemExtendedSO();
                    TranslateCostItemExtendedBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstRes.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objLstRes;
        }

        /// <summary>
        /// Searches one named field for any of several values. The values, the entity name and the
        /// field are combined by HelperMethods.XMLStringBuilder. searchField is also passed on
        /// separately, together with extraParameter, which is an empty string when the caller omits
        /// it.
        /// </summary>
        public List<CostItemExtendedSO> GetManyCostItemExtendedsByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            try
            {
                List<CostItemExtendedSO> _objLst = new List<CostItemExtendedSO>();

                CostItemExtendedDataController _objDAC = new CostItemExtendedDataController();
                List<CostItemExtended> _objLstBAL = _objDAC.GetManyCostItemExtendedsByField(HelperMethods.XMLStringBuilder("CostItemExtended", searchField, searchValues), searchField, extraParameter);

                foreach (CostItemExtended _objBAL in _objLstBAL)
                {
                    CostItemExtendedSO _objSO = new CostItemExtendedSO();
                    TranslateCostItemExtendedBusinessEntityToServiceObject(_objBAL, ref _objSO);
                    _objLst.Add(_objSO);
                }

                return _objLst;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Inserts one record and returns the same instance the caller passed in, not a copy. Only
        /// CreatedBy, CreatedOn and CostItemExtendedID are copied back from the entity the
        /// controller returns. Every other field keeps the value the caller sent, even if the
        /// controller changed it on the entity.
        /// </summary>
        public CostItemExtendedSO InsertCostItemExtended(CostItemExtendedSO costItemExtended)
        {
            try
            {
                CostItemExtended _objBE = new CostItemExtended();
                TranslateCostItemExtendedServiceObjectToBusinessEntity(costItemExtended, ref _objBE);

                CostItemExtendedDataController _objDAC = new CostItemExtendedDataController(); _objBE = _objDAC.InsertOne(_objBE);
                costItemExtended.CreatedBy = _objBE.CreatedBy;
                costItemExtended.CreatedOn = _objBE.CreatedOn;
                costItemExtended.CostItemExtendedID = _objBE.CostItemExtendedID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return costItemExtended;
        }

        /// <summary>
        /// Unlike InsertCostItemExtended, the caller's objects are left untouched. The result is a
        /// new list translated from the entities InsertMany returns, so any values the controller
        /// sets are visible only in that returned list.
        /// </summary>
        public List<CostItemExtendedSO> InsertManyCostItemExtended(List<CostItemExtendedSO> costItemExtended)
        {
            List<CostItemExtendedSO> _objLstRes = new List<CostItemExtendedSO>();

            try
            {
                List<CostItemExtended> _objLstBE = new List<CostItemExtended>();
                // A null element is not rejected here. The translator skips it, and a default
                // entity with no copied values is added in its place. A null list throws on
                // enumeration and is logged and rethrown.
                foreach (CostItemExtendedSO _objSO in costItemExtended)
                {
                    CostItemExtended _objBE = new CostItemExtended();
                    TranslateCostItemExtendedServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objLstBE.Add(_objBE);
                }

                CostItemExtendedDataController _objDAC = new CostItemExtendedDataController();
                // All entities go to the controller in one InsertMany call, after every input has
                // been translated.
                List<CostItemExtended> _objLstBal = _objDAC.InsertMany(_objLstBE);

                foreach (CostItemExtended _objBE in _objLstBal)
                {
                    CostItemExtendedSO _objSO = new CostItemExtendedSO();
                    TranslateCostItemExtendedBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstRes.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objLstRes;
        }

        /// <summary>
        /// Translates the whole object, including CostItemExtendedID and the created and
        /// last-updated fields, and hands it to UpdateOne. Nothing is copied back to the caller's
        /// object, and there is no result to check.
        /// </summary>
        public void UpdateCostItemExtended(CostItemExtendedSO costItemExtended)
        {
            try
            {
                CostItemExtended _objBE = new CostItemExtended();
                TranslateCostItemExtendedServiceObjectToBusinessEntity(costItemExtended, ref _objBE);

                CostItemExtendedDataController _objDAC = new CostItemExtendedDataController();
                _objDAC.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Every object is translated first and then passed in a single UpdateMany call. Null
        /// elements become default entities, as in the other batch methods.
        /// </summary>
        public void UpdateManyCostItemExtended(List<CostItemExtendedSO> costItemExtended)
        {
            try
            {
                List<CostItemExtended> _objLstBE = new List<CostItemExtended>();
                foreach (CostItemExtendedSO _objSO in costItemExtended)
                {
                    CostItemExtended _objBE = new CostItemExtended();
                    TranslateCostItemExtendedServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objLstBE.Add(_objBE);
                }

                CostItemExtendedDataController _objDAC = new CostItemExtendedDataController();
                _objDAC.UpdateMany(_objLstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Delete goes through the same full translation as update, so the controller receives a
        /// complete entity rather than only its key.
        /// </summary>
        public void DeleteCostItemExtended(CostItemExtendedSO costItemExtended)
        {
            try
            {
                CostItemExtended _objBE = new CostItemExtended();
                TranslateCostItemExtendedServiceObjectToBusinessEntity(costItemExtended, ref _objBE);

                CostItemExtendedDataController _objDAC = new CostItemExtendedDataController();
                _objDAC.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the whole entity list first, then removes the records in one DeleteMany call.
        /// </summary>
        public void DeleteManyCostItemExtended(List<CostItemExtendedSO> costItemExtended)
        {
            try
            {
                List<CostItemExtended> _objLstBE = new List<CostItemExtended>();
                foreach (CostItemExtendedSO _objSO in costItemExtended)
                {
                    CostItemExtended _objBE = new CostItemExtended();
                    TranslateCostItemExtendedServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objLstBE.Add(_objBE);
                }

                CostItemExtendedDataController _objDAC = new CostItemExtendedDataController();
                _objDAC.DeleteMany(_objLstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //SEARCH
        public List<CostItemExtendedSO> CostItemExtendedSearch(WCFSearchParameter parameter)
        {
            // The WCFSearchParameter reaches the controller's Search unchanged. This method only
            // translates the matching entities and adds no filtering of its own.
            try
            {
                List<CostItemExtendedSO> SOs = new List<CostItemExtendedSO>();
                CostItemExtendedDataController ctrl = new CostItemExtendedDataController();
                List<CostItemExtended> Entities = ctrl.Search(parameter);
                foreach (CostItemExtended Entity in Entities)
                {
                    CostItemExtendedSO _objSO = new CostItemExtendedSO();
                    TranslateCostItemExtendedBusinessEntityToServiceObject(Entity, ref _objSO);
                    SOs.Add(_objSO);
                }

                return SOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemExtendedService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends a batch to the controller's ProcessManyCostItemExtendedXML and returns
        /// translations of the entities it gives back. The output can therefore differ from the
        /// input in length, order and values.
        /// </summary>
        public List<CostItemExtendedSO> ProcessManyCostItemExtendedXML(List<CostItemExtendedSO> items)
        {
            List<CostItemExtendedSO> _objLstRes = new List<CostItemExtendedSO>();
            try
            {
                List<CostItemExtended> _objLstBE = new List<CostItemExtended>();
                foreach (CostItemExtendedSO _objSO in items)
                {
                    CostItemExtended _objBE = new CostItemExtended();
                    TranslateCostItemExtendedServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objLstBE.Add(_objBE);
                }

                CostItemExtendedDataController _objDAC = new CostItemExtendedDataController();
                // The returned list, not _objLstBE, drives the output, so entities the controller
                // adds or drops show up accordingly.
                List<CostItemExtended> _objLstBal = _objDAC.ProcessManyCostItemExtendedXML(_objLstBE);

                foreach (CostItemExtended _objBE in _objLstBal)
                {
                    CostItemExtendedSO _objSO = new CostItemExtendedSO();
                    TranslateCostItemExtendedBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objLstRes.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objLstRes;
        }

        /// <summary>
        /// Copies every field one-to-one from entity to service object and overwrites the target's
        /// values. If either argument is null, nothing is copied and no error is raised. A property
        /// added to either type needs a line here and in the reverse translator, or its value is
        /// silently lost across the service boundary.
        /// </summary>
        private void TranslateCostItemExtendedBusinessEntityToServiceObject(CostItemExtended _objBE, ref CostItemExtendedSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.CostItemExtendedID = _objBE.CostItemExtendedID;
                _objSO.CostCode = _objBE.CostCode;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.CostDesc = _objBE.CostDesc;
                _objSO.FromQty = _objBE.FromQty;
                _objSO.ToQty = _objBE.ToQty;
                _objSO.CostAmount = _objBE.CostAmount;
                _objSO.PortionSize = _objBE.PortionSize;
                _objSO.MinCostAmount = _objBE.MinCostAmount;
                _objSO.MaxCostAmount = _objBE.MaxCostAmount;
                _objSO.PriceByValueUnit = _objBE.PriceByValueUnit;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirror of the entity-to-service-object copy, field for field in the same order. The
        /// audit fields CreatedOn, CreatedBy, LastUpdatedOn and LastUpdatedBy are copied as well,
        /// so whatever the caller supplies for them reaches the controller on insert, update and
        /// delete.
        /// </summary>
        private void TranslateCostItemExtendedServiceObjectToBusinessEntity(CostItemExtendedSO _objSO, ref CostItemExtended _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.CostItemExtendedID = _objSO.CostItemExtendedID;

                // The remaining fields are copied exactly as given, with no range or consistency
                // checks. For example, FromQty, ToQty, MinCostAmount and MaxCostAmount reach the
                // controller in whatever relation the caller set them.
                _objBE.CostCode = _objSO.CostCode;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.CostDesc = _objSO.CostDesc;
                _objBE.FromQty = _objSO.FromQty;
                _objBE.ToQty = _objSO.ToQty;
                _objBE.CostAmount = _objSO.CostAmount;
                _objBE.PortionSize = _objSO.PortionSize;
                _objBE.MinCostAmount = _objSO.MinCostAmount;
                _objBE.MaxCostAmount = _objSO.MaxCostAmount;
                _objBE.PriceByValueUnit = _objSO.PriceByValueUnit;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
