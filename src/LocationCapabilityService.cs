/*
 * Passes location capability records between LocationCapabilitySO service objects and
 * LocationCapability data entities. Each public method builds its own
 * LocationCapabilityDataController, translates with one of two private mappers, and makes one data
 * call: get, insert, update, delete, search or an XML batch process. Batch methods translate the
 * whole input list first and then send it in a single call. The class keeps no fields, so calls
 * are independent. Failures are logged with BVLogger and rethrown unchanged.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class LocationCapabilityService
    {
        public LocationCapabilitySO GetLocationCapabilityByLocationCapabilityID(int id)
        {
            // This is created up front so a null from GetOne, which the translator skips, yields
            // an empty LocationCapabilitySO and not null.
            LocationCapabilitySO _obj = new LocationCapabilitySO();
            try
            {
                // A fresh controller is made on each call. Nothing is cached between methods.
                LocationCapabilityDataController objLocationCapabilityBE = new LocationCapabilityDataController();
                DAL.BusinessEntities.LocationCapability _objBE = objLocationCapabilityBE.GetOne(id);
                TranslateLocationCapabilityBusinessEntityToServiceObject(_objBE, ref _obj);
            }
            catch (Exception ex)
            {
                // The bare throw rethrows the original exception with its stack trace after
                // logging.
                BVLogger.LogException("Error in OblavanServiceLibrary LocationCapabilityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _obj;

        }

      
        public List<LocationCapabilitySO> GetManyLocationCapability(List<int> id)
        {
            // The result keeps the order of GetMany's output. No matches give an empty list.
            List<LocationCapabilitySO> list = new List<LocationCapabilitySO>();
            try
            {
                LocationCapabilityDataController objLocationCapabilityBE = new LocationCapabilityDataController();
                List<DAL.BusinessEntities.LocationCapability> _objBE_List = objLocationCapabilityBE.GetMany(id);
                foreach (DAL.BusinessEntities.LocationCapability _objBE in _objBE_List)
                {
                    // Each entity is copied into its own new service object.
                    LocationCapabilitySO _obj = new LocationCapabilitySO();
                    TranslateLocationCapabilityBusinessEntityToServiceObject(_objBE, ref _obj);
                    list.Add(_obj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationCapabilityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return list;
        }

       
        public List<LocationCapabilitySO> GetAllLocationCapability()
        {
            List<LocationCapabilitySO> _objSO_List = new List<LocationCapabilitySO>();
            try
            {
                LocationCapabilityDataController _objBE = new LocationCapabilityDataController();
                // Every entity GetAll returns is translated. A null entry in that list gives a
                // default LocationCapabilitySO, because the translator skips nulls.
                List<DAL.BusinessEntities.LocationCapability> _objBE_List = _objBE.GetAll();
                foreach (DAL.BusinessEntities.LocationCapability _objBE_single in _objBE_List)
                {
                    LocationCapabilitySO _objSO = new LocationCapabilitySO();
                    TranslateLocationCapabilityBusinessEntityToServiceObject(_objBE_single, ref _objSO);
                    _objSO_List.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationCapabilityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _objSO_List;
        }

        public LocationCapabilitySO InsertLocationCapability(LocationCapabilitySO LocationCapability)
        {
            try
            {
                DAL.BusinessEntities.LocationCapability LocationCapability_BE = new DAL.BusinessEntities.LocationCapability();
                // All nine mapped fields are copied from the caller before InsertOne, including
                // LocationCapabilityID and the created fields.
                TranslateLocationCapabilityServiceObjectToBusinessEntity(LocationCapability, ref LocationCapability_BE);
                LocationCapabilityDataController LocationCapability_BL = new LocationCapabilityDataController();
                DAL.BusinessEntities.LocationCapability data = LocationCapability_BL.InsertOne(LocationCapability_BE);
                // Only CreatedBy, CreatedOn and LocationCapabilityID are copied back onto the
                // caller's object, which is then returned as the same instance.
                LocationCapability.CreatedBy = data.CreatedBy;
                LocationCapability.CreatedOn = data.CreatedOn;
                LocationCapability.LocationCapabilityID = data.LocationCapabilityID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationCapabilityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return LocationCapability;
        }
        public List<LocationCapabilitySO> InsertManyLocationCapability(List<LocationCapabilitySO> LocationCapability)
        {
            // The batch insert returns new service objects built from InsertMany's result rather
            // than the inputs. Callers should read the new IDs from this list.
            List<LocationCapabilitySO> LocationCapabilitySO_List = new List<LocationCapabilitySO>();
            try
            {
                // The mapper null-checks its input, so a null element becomes a default-valued
                // entity that is still added and sent on, rather than throwing.
                List<DAL.BusinessEntities.LocationCapability> LocationCapability_BE_List = new List<DAL.BusinessEntities.LocationCapability>();
                foreach(LocationCapabilitySO LocationCapabilitySO in LocationCapability )
                {
                    DAL.BusinessEntities.LocationCapability LocationCapability_BE = new DAL.BusinessEntities.LocationCapability();
                    TranslateLocationCapabilityServiceObjectToBusinessEntity(LocationCapabilitySO, ref LocationCapability_BE);
                    LocationCapability_BE_List.Add(LocationCapability_BE);
                }
                
                // One InsertMany call carries the whole batch after every item is translated.
                LocationCapabilityDataController LocationCapabilityDC = new LocationCapabilityDataController();
                List<DAL.BusinessEntities.LocationCapability> result = LocationCapabilityDC.InsertMany(LocationCapability_BE_List);
                
                foreach (DAL.BusinessEntities.LocationCapability objBE_single in result)
                {
                    LocationCapabilitySO _objSO = new LocationCapabilitySO();
                    TranslateLocationCapabilityBusinessEntityToServiceObject(objBE_single, ref _objSO);
                    LocationCapabilitySO_List.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationCapabilityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return LocationCapabilitySO_List;
        }

        public void UpdateLocationCapability(LocationCapabilitySO LocationCapability)
        {
            try
            {
                DAL.BusinessEntities.LocationCapability LocationCapability_BE = new DAL.BusinessEntities.LocationCapability();
                // All nine fields go to UpdateOne, so any value left unset on the service object
                // is sent as its default.
                TranslateLocationCapabilityServiceObjectToBusinessEntity(LocationCapability, ref LocationCapability_BE);
                LocationCapabilityDataController LocationCapabilityBE = new LocationCapabilityDataController();
                LocationCapabilityBE.UpdateOne(LocationCapability_BE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationCapabilityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void UpdateManyLocationCapability(List<LocationCapabilitySO> LocationCapability)
        {
            try
            {
                // The batch is built in full before UpdateMany runs. An empty input sends an empty
                // list.
                List<DAL.BusinessEntities.LocationCapability> LocationCapability_BE_List = new List<DAL.BusinessEntities.LocationCapability>();
                foreach (LocationCapabilitySO LocationCapabilitySO in LocationCapability)
                {
                    DAL.BusinessEntities.LocationCapability _objBE_single = new DAL.BusinessEntities.LocationCapability();
                    TranslateLocationCapabilityServiceObjectToBusinessEntity(LocationCapabilitySO, ref _objBE_single);
                    LocationCapability_BE_List.Add(_objBE_single);
                }
                LocationCapabilityDataController LocationCapabilityBE = new LocationCapabilityDataController();
                LocationCapabilityBE.UpdateMany(LocationCapability_BE_List);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationCapabilityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void DeleteLocationCapability(LocationCapabilitySO LocationCapability)
        {
            try
            {
                DAL.BusinessEntities.LocationCapability LocationCapability_BE = new DAL.BusinessEntities.LocationCapability();
                // The whole object is translated for delete. How DeleteOne picks the row is up to
                // the controller.
                TranslateLocationCapabilityServiceObjectToBusinessEntity(LocationCapability, ref LocationCapability_BE);
                LocationCapabilityDataController LocationCapabilityBE = new LocationCapabilityDataController();
                LocationCapabilityBE.DeleteOne(LocationCapability_BE);
            }
            catch (Exception ex)
            {

                BVLogger.LogException("Error in OblavanServiceLibrary LocationCapabilityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        public void DeleteManyLocationCapability(List<LocationCapabilitySO> LocationCapability)
        {
            try
            {
                // Entities for delete are gathered first and passed together to DeleteMany.
                List<DAL.BusinessEntities.LocationCapability> LocationCapability_BE_List = new List<DAL.BusinessEntities.LocationCapability>();
                foreach (LocationCapabilitySO LocationCapabilitySO in LocationCapability)
                {
                    DAL.BusinessEntities.LocationCapability _objBE_single = new DAL.BusinessEntities.LocationCapability();
                    TranslateLocationCapabilityServiceObjectToBusinessEntity(LocationCapabilitySO, ref _objBE_single);
                    LocationCapability_BE_List.Add(_objBE_single);
                }
                LocationCapabilityDataController LocationCapabilityBE = new LocationCapabilityDataController();
                LocationCapabilityBE.DeleteMany(LocationCapability_BE_List);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationCapabilityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        public List<LocationCapabilitySO> LocationCapabilitySearch(WCFSearchParameter parameter)
        {
            try
            {
                // The result is built and returned inside the try block, so a translation error is
                // logged and rethrown with no partial result.
                List<LocationCapabilitySO> LocationCapabilitySO_List = new List<LocationCapabilitySO>();
                LocationCapabilityDataController LocationCapability = new LocationCapabilityDataController();
                // The search parameter goes to the controller as given.
                List<DAL.BusinessEntities.LocationCapability> _objBo_List = LocationCapability.Search(parameter);
                foreach(DAL.BusinessEntities.LocationCapability _objBO in _objBo_List)
                {
                    LocationCapabilitySO LocationCapabilitySO = new LocationCapabilitySO();
                    TranslateLocationCapabilityBusinessEntityToServiceObject(_objBO, ref LocationCapabilitySO);
                    LocationCapabilitySO_List.Add(LocationCapabilitySO);
                }
                return LocationCapabilitySO_List;
            }
             catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationCapabilityService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        public List<LocationCapabilitySO> ProcessManyLocationCapabilityXML(List<LocationCapabilitySO> items)
        {
            // Each input is translated, the batch is handed to the controller method of the same
            // name, and that method's output is translated back. The result reflects what the
            // controller returns, not the inputs.
            List<LocationCapabilitySO> _obj_list = new List<LocationCapabilitySO>();
            try
            {
                List<DAL.BusinessEntities.LocationCapability> _obj_listBE = new List<DAL.BusinessEntities.LocationCapability>();
                foreach (LocationCapabilitySO _objSO in items)
                {
                    DAL.BusinessEntities.LocationCapability _objBE = new DAL.BusinessEntities.LocationCapability();
                    TranslateLocationCapabilityServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _obj_listBE.Add(_objBE);
                }
                LocationCapabilityDataController _objBL = new LocationCapabilityDataController();
                // The output list may differ in count or order from the input. The loop below
                // simply maps whatever comes back.
                List<DAL.BusinessEntities.LocationCapability> output = _objBL.ProcessManyLocationCapabilityXML(_obj_listBE);
                foreach (DAL.BusinessEntities.LocationCapability _objBE in output)
                {
                    LocationCapabilitySO obs = new LocationCapabilitySO();
                    TranslateLocationCapabilityBusinessEntityToServiceObject(_objBE, ref obs);
                    _obj_list.Add(obs);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _obj_list;
        }

        #region Private Methods
        private void TranslateLocationCapabilityBusinessEntityToServiceObject(DAL.BusinessEntities.LocationCapability _objBE, ref LocationCapabilitySO _objSO)
        {
            // Both sides are checked. If either is null nothing is copied, and the target keeps
            // whatever values it already had.
            if(_objBE != null && _objSO != null)
            {
                // Nine fields are copied. Any new field must be added here and in the reverse
                // mapper.
                _objSO.RCount = _objBE.RCount;
                _objSO.LocationCapabilityID = _objBE.LocationCapabilityID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.DigestCode = _objBE.DigestCode;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        private void TranslateLocationCapabilityServiceObjectToBusinessEntity(LocationCapabilitySO _objSO, ref DAL.BusinessEntities.LocationCapability _objBE)
        {
            // The same guard as the other mapper applies. A null service object leaves the entity
            // at its defaults rather than raising an error.
            if (_objBE != null && _objSO != null)
            {
                // These fields match TranslateLocationCapabilityBusinessEntityToServiceObject one
                // for one, so a round trip keeps all nine values.
                _objBE.RCount = _objSO.RCount;
                _objBE.LocationCapabilityID = _objSO.LocationCapabilityID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DigestCode = _objSO.DigestCode;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
               
            }
        }
        #endregion

    }
}
