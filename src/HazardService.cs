/*
 * Serves Hazard records as HazardSO service objects by delegating storage work to a
 * HazardDataController and copying fields between the two shapes. Read methods take entities from
 * the controller and pass each through TranslateHazardBusinessEntityToServiceObject. Write methods
 * first map incoming service objects with TranslateHazardServiceObjectToBusinessEntity, then hand
 * the entities to the controller. Each public method creates its own controller and the class has
 * no fields, so nothing is shared between calls here. Each public method logs any exception
 * through BVLogger and rethrows it, so failures still reach the caller.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using System;
using System.Collections.Generic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class HazardService
    {
        /// <summary>
        /// Returns a HazardSO even when the controller finds nothing. If GetOne yields null, the
        /// translate method's null check skips every copy, and the caller gets the unfilled object
        /// created below, so a null check on the result cannot detect a missing id.
        /// </summary>
        public HazardSO GetHazardByHazardID(int id)
        {
            HazardSO _objSO = new HazardSO();
            try
            {
                
                HazardDataController _objController = new HazardDataController();
                Hazard _objBE = _objController.GetOne(id);

                TranslateHazardBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the same exception with its original stack trace after
                // logging; without it the error would be swallowed and the caller would receive
                // the unfilled HazardSO as if the lookup had worked.
                BVLogger.LogException("Error in OblavanServiceLibrary HazardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO;
        }
        /// <summary>
        /// Fetches a batch of ids in one controller call. The result holds one service object per
        /// entity the controller returns, so its length and order follow that list rather than the
        /// id list.
        /// </summary>
        public List<HazardSO> GetManyHazard(List<int> id)
        {
            List<HazardSO> _objList = new List<HazardSO>();
            try
            {
                HazardDataController _objController = new HazardDataController();
                List<Hazard> _objBEList = _objController.GetMany(id);
                foreach (Hazard _objBE in _objBEList)
                {
                    // A new HazardSO per entity is needed; reusing one instance would make every
                    // list slot reference the same object, holding only the last entity's values.
                    HazardSO _objSO = new HazardSO();
                    TranslateHazardBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }

        /// <summary>
        /// Maps the full list from GetAll the same way; the entity list and the service-object list
        /// are both held in memory until the method returns.
        /// </summary>
        public List<HazardSO> GetAllHazard()
        {
            List<HazardSO> _objList = new List<HazardSO>();
            try
            {
                HazardDataController _objController = new HazardDataController();
                List<Hazard> _objBEList = _objController.GetAll();
                foreach (Hazard _objBE in _objBEList)
                {
                    HazardSO _objSO = new HazardSO();
                    TranslateHazardBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }

        public List<HazardSO> GetAllHazardFilterByDivisionID(short id)
        {
            List<HazardSO> _objList = new List<HazardSO>();
            try
            {
                HazardDataController _objController = new HazardDataController();
                List<Hazard> _objBEList = _objController.GetAllFilterByDivisionID(id);
                foreach (Hazard _objBE in _objBEList)
                {
                    HazardSO _objSO = new HazardSO();
                    TranslateHazardBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }

        /// <summary>
        /// Returns the very HazardSO instance it was given, changed in place. Only CreatedBy,
        /// CreatedOn and HazardID are copied back from the entity InsertOne returns, so any other
        /// value set during the insert does not reach the caller, while code holding the argument
        /// sees the new id.
        /// </summary>
        public HazardSO InsertHazard(HazardSO Hazard)
        {
            try
            {
                Hazard _objBE = new Hazard();
                TranslateHazardServiceObjectToBusinessEntity(Hazard, ref _objBE);
                HazardDataController _objController = new HazardDataController();
                Hazard _objRequiredBE = _objController.InsertOne(_objBE);
                // If InsertOne returned null, these reads would throw a NullReferenceException,
                // which the catch below logs and rethrows.
                Hazard.CreatedBy = _objRequiredBE.CreatedBy;
                Hazard.CreatedOn = _objRequiredBE.CreatedOn;
                Hazard.HazardID = _objRequiredBE.HazardID;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Hazard;
        }


        /// <summary>
        /// Unlike InsertHazard, this leaves the caller's objects untouched and returns new HazardSO
        /// objects built from the entities InsertMany returns, with all 16 mapped fields filled
        /// from them. A null argument fails at the foreach and is logged and rethrown; an empty
        /// list still reaches the controller.
        /// </summary>
        public List<HazardSO> InsertManyHazard(List<HazardSO> Hazard)
        {
            List<HazardSO> _objList = new List<HazardSO>();
            try
            {
                List<Hazard> _objBEList = new List<Hazard>();
                foreach (HazardSO _objSO in Hazard)
                {
                    Hazard _objBE = new Hazard();
                    TranslateHazardServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                // Every item is translated before the controller is created, so a failure while
                // mapping stops the batch before any insert is attempted.
                HazardDataController _objController = new HazardDataController();
                List<Hazard> _objRequiredBEList = _objController.InsertMany(_objBEList);
                foreach (Hazard _objBE in _objRequiredBEList)
                {
                    HazardSO _objSO = new HazardSO();
                    TranslateHazardBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objList;
        }
        /// <summary>
        /// Passes every mapped field to UpdateOne, CreatedOn and CreatedBy included. Nothing here
        /// reads the stored row to merge with, so unset values on the incoming HazardSO are sent as
        /// they are.
        /// </summary>
        public void UpdateHazard(HazardSO Hazard)
        {
            try
            {
                Hazard _objBE = new Hazard();
                TranslateHazardServiceObjectToBusinessEntity(Hazard, ref _objBE);
                HazardDataController _objController = new HazardDataController();
                _objController.UpdateOne(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Batch form of UpdateHazard: the whole list is mapped first, then sent in one UpdateMany
        /// call in the caller's order.
        /// </summary>
        public void UpdateManyHazard(List<HazardSO> Hazard)
        {
            try
            {
                List<Hazard> _objBEList = new List<Hazard>();
                foreach (HazardSO _objSO in Hazard)
                {
                    Hazard _objBE = new Hazard();
                    TranslateHazardServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                HazardDataController _objController = new HazardDataController();
                _objController.UpdateMany(_objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Maps the whole service object, so DeleteOne receives a complete entity and not only its
        /// HazardID.
        /// </summary>
        public void DeleteHazard(HazardSO Hazard)
        {
            try
            {
                Hazard _objBE = new Hazard();
                TranslateHazardServiceObjectToBusinessEntity(Hazard, ref _objBE);
                HazardDataController _objController = new HazardDataController();
                _objController.DeleteOne(_objBE);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        public void DeleteManyHazard(List<HazardSO> Hazard)
        {
            try
            {
                List<Hazard> _objBEList = new List<Hazard>();
                foreach (HazardSO _objSO in Hazard)
                {
                    Hazard _objBE = new Hazard();
                    TranslateHazardServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEList.Add(_objBE);
                }
                HazardDataController _objController = new HazardDataController();
                _objController.DeleteMany(_objBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// The WCFSearchParameter goes to the controller unchanged. The return sits inside the try,
        /// so the method returns only when search and mapping both succeed.
        /// </summary>
        public List<HazardSO> HazardSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<HazardSO> _objListSO = new List<HazardSO>();
                HazardDataController _objController = new HazardDataController();
                List<Hazard> _objListBE = _objController.Search(parameter);
                foreach (Hazard _objBE in _objListBE)
                {
                    HazardSO _objSO = new HazardSO();
                    TranslateHazardBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objListSO.Add(_objSO);
                }
                return _objListSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Maps each incoming HazardSO to an entity, hands the whole list to the controller's
        /// ProcessManyHazardXML in one call, and builds new service objects from whatever entities
        /// come back. The returned list follows the controller's result, not the input list.
        /// </summary>
        public List<HazardSO> ProcessManyHazardXML(List<HazardSO> items)
        {
            List<HazardSO> _objList = new List<HazardSO>();
            try
            {

                List<Hazard> _objListBE = new List<Hazard>();

                foreach (HazardSO _objSO in items)
                {
                    Hazard _objBE = new Hazard();
                    TranslateHazardServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objListBE.Add(_objBE);
                }

                HazardDataController _objController = new HazardDataController();
                List<Hazard> _objRequiredBEList = _objController.ProcessManyHazardXML(_objListBE);

                foreach (Hazard _objBE in _objRequiredBEList)
                {
                    HazardSO _objSO = new HazardSO();
                    TranslateHazardBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _objList.Add(_objSO);
                }


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary HazardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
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
        private void TranslateHazardBusinessEntityToServiceObject(Hazard _objBE, ref HazardSO _objSO)
        {
            // When either side is null the method copies nothing and returns quietly instead of
            // throwing; this is why GetHazardByHazardID hands back an unfilled object for a
            // missing row. The destination is filled in place.
            if (_objBE != null && _objSO != null)
            {
                // All 16 properties are copied one for one. A property added to Hazard or HazardSO
                // must be added here and in the reverse method below, or its value is dropped
                // without error on that path.
                _objSO.RCount = _objBE.RCount;
        
                _objSO.HazardID = _objBE.HazardID;
        
                _objSO.HazardName = _objBE.HazardName;
        
                _objSO.HazardDescription = _objBE.HazardDescription;
        
                _objSO.DivisionID = _objBE.DivisionID;
        
                _objSO.Category = _objBE.Category;
        
                _objSO.HazardImage = _objBE.HazardImage;
        
                _objSO.RegulationCode = _objBE.RegulationCode;
        
                _objSO.AdditionalTag = _objBE.AdditionalTag;
        
                _objSO.Active = _objBE.Active;
        
                _objSO.Flags = _objBE.Flags;
        
                _objSO.CreatedOn = _objBE.CreatedOn;
        
                _objSO.CreatedBy = _objBE.CreatedBy;
        
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
        
                _objSO.ActionRequired = _objBE.ActionRequired;
            
			}
        }

        /// <summary>
        /// This function translates service object into bussiness entity object
        /// </summary>
        /// <param name="_objSO">Source object, i.e. service object</param>
        /// <param name="_objBE">Destination object, i.e. bussiness entity object</param>
        /// <remarks>"source object" should not be null</remarks>
        private void TranslateHazardServiceObjectToBusinessEntity(HazardSO _objSO, ref Hazard _objBE)
        {
            // Same null guard as the method above, and the same 16 properties in the same order;
            // keeping the two lists in step lets every field a caller sets reach the entity sent
            // to the controller.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
        
                _objBE.HazardID = _objSO.HazardID;
        
                _objBE.HazardName = _objSO.HazardName;
        
                _objBE.HazardDescription = _objSO.HazardDescription;
        
                _objBE.DivisionID = _objSO.DivisionID;
        
                _objBE.Category = _objSO.Category;
        
                _objBE.HazardImage = _objSO.HazardImage;
        
                _objBE.RegulationCode = _objSO.RegulationCode;
        
                _objBE.AdditionalTag = _objSO.AdditionalTag;
        
                _objBE.Active = _objSO.Active;
        
                _objBE.Flags = _objSO.Flags;
        
                _objBE.CreatedOn = _objSO.CreatedOn;
        
                _objBE.CreatedBy = _objSO.CreatedBy;
        
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
        
                _objBE.ActionRequired = _objSO.ActionRequired;
            
			}
        }
    }
}
