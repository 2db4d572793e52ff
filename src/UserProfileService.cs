using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Maps between UserProfileSO service objects and UserProfile entities, and sends every read
    /// and write to a new UserProfileDataController created for each call. It holds no state of its
    /// own.
    /// </summary>
    public class UserProfileService
    {
        #region GET

        /// <summary>
        /// This function returns an item using it's ID as a search term in the database
        /// </summary>
        /// <param name="id">The ID of the UserProfile to return</param>
        /// <returns>UserProfileSO object</returns>
        public UserProfileSO GetUserProfileByID(long id)
        {
            UserProfileSO result = new UserProfileSO();
            try
            {
                // If the controller returns null, the translation throws NullReferenceException,
                // which is logged and rethrown. A missing ID therefore never comes back as an
                // empty object.
                UserProfile tempItem = new UserProfileDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(tempItem, ref result);
            }
            catch (Exception ex)
            {
                // Every method logs with the same message and then rethrows with a bare throw,
                // which keeps the original stack trace. Callers still see the exception; the log
                // entry does not say which method failed.
                BVLogger.LogException("Error in OblavanServiceLibrary UserProfileService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }


        /// <summary>
        /// This function returns a list of items using a list of ID's
        /// </summary>
        /// <param name="id">The list of ID Numbers to return</param>
        /// <returns>List of UserProfileSO objects</returns>
        public List<UserProfileSO> GetManyUserProfiles(List<long> id)
        {
            List<UserProfileSO> result = new List<UserProfileSO>();
            try
            {
                // Results come back in whatever order and number the controller returns. Duplicate
                // or unknown IDs are not filtered here.
                List<UserProfile> tempItems = new UserProfileDataController().GetMany(id);
                foreach (UserProfile item in tempItems)
                {
                    UserProfileSO temp = new UserProfileSO();
                    TranslateBusinessEntityToServiceObject(item, ref temp);
                    result.Add(temp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserProfileService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        /// <summary>
        /// This function returns a list of ALL the UserProfile objects in the database
        /// </summary>
        /// <returns>List of UserProfileSO objects</returns>
        public List<UserProfileSO> GetAllUserProfiles()
        {
            List<UserProfileSO> result = new List<UserProfileSO>();
            try
            {
                List<UserProfile> tempItems = new UserProfileDataController().GetAll();
                foreach (UserProfile item in tempItems)
                {
                    UserProfileSO temp = new UserProfileSO();
                    TranslateBusinessEntityToServiceObject(item, ref temp);
                    result.Add(temp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserProfileService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        #endregion

        #region INSERT

        /// <summary>
        /// This function inserts an item into the database using the parameters of the service object
        /// </summary>
        /// <param name="UserProfile">The UserProfileSO object to insert</param>
        /// <returns>Inserted UserProfileSO object</returns>
        public UserProfileSO InsertUserProfile(UserProfileSO UserProfile)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.UserProfile tempOrg = new BraveNor.LIMS.DAL.BusinessEntities.UserProfile();
                TranslateServiceObjectToBusinessEntity(UserProfile, ref tempOrg);
                BraveNor.LIMS.DAL.BusinessEntities.UserProfile insertedOrg = new UserProfileDataController().InsertOne(tempOrg);
                // Only the generated key is copied back, and it is written onto the caller's
                // object. The method returns that same instance rather than a new one.
                UserProfile.UserProfileId = insertedOrg.UserProfileId;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserProfileService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return UserProfile;
        }

        /// <summary>
        /// This function inserts multiple items into the database using the list of UserProfileSO objects passed in.
        /// </summary>
        /// <param name="UserProfiles">The list of UserProfileSO objects to insert</param>
        /// <returns>A list of inserted UserProfileSO objects</returns>
        public List<UserProfileSO> InsertManyUserProfiles(List<UserProfileSO> UserProfiles)
        {
            List<UserProfileSO> result = new List<UserProfileSO>();
            try
            {
                List<UserProfile> tempOrgList = new List<UserProfile>();

                foreach (UserProfileSO item in UserProfiles)
                {
                    UserProfile tempOrg = new UserProfile();
                    TranslateServiceObjectToBusinessEntity(item, ref tempOrg);
                    tempOrgList.Add(tempOrg);
                }

                // Unlike InsertUserProfile, this returns new service objects built from what the
                // controller hands back. The caller's list is left as it was, so result order and
                // count follow the controller.
                List<UserProfile> insertedOrgs = new UserProfileDataController().InsertMany(tempOrgList);

                foreach (UserProfile item in insertedOrgs)
                {
                    UserProfileSO insertedOrg = new UserProfileSO();
                    TranslateBusinessEntityToServiceObject(item, ref insertedOrg);
                    result.Add(insertedOrg);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserProfileService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        #endregion

        #region UPDATE

        /// <summary>
        /// This function updates an item in the database using the parameters of the service object
        /// </summary>
        /// <param name="UserProfile">The UserProfileSO of the item to update</param>
        public void UpdateUserProfile(UserProfileSO UserProfile)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.UserProfile tempOrg = new BraveNor.LIMS.DAL.BusinessEntities.UserProfile();
                TranslateServiceObjectToBusinessEntity(UserProfile, ref tempOrg);
                new UserProfileDataController().UpdateOne(tempOrg);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserProfileService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        /// <summary>
        /// This function updates multiple items in the database using the list of UserProfileSO objects passed in.
        /// </summary>
        /// <param name="UserProfiles">The list of UserProfileSO objects to update</param>
        public void UpdateManyUserProfiles(List<UserProfileSO> UserProfiles)
        {
            try
            {
                List<UserProfile> tempBEs = new List<UserProfile>();

                foreach (UserProfileSO item in UserProfiles)
                {
                    UserProfile tempBE = new UserProfile();
                    TranslateServiceObjectToBusinessEntity(item, ref tempBE);
                    // The list is built in full before the single UpdateMany call. A translation
                    // failure part way through updates no rows from this batch.
                    tempBEs.Add(tempBE);
                }
                new UserProfileDataController().UpdateMany(tempBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserProfileService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region DELETE

        /// <summary>
        /// This function deletes an item in the database using the parameters of the service object
        /// </summary>
        /// <param name="UserProfile">The UserProfileSO of the item to delete</param>
        public void DeleteUserProfile(UserProfileSO UserProfile)
        {
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.UserProfile tempBE = new BraveNor.LIMS.DAL.BusinessEntities.UserProfile();
                // The whole service object is translated even though a delete needs only the key.
                // The controller receives every mapped field.
                TranslateServiceObjectToBusinessEntity(UserProfile, ref tempBE);
                new UserProfileDataController().DeleteOne(tempBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserProfileService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// This function deletes multiple items in the database using the list of UserProfileSO objects passed in.
        /// </summary>
        /// <param name="UserProfiles">The list of UserProfileSO objects to delete</param>
        public void DeleteManyUserProfiles(List<UserProfileSO> UserProfiles)
        {
            try
            {
                List<UserProfile> tempBEs = new List<UserProfile>();

                foreach (UserProfileSO item in UserProfiles)
                {
                    UserProfile tempBE = new UserProfile();
                    // Each item is translated separately, then all are passed in a single call. A
                    // null item throws before the controller is reached, and nothing in the batch
                    // is deleted.
                    TranslateServiceObjectToBusinessEntity(item, ref tempBE);
                    tempBEs.Add(tempBE);
                }
                new UserProfileDataController().DeleteMany(tempBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserProfileService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region SEARCH

        public List<UserProfileSO> UserProfileSearch(WCFSearchParameter domainObject)
        {
            List<UserProfileSO> result = new List<UserProfileSO>();
            try
            {
                // The search parameter is passed straight through. Its slot layout is defined by
                // the data controller, not by this class.
                List<UserProfile> tempItems = new UserProfileDataController().Search(domainObject);
                foreach (UserProfile item in tempItems)
                {
                    UserProfileSO temp = new UserProfileSO();
                    TranslateBusinessEntityToServiceObject(item, ref temp);
                    result.Add(temp);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserProfileService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        #endregion

        #region Mapping

        /// <summary>
        /// Loads the user's saved profile rows and the default option details for one fixed
        /// name-value set. Both go into a single UserProfileSO, whose own fields stay at their
        /// defaults. The namevalueettypeid argument is never read; the set is chosen by the
        /// constants below.
        /// </summary>
        public UserProfileSO GetDefaultProfileAndUserProfile(int namevalueettypeid, string username) 
        {
            UserProfileSO result = new UserProfileSO();
            try
            {
                // A second UserProfileService is created to run the search. Calling
                // UserProfileSearch directly on this instance would give the same result.
                UserProfileService _userProfileService = new UserProfileService();
                WCFSearchParameter _searchUserProfile = new WCFSearchParameter();
                // The array lengths here (one long, four ints, three strings) have to match what
                // the UserProfile search expects. The user name goes in the first string slot and
                // every other slot stays null.
                _searchUserProfile.SearchBigInts = new long?[1];
                _searchUserProfile.SearchInts = new int?[4];
                _searchUserProfile.SearchStrings = new string[3] { username, null, null };
                result.UserProfileList = _userProfileService.UserProfileSearch(_searchUserProfile);

                NameValueSetService _nvsService = new NameValueSetService();

                WCFSearchParameter _searchNameValueSet = new WCFSearchParameter();
                _searchNameValueSet.SearchObjects = new object[1];
                // The nine-slot integer filter fixes the third and fourth slots at 12 and 28; the
                // others stay null. The data controller reads these slots by position, so moving a
                // value to another index changes which name-value set is found.
                _searchNameValueSet.SearchInts = new int?[9] { null, null, 12, 28, null, null, null, null, null };
                _searchNameValueSet.SearchStrings = new string[3];
                List<NameValueSetSO> _nameValueSet = _nvsService.NameValueSetSearch(_searchNameValueSet);


                // When no name-value set matches, DefaultProfileList is left unassigned and the
                // method still returns the user's saved profiles. Callers must allow for a result
                // with no defaults.
                if (_nameValueSet != null && _nameValueSet.Count > 0)
                {
                    WCFSearchParameter _searchNameValueSetDetails = new WCFSearchParameter();
                    // The first slot carries the ID of the first name-value set returned; the
                    // other ten slots stay null. Only index 0 is used, so if the search returns
                    // several sets, the defaults come from whichever one is listed first.
                    _searchNameValueSetDetails.SearchInts = new int?[11] { _nameValueSet[0].NameValueSetID, null, null, null, null, null, null, null, null, null, null };
                    _searchNameValueSetDetails.SearchStrings = new string[7];
                    result.DefaultProfileList = _nvsService.NameValueSetDetailSearch(_searchNameValueSetDetails);
                }
                
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserProfileService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return result;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// This function translates a BusinessEntity into a ServiceObject
        /// </summary>
        /// <param name="_objBE">The business entity to translate</param>
        /// <param name="_objSO">The service object the function returns</param>
        private void TranslateBusinessEntityToServiceObject(UserProfile _objBE, ref UserProfileSO _objSO)
        {

            // RCount is copied along with the stored columns. Both translation methods must list
            // the same five fields, or values will be lost on a round trip.
            _objSO.RCount = _objBE.RCount;
            _objSO.UserProfileId = _objBE.UserProfileId;
            _objSO.NameValueSetDetailId = _objBE.NameValueSetDetailId;
            _objSO.OptionValue = _objBE.OptionValue;
            _objSO.UserName = _objBE.UserName;
        }

        /// <summary>
        /// This function translates a ServiceObject into a BusinessEntity
        /// </summary>
        /// <param name="_objSO">The service object to translate</param>
        /// <param name="_objBE">The business entity the function returns</param>
        private void TranslateServiceObjectToBusinessEntity(UserProfileSO _objSO, ref UserProfile _objBE)
        {

            _objBE.RCount = _objSO.RCount;
            _objBE.UserProfileId = _objSO.UserProfileId;
            _objBE.NameValueSetDetailId = _objSO.NameValueSetDetailId;
            _objBE.OptionValue = _objSO.OptionValue;
            _objBE.UserName = _objSO.UserName;
        }
        #endregion
    }
}
