/*
 * Serves HazardToCountry records, each pairing a HazardID with a Country value, as
 * HazardToCountrySO service objects backed by a HazardToCountryDataController. Reads map each
 * returned entity through TranslateHazardToCountryBusinessEntityToServiceObject, and writes map
 * incoming service objects through TranslateHazardToCountryServiceObjectToBusinessEntity before
 * the controller call. Each public method builds a fresh controller and the class keeps no fields,
 * so calls share no state here. Each public method logs failures with BVLogger and rethrows them.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class HazardToCountryService
    {
        /// <summary>
        /// A missing id does not produce null: if GetOne returns null the translate step copies
        /// nothing, and the caller receives the newly created HazardToCountrySO unfilled.
        /// </summary>
        public HazardToCountrySO GetHazardToCountryByHazardToCountryID(int id)
        {
            HazardToCountrySO _objSO = new HazardToCountrySO();
            try
            {
                
                HazardToCountryDataController _objController = new HazardToCountryDataController();
                HazardToCountry _objBE = _objController.GetOne(id);

                TranslateHazardToCountryBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // Logging happens before the bare throw, which keeps the original exception and
                // stack trace; dropping the throw would return the unfilled object as if the
                // lookup succeeded.
                BVLogger.LogException("Error in OblavanServiceLibrary HazardToCountryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// The result is built from the controller's list, so its size and order follow what
        /// GetMany returns, not the ids passed in.
        /// </summary>
        public List<HazardToCountrySO> GetManyHazardToCountry(List<int> id)
        {
            List<HazardToCountrySO> _objList = new List<HazardToCountrySO>();
            try
            {
                HazardToCountryDataController _objController = new HazardToCountryDataController();
                List<HazardToCountry> _objBEList = _objController.GetMany(id);
                foreach (HazardToCountry _objBE in _objBEList)
                {
                    // Each entity gets its own service object; sharing one would leave every entry
                    // pointing at the values of the last mapping.
                    HazardToCountrySO _objSO = new HazardToCountrySO();
                    TranslateHazardToCountryBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardToCountryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }

        /// <summary>
        /// Maps every entity GetAll returns, holding both lists in memory until the method returns.
        /// </summary>
        public List<HazardToCountrySO> GetAllHazardToCountry()
        {
            List<HazardToCountrySO> _objList = new List<HazardToCountrySO>();
            try
            {
                HazardToCountryDataController _objController = new HazardToCountryDataController();
                List<HazardToCountry> _objBEList = _objController.GetAll();
                foreach (HazardToCountry _objBE in _objBEList)
                {
                    HazardToCountrySO _objSO = new HazardToCountrySO();
                    TranslateHazardToCountryBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardToCountryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }

        /// <summary>
        /// Returns the caller's own HazardToCountrySO after changing it in place. Only
        /// HazardToCountryID is copied back from the inserted entity; HazardID, Country and the
        /// other fields keep what the caller sent, even if the controller altered them during the
        /// insert.
        /// </summary>
        public HazardToCountrySO InsertHazardToCountry(HazardToCountrySO HazardToCountry)
        {
            try
            {
                HazardToCountry _objBE = new HazardToCountry();
                TranslateHazardToCountryServiceObjectToBusinessEntity(HazardToCountry, ref _objBE);
                HazardToCountryDataController _objController = new HazardToCountryDataController();
                HazardToCountry _objRequiredBE = _objController.InsertOne(_objBE);
                // A null result from InsertOne would throw here, and the catch logs and rethrows
                // it.
                HazardToCountry.HazardToCountryID = _objRequiredBE.HazardToCountryID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardToCountryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return HazardToCountry;
        }


        /// <summary>
        /// Returns new service objects built from the entities InsertMany returns and leaves the
        /// input list and its objects untouched, so callers must read new ids from the result. A
        /// null list throws at the foreach and is logged and rethrown.
        /// </summary>
        public List<HazardToCountrySO> InsertManyHazardToCountry(List<HazardToCountrySO> HazardToCountry)
        {
            List<HazardToCountrySO> _objList = new List<HazardToCountrySO>();
            try
            {
                List<HazardToCountry> _objBEList = new List<HazardToCountry>();
                foreach (HazardToCountrySO _objSO in HazardToCountry)
                {
                    HazardToCountry _objBE = new HazardToCountry();
                    TranslateHazardToCountryServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                // Mapping finishes before the controller exists, so a mapping error means no
                // insert is attempted.
                HazardToCountryDataController _objController = new HazardToCountryDataController();
                List<HazardToCountry> _objRequiredBEList = _objController.InsertMany(_objBEList);
                foreach (HazardToCountry _objBE in _objRequiredBEList)
                {
                    HazardToCountrySO _objSO = new HazardToCountrySO();
                    TranslateHazardToCountryBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardToCountryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }
        /// <summary>
        /// All five mapped fields, RCount and ActionRequired included, go to UpdateOne exactly as
        /// the caller set them; no stored values are read to fill gaps.
        /// </summary>
        public void UpdateHazardToCountry(HazardToCountrySO HazardToCountry)
        {
            try
            {
                HazardToCountry _objBE = new HazardToCountry();
                TranslateHazardToCountryServiceObjectToBusinessEntity(HazardToCountry, ref _objBE);
                HazardToCountryDataController _objController = new HazardToCountryDataController();
                _objController.UpdateOne(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardToCountryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Maps the full list first and sends it in one UpdateMany call, keeping the caller's
        /// order.
        /// </summary>
        public void UpdateManyHazardToCountry(List<HazardToCountrySO> HazardToCountry)
        {
            try
            {
                List<HazardToCountry> _objBEList = new List<HazardToCountry>();
                foreach (HazardToCountrySO _objSO in HazardToCountry)
                {
                    HazardToCountry _objBE = new HazardToCountry();
                    TranslateHazardToCountryServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                HazardToCountryDataController _objController = new HazardToCountryDataController();
                _objController.UpdateMany(_objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardToCountryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The complete entity is passed to DeleteOne, not just HazardToCountryID.
        /// </summary>
        public void DeleteHazardToCountry(HazardToCountrySO HazardToCountry)
        {
            try
            {
                HazardToCountry _objBE = new HazardToCountry();
                TranslateHazardToCountryServiceObjectToBusinessEntity(HazardToCountry, ref _objBE);
                HazardToCountryDataController _objController = new HazardToCountryDataController();
                _objController.DeleteOne(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardToCountryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Same mapping loop as the batch update, then one DeleteMany call for the whole list.
        /// </summary>
        public void DeleteManyHazardToCountry(List<HazardToCountrySO> HazardToCountry)
        {
            try
            {
                List<HazardToCountry> _objBEList = new List<HazardToCountry>();
                foreach (HazardToCountrySO _objSO in HazardToCountry)
                {
                    HazardToCountry _objBE = new HazardToCountry();
                    TranslateHazardToCountryServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                HazardToCountryDataController _objController = new HazardToCountryDataController();
                _objController.DeleteMany(_objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardToCountryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The search parameter is passed through untouched; returning from inside the try means a
        /// result is produced only when search and mapping both succeed.
        /// </summary>
        public List<HazardToCountrySO> HazardToCountrySearch(WCFSearchParameter parameter)
        {
            try
            {
                List<HazardToCountrySO> _objListSO = new List<HazardToCountrySO>();
                HazardToCountryDataController _objController = new HazardToCountryDataController();
                List<HazardToCountry> _objListBE = _objController.Search(parameter);
                foreach (HazardToCountry _objBE in _objListBE)
                {
                    HazardToCountrySO _objSO = new HazardToCountrySO();
                    TranslateHazardToCountryBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }
                return _objListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardToCountryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Maps the input list to entities, sends it to the controller's
        /// ProcessManyHazardToCountryXML in one call, and turns the returned entities into new
        /// service objects; the output follows the controller's result, not the input.
        /// </summary>
        public List<HazardToCountrySO> ProcessManyHazardToCountryXML(List<HazardToCountrySO> items)
        {
            List<HazardToCountrySO> _objList = new List<HazardToCountrySO>();
            try
            {

                List<HazardToCountry> _objListBE = new List<HazardToCountry>();

                foreach (HazardToCountrySO _objSO in items)
                {
                    HazardToCountry _objBE = new HazardToCountry();
                    TranslateHazardToCountryServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objListBE.Add(_objBE);
                }

                HazardToCountryDataController _objController = new HazardToCountryDataController();
                List<HazardToCountry> _objRequiredBEList = _objController.ProcessManyHazardToCountryXML(_objListBE);

                foreach (HazardToCountry _objBE in _objRequiredBEList)
                {
                    HazardToCountrySO _objSO = new HazardToCountrySO();
                    TranslateHazardToCountryBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objList.Add(_objSO);
                }


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardToCountryService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }
        /// <summary>
        /// This function translates bussiness entity objects into service object
        /// </summary>
        /// <param name="_objBE">Source object, i.e. bussiness entity object</param>
        /// <param name="_objSO">Destination object, i.e. service object</param>
        /// <remarks>"source object" should not be null</remarks>
        private void TranslateHazardToCountryBusinessEntityToServiceObject(HazardToCountry _objBE, ref HazardToCountrySO _objSO)
        {
            // If either argument is null nothing is copied and no exception is raised, which is
            // how a missing row becomes an unfilled service object. The destination is filled in
            // place.
            if (_objBE != null && _objSO != null)
            {
                // Five properties are copied one for one. A new property on HazardToCountry or
                // HazardToCountrySO must be added here and in the reverse method, or its value is
                // dropped silently on that path.
                _objSO.RCount = _objBE.RCount;
        
                _objSO.HazardToCountryID = _objBE.HazardToCountryID;
        
                _objSO.HazardID = _objBE.HazardID;
        
                _objSO.Country = _objBE.Country;
        
                _objSO.ActionRequired = _objBE.ActionRequired;
            
			}
        }

        /// <summary>
        /// This function translates service object into bussiness entity object
        /// </summary>
        /// <param name="_objSO">Source object, i.e. service object</param>
        /// <param name="_objBE">Destination object, i.e. bussiness entity object</param>
        /// <remarks>"source object" should not be null</remarks>
        private void TranslateHazardToCountryServiceObjectToBusinessEntity(HazardToCountrySO _objSO, ref HazardToCountry _objBE)
        {
            // Same guard and the same five properties as the method above, in the same order, so
            // every field of a service object reaches the entity sent to the controller.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
        
                _objBE.HazardToCountryID = _objSO.HazardToCountryID;
        
                _objBE.HazardID = _objSO.HazardID;
        
                _objBE.Country = _objSO.Country;
        
                _objBE.ActionRequired = _objSO.ActionRequired;
            
			}
        }
    }
}
