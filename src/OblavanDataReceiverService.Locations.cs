/*
 * Returns every location, active or not, as a LocationIntegration data-contract object built from
 * LocationDataController.GetAll. Each object carries ID, name, abbreviation, time zone and
 * division ID. Errors are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// OblavanLocation Service class
    /// </summary>
    public partial class OblavanDataReceiverService
    {
        public List<LocationIntegration> GetAllLocations()
        {
            try
            {
                var locationIntgration = new List<LocationIntegration>();
                var locations = new LocationDataController().GetAll();

                foreach (var location in locations)
                {
                    // Adds one integration object per entity, in the controller's order.
                    locationIntgration.Add(new LocationIntegration(location));
                }

                return locationIntgration;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary LocationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }

    

    /// <summary>
    /// WCF LocationIntegration object
    /// </summary>
    [DataContract]
    public class LocationIntegration
    {
        [DataMember]
        public int LocationID { get; set; }
        [DataMember]
        public string LocationName { get; set; }
        [DataMember]
        public string TimeZone { get; set; }
        /// <summary>
        /// Nullable short, so a location with no division can carry null here.
        /// </summary>
        [DataMember]
        public short? DivisionID { get; set; }
        [DataMember]
        public string LocationAbbreviation { get; set; }

        /// <summary>
        /// Copies the five exposed fields from the entity; a null argument throws.
        /// </summary>
        public LocationIntegration(Location locationSO)
        {
            LocationAbbreviation = locationSO.LocationAbbreviation;
            LocationName = locationSO.LocationName;
            TimeZone = locationSO.TimeZone;
            DivisionID = locationSO.DivisionID;
            LocationID = locationSO.LocationID;
        }

        /// <summary>
        /// Parameterless constructor for building an instance without an entity, for example with
        /// an object initializer.
        /// </summary>
        public LocationIntegration()
        {

        }
    }
}
