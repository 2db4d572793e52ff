/*
 * Converts between Location entities and LocationSO objects and passes single and batch reads,
 * inserts, updates, deletes and searches to LocationDataController. The two static translators
 * take both arguments by ref. Every caller that starts from a foreach variable therefore copies it
 * into a local first, because C# does not allow an iteration variable to be passed by ref. Each
 * public method logs any exception through BVLogger and rethrows it unchanged. Single-object
 * writes do nothing for a null argument, while batch methods expect a non-null list.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;


namespace BraveNor.LIMS.ServicesLibrary
{
    public class LocationService
    {
        /// <summary>
        /// Returns an empty LocationSO, not null, when no location has the ID. The explicit null
        /// check keeps the translator, which has no guard of its own, from reading a null entity.
        /// </summary>
        public LocationSO GetLocationByID(int id)
        {
            try
            {
                LocationSO locationSO = new LocationSO();
                // A new controller is created per call; the service keeps no state between calls.
                LocationDataController ctlrLocation = new LocationDataController();
                Location location = ctlrLocation.GetOne(id);
                if (location != null)
                {
                    TranslateLocationBOToSO(ref location, ref locationSO);
                }
                return locationSO;
            }
            catch (Exception ex)
            {
                // Logs with a fixed context message, then a bare throw rethrows with the original
                // stack trace.
                BVLogger.LogException("Error in OblavanServiceLibrary LocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Has the same shape as GetLocationByID, but the lookup goes through the controller's
        /// GetStatusByAddressID with an address ID. What that query selects is defined by the
        /// controller.
        /// </summary>
        public LocationSO GetStatusByAddressID(int id)
        {
            try
            {
                LocationSO locationSO = new LocationSO();
                LocationDataController ctlrLocation = new LocationDataController();
                Location location = ctlrLocation.GetStatusByAddressID(id);
                if (location != null)
                {
                    TranslateLocationBOToSO(ref location, ref locationSO);
                }
                return locationSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

       

        /// <summary>
        /// Translates each entity the controller returns for the ID list, in the controller's
        /// order. Unlike GetLocationByID there is no per-row null check, so a null entity in the
        /// result would throw inside the translator.
        /// </summary>
        public List<LocationSO> GetManyLocations(List<int> id)
        {
            List<LocationSO> locationSOList = new List<LocationSO>();
            try
            {
                LocationDataController ctlrLocation = new LocationDataController();
                foreach (var location in ctlrLocation.GetMany(id))
                {
                    // Copies the value into a local because a foreach iteration variable cannot be
                    // passed by ref to the translator.
                    Location locationBE = location;
                    LocationSO locationSO = new LocationSO();
                    TranslateLocationBOToSO(ref locationBE, ref locationSO);
                    locationSOList.Add(locationSO);
                }
                return locationSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// All locations are returned, with no filtering on Active.
        /// </summary>
        public List<LocationSO> GetAllLocations()
        {
            try
            {
                List<LocationSO> locationSOList = new List<LocationSO>();
                LocationDataController ctlrLocation = new LocationDataController();
                foreach (var location in ctlrLocation.GetAll())
                {
                    Location locationBE = location;
                    LocationSO locationSO = new LocationSO();
                    TranslateLocationBOToSO(ref locationBE, ref locationSO);
                    locationSOList.Add(locationSO);
                }
                return locationSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// For a non-null input, inserts it, writes the assigned LocationID, CreatedOn and
        /// CreatedBy back onto the caller's own object, and returns that object. A null input
        /// returns null without calling the controller.
        /// </summary>
        public LocationSO InsertLocation(LocationSO locationSO)
        {
            try
            {
                Location location = new Location();
                if (locationSO != null)
                {
                    TranslateLocationSOToBO(ref locationSO, ref location);
                    LocationDataController ctlrLocation = new LocationDataController();
                    // The local is replaced by the entity InsertOne returns, so the three values
                    // copied back come from the controller's result rather than from what was
                    // sent.
                    location = ctlrLocation.InsertOne(location);
                    locationSO.LocationID = location.LocationID;
                    locationSO.CreatedOn = location.CreatedOn;
                    locationSO.CreatedBy = location.CreatedBy;
                }
                return locationSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns new objects translated from the controller's InsertMany result. The caller's
        /// objects are not updated, so assigned IDs must be read from the returned list.
        /// </summary>
        public List<LocationSO> InsertManyLocations(List<LocationSO> locations)
        {
            List<LocationSO> locationSOList = new List<LocationSO>();
            try
            {
                List<Location> locationBEList = new List<Location>();
                foreach (var locationSO in locations)
                {
                    // Local copy so the foreach value can be passed by ref.
                    LocationSO locationBE = locationSO;
                    Location location = new Location();
                    TranslateLocationSOToBO(ref locationBE, ref location);
                    locationBEList.Add(location);
                }

                LocationDataController ctlrLocation = new LocationDataController();
                foreach (var location in ctlrLocation.InsertMany(locationBEList))
                {
                    Location locationBE = location;
                    LocationSO locationSO = new LocationSO();
                    TranslateLocationBOToSO(ref locationBE, ref locationSO);
                    locationSOList.Add(locationSO);
                }
                return locationSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// A null argument makes this a no-op with no error. Otherwise the fully translated entity,
        /// including LocationID, goes to UpdateOne.
        /// </summary>
        public void UpdateLocation(LocationSO locationSO)
        {
            try
            {
                Location location = new Location();
                if (locationSO != null)
                {
                    TranslateLocationSOToBO(ref locationSO, ref location);
                    LocationDataController ctlrLocation = new LocationDataController();
                    ctlrLocation.UpdateOne(location);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates every element before the single UpdateMany call. A null element throws in the
        /// translator and aborts the whole batch before anything is sent.
        /// </summary>
        public void UpdateManyLocations(List<LocationSO> locationSOList)
        {
            try
            {
                List<Location> locationList = new List<Location>();
                foreach (var locationSO in locationSOList)
                {
                    // Local copies are required because the translator takes both arguments by
                    // ref.
                    LocationSO lsoac = locationSO;
                    Location locationac = new Location();
                    TranslateLocationSOToBO(ref lsoac, ref locationac);
                    locationList.Add(locationac);
                }
                LocationDataController ctlrLocation = new LocationDataController();
                // One UpdateMany call covers the whole list; an empty list still makes the call.
                ctlrLocation.UpdateMany(locationList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same null-is-a-no-op rule as UpdateLocation. DeleteOne receives the whole
        /// translated entity, not just the ID.
        /// </summary>
        public void DeleteLocation(LocationSO locationSO)
        {
            try
            {
                Location location = new Location();
                if (locationSO != null)
                {
                    TranslateLocationSOToBO(ref locationSO, ref location);
                    LocationDataController ctlrLocation = new LocationDataController();
                    ctlrLocation.DeleteOne(location);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Builds the full entity list, then issues one DeleteMany call.
        /// </summary>
        public void DeleteManyLocations(List<LocationSO> locationSOList)
        {
            try
            {
                List<Location> locationList = new List<Location>();
                foreach (var locationSO in locationSOList)
                {
                    LocationSO lsoac = locationSO;
                    Location locationac = new Location();
                    TranslateLocationSOToBO(ref lsoac, ref locationac);
                    locationList.Add(locationac);
                }
                LocationDataController ctlrLocation = new LocationDataController();
                ctlrLocation.DeleteMany(locationList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LabSectionsService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter through unchanged and translates each match in the
        /// controller's order.
        /// </summary>
        public List<LocationSO> LocationSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<LocationSO> locationSOList = new List<LocationSO>();
                LocationDataController ctlrLocation = new LocationDataController();
                foreach (var location in ctlrLocation.Search(parameter))
                {
                    Location locationBE = location;
                    LocationSO locationSO = new LocationSO();
                    TranslateLocationBOToSO(ref locationBE, ref locationSO);
                    locationSOList.Add(locationSO);
                }
                return locationSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the Location BO to SO.
        /// </summary>
        /// <param name="location">The location.</param>
        /// <param name="locationSO">The location so.</param>
        private static void TranslateLocationBOToSO(ref Location location, ref LocationSO locationSO)
        {
            // Copies twenty fields one to one. ConnectionString and WCFString travel with every
            // location in both directions, so any change to which fields are exposed must be made
            // in both translators.
            locationSO.RCount = location.RCount;
            locationSO.Active = location.Active;
            locationSO.CreatedBy = location.CreatedBy;
            locationSO.CreatedOn = location.CreatedOn;
            locationSO.LastUpdatedBy = location.LastUpdatedBy;
            locationSO.LastUpdatedOn = location.LastUpdatedOn;
            locationSO.LocationID = location.LocationID;
            locationSO.Description = location.Description;
            locationSO.Flags = location.Flags;
            locationSO.LocationAbbreviation = location.LocationAbbreviation;
            locationSO.LocationName = location.LocationName;
            locationSO.TimeZone = location.TimeZone;
            locationSO.AddressID = location.AddressID;
            locationSO.CurrencyID = location.CurrencyID;
            locationSO.GlobalCurrencyID = location.GlobalCurrencyID;
            locationSO.ConnectionString = location.ConnectionString;
            locationSO.WCFString = location.WCFString;
            locationSO.IsDirectCall = location.IsDirectCall;
            locationSO.DivisionID = location.DivisionID;
            locationSO.ResponsibleUnit = location.ResponsibleUnit;
        }

        /// <summary>
        /// Translates the Location SO to BO.
        /// </summary>
        /// <param name="locationSO">The location so.</param>
        /// <param name="location">The location.</param>
        private static void TranslateLocationSOToBO(ref LocationSO locationSO, ref Location location)
        {
            // Exact reverse of TranslateLocationBOToSO over the same twenty fields; keep the two
            // lists in step when adding a field.
            location.RCount = locationSO.RCount;
            location.Active = locationSO.Active;
            location.CreatedBy = locationSO.CreatedBy;
            location.CreatedOn = locationSO.CreatedOn;
            location.LastUpdatedBy = locationSO.LastUpdatedBy;
            location.LastUpdatedOn = locationSO.LastUpdatedOn;
            location.LocationID = locationSO.LocationID;
            location.Description = locationSO.Description;
            location.Flags = locationSO.Flags;
            location.LocationAbbreviation = locationSO.LocationAbbreviation;
            location.LocationName = locationSO.LocationName;
            location.TimeZone = locationSO.TimeZone;
            location.AddressID = locationSO.AddressID;
            location.CurrencyID = locationSO.CurrencyID;
            location.GlobalCurrencyID = locationSO.GlobalCurrencyID;
            location.ConnectionString = locationSO.ConnectionString;
            location.WCFString = locationSO.WCFString;
            location.IsDirectCall = locationSO.IsDirectCall;
            location.DivisionID = locationSO.DivisionID;
            location.ResponsibleUnit = locationSO.ResponsibleUnit;
        }
    }
}
