using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class StorageService
    {

        #region "CRUD functionality"
        /// <summary>
        /// Function to delete the CostItemUnit
        /// </summary>
        /// <param name="CostItemUnit">Full object of CostItemUnitSO</param>        
        public void DeleteCostItemUnit(CostItemUnitSO CostItemUnit)
        {
            // Any failure here, including one from the translation, is logged and then rethrown
            // with a bare throw, so the caller sees the original exception and stack trace.
            try
            {
                // A fresh entity is built for each call, so nothing from an earlier request can
                // carry over into this delete.
                CostItemUnit _CostItemUnit = new CostItemUnit();
                // Every field is copied across, not just the key, so the data layer receives the
                // whole record as the client sent it.
                TranslateCostItemUnitServiceObjectToBusinessEntity(CostItemUnit, ref _CostItemUnit);
                CostItemUnitDataController _CostItemUnitDataController = new CostItemUnitDataController();
                _CostItemUnitDataController.DeleteOne(_CostItemUnit);

            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemUnitService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }
        }

        /// <summary>
        /// Function to delete many CostItemUnits
        /// </summary>
        /// <param name="CostItemUnit">list of full object of CostItemUnit</param>        
        public void DeleteManyCostItemUnit(List<CostItemUnitSO> CostItemUnit)
        {
            // A null list makes the foreach throw before the data layer is called; the exception
            // is logged and rethrown like any other.
            try
            {
                // All items are translated before anything is deleted, so a failure while
                // translating leaves the data untouched.
                List<CostItemUnit> _CostItemUnitList = new List<CostItemUnit>();
                foreach (CostItemUnitSO _CostItemUnitSO in CostItemUnit)
                {
                    CostItemUnit _CostItemUnit = new CostItemUnit();
                    TranslateCostItemUnitServiceObjectToBusinessEntity(_CostItemUnitSO, ref _CostItemUnit);
                    
                    _CostItemUnitList.Add(_CostItemUnit);
                }

                CostItemUnitDataController _CostItemUnitDataController = new CostItemUnitDataController();
                // The whole list goes to the data layer in one call, even when it is empty.
                _CostItemUnitDataController.DeleteMany(_CostItemUnitList);

            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemUnitService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }

        }



        #endregion

        #region Paging Search
        /// <summary>
        /// Function to Search
        /// </summary>
        /// <param name="parameter">Full object of WCFSearchParameter</param>        
        public List<CostItemUnitSO> CostItemUnitSearch(WCFSearchParameter parameter)
        {
            // A null result from the data layer would throw in the foreach, and that exception is
            // logged and rethrown.
            try
            {
                CostItemUnitDataController _CostItemUnitDataController = new CostItemUnitDataController();
                List<CostItemUnit> _CostItemUnitList = _CostItemUnitDataController.Search(parameter);

                // The output keeps the order the data layer returned, one service object per
                // entity, so any paging order from the search is preserved.
                List<CostItemUnitSO> _CostItemUnitListSO = new List<CostItemUnitSO>();
                foreach (CostItemUnit _CostItemUnit in _CostItemUnitList)
                {
                    CostItemUnitSO _CostItemUnitSO = new CostItemUnitSO();
                    TranslateCostItemUnitBusinessEntityToServiceObject(_CostItemUnit, ref _CostItemUnitSO);

                    _CostItemUnitListSO.Add(_CostItemUnitSO);
                }
                return _CostItemUnitListSO;
            }
            catch (Exception dalLayerEx)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CostItemUnitService Class -> BraveNor.LIMS.ServicesLibrary", dalLayerEx);
                throw;
            }

        }

        #endregion

        #region "Translate methods"
        /// <summary>
        /// Function to Convert or transfer valuesfrom Business Entity to Service Object.
        /// </summary>
        /// <param name="_objBE">the address which is holds the value of Business Entity</param>
        /// <param name="_objSO">the address which is used to assign the Business Entity value to service object</param>
        private void TranslateCostItemUnitBusinessEntityToServiceObject(CostItemUnit _objBE, ref CostItemUnitSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.Active = _objBE.Active;
            _objSO.CostItemUnitID = _objBE.CostItemUnitID;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.UnitAbbreviation = _objBE.UnitAbbreviation;
            _objSO.UnitName = _objBE.UnitName;
        }

        /// <summary>
        /// Function to convert the Service Object to Business Entity
        /// </summary>
        /// <param name="_objSO">the address which is holds the value of Service Object</param>
        /// <param name="_objBE">the address which is used to assign the service object value to Business Entity</param>
        private void TranslateCostItemUnitServiceObjectToBusinessEntity(CostItemUnitSO _objSO, ref CostItemUnit _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.Active = _objSO.Active;
            _objBE.CostItemUnitID = _objSO.CostItemUnitID;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.UnitAbbreviation = _objSO.UnitAbbreviation;
            _objBE.UnitName = _objSO.UnitName;
        }
        #endregion

    }

}
