/*
 * Exposes create, read, update, delete and search operations for currency rate conversion records,
 * keyed by int IDs. Each public method builds a CurrencyRateConversionDataController and converts
 * between CurrencyRateConversionSO and the CurrencyRateConversion business entity around its call.
 * Reads and search convert entities to service objects, and writes convert service objects to
 * entities. Both conversions go through the two private translate methods at the end. Exceptions
 * are logged with one shared message and rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no state; each method creates its own data controller.
    /// </summary>
    public class CurrencyRateConversionService
    {
        /// <summary>
        /// Nothing is initialised here, so a new instance is ready for use at once.
        /// </summary>
        public CurrencyRateConversionService()
        {

        }
        #region "READ"

        /// <summary>
        /// Looks up one record by int ID and copies it into a service object created before the
        /// lookup. When the controller returns null, that object comes back with default values
        /// instead of null.
        /// </summary>
        public CurrencyRateConversionSO GetCurrencyRateConversionByCurrencyRateConversionID(int id)
        {
            CurrencyRateConversionSO _objSO = new CurrencyRateConversionSO();
            try
            {
                CurrencyRateConversion _objBE = new CurrencyRateConversionDataController().GetOne(id);
                TranslateCurrencyRateConversionBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // throw; keeps the original exception and stack trace for the caller after
                // logging.
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyRateConversionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }

        /// <summary>
        /// Produces one service object per entity the controller returns for the ID list, in that
        /// order. Duplicate or unknown IDs affect the result only through what GetMany yields.
        /// </summary>
        public List<CurrencyRateConversionSO> GetManyCurrencyRateConversion(List<int> id)
        {
            List<CurrencyRateConversionSO> _lstSO = new List<CurrencyRateConversionSO>();
            try
            {
                CurrencyRateConversionSO _objSO = null;
                foreach (CurrencyRateConversion _objBE in new CurrencyRateConversionDataController().GetMany(id))
                {
                    // A new instance each pass keeps list entries independent of each other.
                    _objSO = new CurrencyRateConversionSO();
                    TranslateCurrencyRateConversionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyRateConversionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Converts every entity from GetAll; with no records the list is empty, not null.
        /// </summary>
        public List<CurrencyRateConversionSO> GetAllCurrencyRateConversion()
        {
            List<CurrencyRateConversionSO> _lstSO = new List<CurrencyRateConversionSO>();
            try
            {
                CurrencyRateConversionSO _objSO = null;
                foreach (CurrencyRateConversion _objBE in new CurrencyRateConversionDataController().GetAll())
                {
                    _objSO = new CurrencyRateConversionSO();
                    TranslateCurrencyRateConversionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyRateConversionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        #endregion

        #region "WRITE"

        /// <summary>
        /// Inserts a translated copy of the caller's object, then copies the stored CreatedBy,
        /// CreatedOn and new ID onto the caller's object and returns that same object. Other stored
        /// values are not read back.
        /// </summary>
        public CurrencyRateConversionSO InsertCurrencyRateConversion(CurrencyRateConversionSO CurrencyRateConversion)
        {
            try
            {
                CurrencyRateConversion _objInsBE = new CurrencyRateConversion();
                TranslateCurrencyRateConversionServiceObjectToBusinessEntity(CurrencyRateConversion, ref _objInsBE);
                CurrencyRateConversion _objBE = new CurrencyRateConversionDataController().InsertOne(_objInsBE);
                CurrencyRateConversion.CreatedBy = _objBE.CreatedBy;
                CurrencyRateConversion.CreatedOn = _objBE.CreatedOn;
                // After this line the caller's object carries the key assigned at insert, so it
                // can be passed straight to update or delete.
                CurrencyRateConversion.CurrencyRateConversionID = _objBE.CurrencyRateConversionID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyRateConversionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return CurrencyRateConversion;
        }

        /// <summary>
        /// Translates every input item before one InsertMany call. It then returns fresh service
        /// objects from the controller's results, so the input objects keep their original IDs.
        /// </summary>
        public List<CurrencyRateConversionSO> InsertManyCurrencyRateConversion(List<CurrencyRateConversionSO> CurrencyRateConversion)
        {
            List<CurrencyRateConversionSO> _lstSO = new List<CurrencyRateConversionSO>();
            try
            {
                List<CurrencyRateConversion> _lstInsBE = new List<CurrencyRateConversion>();
                foreach (CurrencyRateConversionSO obj in CurrencyRateConversion)
                {
                    CurrencyRateConversion _objInsBE = new CurrencyRateConversion();
                    TranslateCurrencyRateConversionServiceObjectToBusinessEntity(obj, ref _objInsBE);
                    _lstInsBE.Add(_objInsBE);
                }
                // The result list follows the entities InsertMany returns, not the input list.
                CurrencyRateConversionSO _objSO = null;
                foreach (CurrencyRateConversion _objBE in new CurrencyRateConversionDataController().InsertMany(_lstInsBE))
                {
                    _objSO = new CurrencyRateConversionSO();
                    TranslateCurrencyRateConversionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _lstSO.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyRateConversionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _lstSO;
        }

        /// <summary>
        /// Copies all fields, including the audit fields, from the caller's object into a new
        /// entity and sends it to UpdateOne as is.
        /// </summary>
        public void UpdateCurrencyRateConversion(CurrencyRateConversionSO CurrencyRateConversion)
        {
            try
            {
                CurrencyRateConversion _objUpdBE = new CurrencyRateConversion();
                TranslateCurrencyRateConversionServiceObjectToBusinessEntity(CurrencyRateConversion, ref _objUpdBE);
                new CurrencyRateConversionDataController().UpdateOne(_objUpdBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyRateConversionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole list is converted before UpdateMany runs, so a failure during conversion
        /// happens before any update is sent.
        /// </summary>
        public void UpdateManyCurrencyRateConversion(List<CurrencyRateConversionSO> CurrencyRateConversion)
        {
            try
            {
                List<CurrencyRateConversion> _lstUpdBE = new List<CurrencyRateConversion>();
                foreach (CurrencyRateConversionSO obj in CurrencyRateConversion)
                {
                    CurrencyRateConversion _objUpdBE = new CurrencyRateConversion();
                    TranslateCurrencyRateConversionServiceObjectToBusinessEntity(obj, ref _objUpdBE);
                    _lstUpdBE.Add(_objUpdBE);
                }
                new CurrencyRateConversionDataController().UpdateMany(_lstUpdBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyRateConversionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletion receives a full entity built from the service object, not only its ID.
        /// </summary>
        public void DeleteCurrencyRateConversion(CurrencyRateConversionSO CurrencyRateConversion)
        {
            try
            {
                CurrencyRateConversion _objDelBE = new CurrencyRateConversion();
                TranslateCurrencyRateConversionServiceObjectToBusinessEntity(CurrencyRateConversion, ref _objDelBE);
                new CurrencyRateConversionDataController().DeleteOne(_objDelBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyRateConversionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// One DeleteMany call for the whole converted list, matching the UpdateMany pattern.
        /// </summary>
        public void DeleteManyCurrencyRateConversion(List<CurrencyRateConversionSO> CurrencyRateConversion)
        {
            try
            {
                List<CurrencyRateConversion> _lstDelBE = new List<CurrencyRateConversion>();
                foreach (CurrencyRateConversionSO obj in CurrencyRateConversion)
                {
                    CurrencyRateConversion _objDelBE = new CurrencyRateConversion();
                    TranslateCurrencyRateConversionServiceObjectToBusinessEntity(obj, ref _objDelBE);
                    _lstDelBE.Add(_objDelBE);
                }
                new CurrencyRateConversionDataController().DeleteMany(_lstDelBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyRateConversionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// Gives the search parameter to the controller untouched and converts each matching
        /// entity; the result is returned from inside the try.
        /// </summary>
        public List<CurrencyRateConversionSO> CurrencyRateConversionSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<CurrencyRateConversionSO> _searchResult = new List<CurrencyRateConversionSO>();
                foreach (CurrencyRateConversion _objBE in new CurrencyRateConversionDataController().Search(parameter))
                {
                    CurrencyRateConversionSO _objSO = new CurrencyRateConversionSO();
                    TranslateCurrencyRateConversionBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _searchResult.Add(_objSO);
                }
                return _searchResult;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary CurrencyRateConversionService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region "Translate Methods"

        /// <summary>
        /// Convert BE objects that is coming from Business Logic layer to service objects that is Going to UI layer
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateCurrencyRateConversionBusinessEntityToServiceObject(CurrencyRateConversion _objBE, ref CurrencyRateConversionSO _objSO)
        {
            // Copies nothing when either side is null, without raising an error; otherwise it
            // fills the existing service object field by field.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.CurrencyRateConversionID = _objBE.CurrencyRateConversionID;
                _objSO.FromCurrencyID = _objBE.FromCurrencyID;
                _objSO.ToCurrencyID = _objBE.ToCurrencyID;
                // Ratio, StartDate and EndDate are copied unchanged. No conversion arithmetic or
                // date-range check is done in this service.
                _objSO.Ratio = _objBE.Ratio;
                _objSO.StartDate = _objBE.StartDate;
                _objSO.EndDate = _objBE.EndDate;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.Flags = _objBE.Flags;
            }
        }

        /// <summary>
        /// Convert Service Objects that arrive from UI layer to BusinessEntity to BusinessLogic Layer
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateCurrencyRateConversionServiceObjectToBusinessEntity(CurrencyRateConversionSO _objSO, ref CurrencyRateConversion _objBE)
        {
            // Mirrors the method above field for field. Keeping both lists identical ensures a
            // record read and then written back keeps all its values.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.CurrencyRateConversionID = _objSO.CurrencyRateConversionID;
                _objBE.FromCurrencyID = _objSO.FromCurrencyID;
                _objBE.ToCurrencyID = _objSO.ToCurrencyID;
                _objBE.Ratio = _objSO.Ratio;
                _objBE.StartDate = _objSO.StartDate;
                _objBE.EndDate = _objSO.EndDate;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.Flags = _objSO.Flags;
            }
        }

        #endregion
        #endregion
    }
}
