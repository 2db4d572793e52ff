/*
 * Moves address records between the data layer and callers. Address entities loaded or stored
 * through a new AddressDataController per operation are copied field by field to and from
 * AddressSO objects. Two static translators are the only link between the two forms, and the
 * SO-to-entity one is public, so other classes can call it. No state is kept between calls, and
 * failures are logged through BVLogger and rethrown.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class AddressService
    {
        public List<AddressSO> GetAllAddress()
        {
            try
            {
                var adressList = new List<AddressSO>();
                // Each element is copied into a local before translation because a foreach
                // iteration variable is read-only and cannot be passed by ref.
                foreach (var address in new AddressDataController().GetAll())
                {
                    Address addressBO = address;
                    AddressSO addressSO = new AddressSO();
                    TranslateAddressBOToSO(ref addressBO, ref addressSO);
                    adressList.Add(addressSO);
                }
                return adressList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AddressService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the addresses whose location ID matches the given one.
        /// </summary>
        public List<AddressSO> GetAllAddressByLocationID(int locationID)
        {
            try
            {
                var adressList = new List<AddressSO>();
                // Every address is loaded and filtered here in memory rather than by the data
                // layer. With 500 addresses from GetAll and 3 at location 12, all 500 are still
                // read so that 3 can be returned.
                foreach (var address in new AddressDataController().GetAll())
                {
                    if (address.LocationID != locationID)
                    {
                        continue;
                    }
                    Address addressBO = address;
                    AddressSO addressSO = new AddressSO();
                    TranslateAddressBOToSO(ref addressBO, ref addressSO);
                    adressList.Add(addressSO);
                }
                return adressList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AddressService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the Address details by AddressID.
        /// </summary>
        /// <param name="addressID">The Address ID.</param>
        /// <returns></returns>
        /// <exception cref="Exception">
        /// </exception>
        public AddressSO GetAddressByID(int addressID)
        {
            try
            {
                AddressSO addressSO = new AddressSO();
                var address = new AddressDataController().GetOne(addressID);
                // If no address is found, addressSO stays unfilled, so the caller receives an
                // empty AddressSO rather than null.
                if (address != null)
                {
                    TranslateAddressBOToSO(ref address, ref addressSO);
                }

                return addressSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AddressService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Inserts the Address.
        /// </summary>
        /// <param name="addressSO">The Address Service object.</param>
        public AddressSO InsertAddress(AddressSO addressSO)
        {
            try
            {
                Address addessbo = new Address();
                // A null input skips the insert and returns null. On success, only AddressID,
                // CreatedOn and CreatedBy are copied back onto the caller's object, and that same
                // object is returned.
                if (addressSO != null)
                {
                    TranslateAddressSOToBO(ref addressSO, ref addessbo);
                    addessbo = new AddressDataController().InsertOne(addessbo);
                    addressSO.AddressID = addessbo.AddressID;
                    addressSO.CreatedOn = addessbo.CreatedOn;
                    addressSO.CreatedBy = addessbo.CreatedBy;
                }

                return addressSO;

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AddressService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the Address.
        /// </summary>
        /// <param name="addressSO">The Address Service object.</param>
        /// <exception cref="Exception">
        /// </exception>
        public void UpdateAddress(AddressSO addressSO)
        {
            try
            {
                Address addressBO = new Address();
                // A null input is ignored, with no error and no storage call.
                if (addressSO != null)
                {
                    TranslateAddressSOToBO(ref addressSO, ref addressBO);
                    new AddressDataController().UpdateOne(addressBO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AddressService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the Address.
        /// </summary>
        /// <param name="addressSO">The Address Service object.</param>
        /// <exception cref="Exception">
        /// </exception>
        public void DeleteAddress(AddressSO addressSO)
        {
            try
            {
                Address addressBO = new Address();
                // A null input is ignored here as well, so nothing is deleted and no error is
                // raised.
                if (addressSO != null)
                {
                    TranslateAddressSOToBO(ref addressSO, ref addressBO);
                    new AddressDataController().DeleteOne(addressBO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AddressService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Addresses the search.
        /// </summary>
        /// <param name="domainObject">The domain object.</param>
        /// <returns></returns>
        public List<AddressSO> AddressSearch(WCFSearchParameter domainObject)
        {
            List<AddressSO> addressList = new List<AddressSO>();
            try
            {
                // Results come straight from the controller's Search, which interprets the layout
                // of the search parameter.
                foreach (var address in new AddressDataController().Search(domainObject))
                {
                    Address addressBO = address;
                    AddressSO addressSO = new AddressSO();
                    TranslateAddressBOToSO(ref addressBO, ref addressSO);
                    addressList.Add(addressSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AddressService Class AddressSearch method", ex);
                throw;
            }

            return addressList;
        }

        /// <summary>
        /// Deletes the given Addresses.
        /// </summary>
        /// <param name="addressSO">The Address Service objects.</param>
        public void DeleteManyAddress(List<AddressSO> addressSO)
        {
            try
            {
                List<Address> objAddressList = new List<Address>();
                // A null list throws here before any delete. The translator has no null check, so
                // a null item also throws, and DeleteMany is never reached.
                foreach (var address in addressSO)
                {
                    AddressSO addressInput = address;
                    Address addressBO = new Address();
                    TranslateAddressSOToBO(ref addressInput, ref addressBO);
                    objAddressList.Add(addressBO);
                }
                
                new AddressDataController().DeleteMany(objAddressList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobStandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region Address

        /// <summary>
        /// Unlike the accreditation-rule translators, these two check for null nowhere, so both
        /// arguments must be non-null. The entity's LastUpdated maps to the service object's
        /// LastUpdatedOn.
        /// </summary>
        private static void TranslateAddressBOToSO(ref Address address, ref AddressSO addressSO)
        {
            addressSO.RCount = address.RCount;
            addressSO.Active = address.Active;
            addressSO.AddressFlags = address.AddressFlags;
            addressSO.AddressID = address.AddressID;
            addressSO.AddressLine1 = address.AddressLine1;
            addressSO.AddressLine2 = address.AddressLine2;
            addressSO.AddressLine3 = address.AddressLine3;
            addressSO.City = address.City;
            addressSO.State = address.State;
            int clientId;
            // ClientID passes through its text form and Int32.TryParse. A value of 42 becomes "42"
            // and then 42, while text that does not parse leaves clientId at 0, because TryParse
            // sets its out argument to 0 on failure.
            Int32.TryParse(address.ClientID.ToString(), out clientId);
            addressSO.ClientID = clientId;
            addressSO.CreatedBy = address.CreatedBy;
            addressSO.CreatedOn = address.CreatedOn;
            addressSO.Country = address.Country;
            addressSO.LastUpdatedBy = address.LastUpdatedBy;
            addressSO.LastUpdatedOn = address.LastUpdated;
            addressSO.LocationID = address.LocationID;
            addressSO.PostalCode = address.PostalCode;
            addressSO.BelongsTo = address.BelongsTo;
            addressSO.RecordID = address.RecordID;
            addressSO.Latitude = address.Latitude;
            addressSO.Longitude = address.Longitude;
        }

        /// <summary>
        /// Like the reverse translator, this needs non-null arguments and must list the same
        /// fields, or values are lost on a round trip. ClientID is assigned directly here, without
        /// the parse used in the other direction.
        /// </summary>
        public static void TranslateAddressSOToBO(ref AddressSO addressSO, ref Address address)
        {
            address.RCount = addressSO.RCount;
            address.Active = addressSO.Active;
            address.AddressFlags = addressSO.AddressFlags;
            address.AddressID = addressSO.AddressID;
            address.AddressLine1 = addressSO.AddressLine1;
            address.AddressLine2 = addressSO.AddressLine2;
            address.AddressLine3 = addressSO.AddressLine3;
            address.City = addressSO.City;
            address.ClientID = addressSO.ClientID;
            address.Country = addressSO.Country;
            address.CreatedBy = addressSO.CreatedBy;
            address.CreatedOn = addressSO.CreatedOn;
            address.LastUpdatedBy = addressSO.LastUpdatedBy;
            address.LastUpdated = addressSO.LastUpdatedOn;
            address.LocationID = addressSO.LocationID;
            address.PostalCode = addressSO.PostalCode;
            address.State = addressSO.State;
            address.BelongsTo = addressSO.BelongsTo;
            address.RecordID = addressSO.RecordID;
            address.Latitude = addressSO.Latitude;
            address.Longitude = addressSO.Longitude;
        }

        #endregion

    }

}
