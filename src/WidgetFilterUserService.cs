/*
 * Provides the service-layer operations for widget filter user records: fetching, inserting,
 * updating, deleting and searching them, plus replacing every record tied to one dashboard widget
 * user. Each public method creates its own WidgetFilterUserDataController and converts service
 * objects to business entities with one private mapping method. It then calls the controller and
 * converts any entities returned with the other mapping method. The class has no fields, so no
 * state is shared between calls. ClearAndSaveWidgetFilterUsers chains the lookup, delete and
 * insert methods in that order, and the two lookup helpers go through WidgetFilterUserSearch with
 * a fixed-shape search parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Stateless, so one instance can serve any number of calls; each method gets a new controller
    /// and drops it when done.
    /// </summary>
    public class WidgetFilterUserService
    {
        #region Methods
        public WidgetFilterUserSO GetWidgetFilterUserByWidgetFilterUserID(long id)
        {
            // Created before the try, then filled in place by the translator from the entity that
            // GetOne returns.
            WidgetFilterUserSO _WidgetFilterUser = new WidgetFilterUserSO();
            try
            {
                WidgetFilterUserDataController _WidgetFilterUserController = new WidgetFilterUserDataController();
                WidgetFilterUser _WidgetFilterUserBE = new WidgetFilterUser();
                _WidgetFilterUserBE = _WidgetFilterUserController.GetOne(id);

                // Translate Business Entity to Service Object.
                TranslateWidgetFilterUserBusinessEntityToServiceObject(_WidgetFilterUserBE, ref _WidgetFilterUser);

            }
            catch (Exception _OblavanGenericException)
            {
                // Logs with the same fixed message that every public method uses, then `throw;`
                // rethrows the original exception with its stack trace intact, so callers still
                // see the data-layer failure and not a wrapped one.
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
            return _WidgetFilterUser;
        }

        /// <summary>
        /// The id list goes to the controller unchanged; the result has one service object per
        /// entity the controller returns, in the controller's order, and an empty result gives an
        /// empty list.
        /// </summary>
        public List<WidgetFilterUserSO> GetManyWidgetFilterUser(List<long> id)
        {
            List<WidgetFilterUserSO> _WidgetFilterUserSOList = new List<WidgetFilterUserSO>();
            try
            {
                WidgetFilterUserDataController _WidgetFilterUserController = new WidgetFilterUserDataController();
                List<WidgetFilterUser> _WidgetFilterUserBEList = new List<WidgetFilterUser>();
                _WidgetFilterUserBEList = _WidgetFilterUserController.GetMany(id);

                // Each entity gets its own fresh service object, so no list entry shares an
                // instance with another.
                foreach (WidgetFilterUser _WidgetFilterUserBE in _WidgetFilterUserBEList)
                {
                    WidgetFilterUserSO _WidgetFilterUser = new WidgetFilterUserSO();
                    // Translate Business Entity to Service Object.
                    TranslateWidgetFilterUserBusinessEntityToServiceObject(_WidgetFilterUserBE, ref _WidgetFilterUser);
                    _WidgetFilterUserSOList.Add(_WidgetFilterUser);
                }
            }
            catch (Exception _OblavanGenericException)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
            return _WidgetFilterUserSOList;
        }

        /// <summary>
        /// Same conversion loop as GetManyWidgetFilterUser, but over everything GetAll returns,
        /// with no filtering here.
        /// </summary>
        public List<WidgetFilterUserSO> GetAllWidgetFilterUser()
        {
            List<WidgetFilterUserSO> _WidgetFilterUserSOList = new List<WidgetFilterUserSO>();
            try
            {
                WidgetFilterUserDataController _WidgetFilterUserController = new WidgetFilterUserDataController();
                List<WidgetFilterUser> _WidgetFilterUserBEList = new List<WidgetFilterUser>();
                _WidgetFilterUserBEList = _WidgetFilterUserController.GetAll();

                foreach (WidgetFilterUser _WidgetFilterUserBE in _WidgetFilterUserBEList)
                {
                    WidgetFilterUserSO _WidgetFilterUser = new WidgetFilterUserSO();
                    // Translate Business Entity to Service Object.
                    TranslateWidgetFilterUserBusinessEntityToServiceObject(_WidgetFilterUserBE, ref _WidgetFilterUser);
                    _WidgetFilterUserSOList.Add(_WidgetFilterUser);
                }
            }
            catch (Exception _OblavanGenericException)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
            return _WidgetFilterUserSOList;
        }

        /// <summary>
        /// Returns the same instance it was given, not a new object: the caller's object is updated
        /// in place with the values from the inserted entity.
        /// </summary>
        public WidgetFilterUserSO InsertWidgetFilterUser(WidgetFilterUserSO WidgetFilterUser)
        {
            try
            {
                WidgetFilterUserDataController _WidgetFilterUserController = new WidgetFilterUserDataController();
                BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser _WidgetFilterUserBE = new BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser();

                // Translate Service Object to Business Entity.
                TranslateWidgetFilterUserServiceObjectToBusinessEntity(WidgetFilterUser, ref _WidgetFilterUserBE);

                // Insert Using Data Controller.
                _WidgetFilterUserBE = _WidgetFilterUserController.InsertOne(_WidgetFilterUserBE);
                // Only CreatedBy, CreatedOn and WidgetFilterUserID are copied back from the entity
                // InsertOne returns; any other field the data layer changes is not reflected in
                // the returned object.
                WidgetFilterUser.CreatedBy = _WidgetFilterUserBE.CreatedBy;
                WidgetFilterUser.CreatedOn = _WidgetFilterUserBE.CreatedOn;
                WidgetFilterUser.WidgetFilterUserID = _WidgetFilterUserBE.WidgetFilterUserID;
            }
            catch (Exception _OblavanGenericException)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
            return WidgetFilterUser;
        }

        /// <summary>
        /// Unlike InsertWidgetFilterUser, the caller's objects are left untouched; the result is a
        /// new list of new service objects built from the entities InsertMany returns, so read the
        /// generated values from the result, not from the input.
        /// </summary>
        public List<WidgetFilterUserSO> InsertManyWidgetFilterUser(List<WidgetFilterUserSO> WidgetFilterUser)
        {
            List<WidgetFilterUserSO> _WidgetFilterUserSOList = new List<WidgetFilterUserSO>();
            try
            {
                WidgetFilterUserDataController _WidgetFilterUserController = new WidgetFilterUserDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser> _WidgetFilterUserBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser>();

                // All inputs are translated first and sent in one InsertMany call, not one
                // controller call per item.
                foreach (WidgetFilterUserSO WidgetFilterUserSO in WidgetFilterUser)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser _WidgetFilterUserBE = new BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser();

                    // Translate Service Object to Business Entity.
                    TranslateWidgetFilterUserServiceObjectToBusinessEntity(WidgetFilterUserSO, ref _WidgetFilterUserBE);
                    _WidgetFilterUserBEList.Add(_WidgetFilterUserBE);
                }

                // Insert Using Data Controller.
                _WidgetFilterUserBEList = _WidgetFilterUserController.InsertMany(_WidgetFilterUserBEList);

                // The output follows the controller's returned list, so its count and order are
                // whatever InsertMany returns.
                foreach (BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser _WidgetFilterUserBE in _WidgetFilterUserBEList)
                {
                    WidgetFilterUserSO _WidgetFilterUserSO = new WidgetFilterUserSO();
                    // Translate Business Entity to Service Object.
                    TranslateWidgetFilterUserBusinessEntityToServiceObject(_WidgetFilterUserBE, ref _WidgetFilterUserSO);
                    _WidgetFilterUserSOList.Add(_WidgetFilterUserSO);
                }
            }
            catch (Exception _OblavanGenericException)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
            return _WidgetFilterUserSOList;
        }

        /// <summary>
        /// The whole service object is mapped, so every mapped field, including CreatedBy and
        /// CreatedOn, reaches UpdateOne as the caller set it; a field left unset goes through as
        /// its default value.
        /// </summary>
        public void UpdateWidgetFilterUser(WidgetFilterUserSO WidgetFilterUser)
        {
            try
            {
                WidgetFilterUserDataController _WidgetFilterUserController = new WidgetFilterUserDataController();
                BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser _WidgetFilterUserBE = new BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser();

                // Translate Service Object to Business Entity.
                TranslateWidgetFilterUserServiceObjectToBusinessEntity(WidgetFilterUser, ref _WidgetFilterUserBE);

                // Update Using Data Controller.
                _WidgetFilterUserController.UpdateOne(_WidgetFilterUserBE);

            }
            catch (Exception _OblavanGenericException)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
        }

        /// <summary>
        /// Translates every item first and then makes a single UpdateMany call; an exception while
        /// translating means no update is sent at all.
        /// </summary>
        public void UpdateManyWidgetFilterUser(List<WidgetFilterUserSO> WidgetFilterUser)
        {
            try
            {
                WidgetFilterUserDataController _WidgetFilterUserController = new WidgetFilterUserDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser> _WidgetFilterUserBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser>();

                foreach (WidgetFilterUserSO WidgetFilterUserSO in WidgetFilterUser)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser _WidgetFilterUserBE = new BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser();

                    // Translate Service Object to Business Entity.
                    TranslateWidgetFilterUserServiceObjectToBusinessEntity(WidgetFilterUserSO, ref _WidgetFilterUserBE);
                    _WidgetFilterUserBEList.Add(_WidgetFilterUserBE);
                }

                // Update Using Data Controller.
                _WidgetFilterUserController.UpdateMany(_WidgetFilterUserBEList);

            }
            catch (Exception _OblavanGenericException)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
        }

        /// <summary>
        /// The full translated entity is passed to DeleteOne, not just its WidgetFilterUserID; how
        /// the controller picks the row to remove is decided there.
        /// </summary>
        public void DeleteWidgetFilterUser(WidgetFilterUserSO WidgetFilterUser)
        {
            try
            {
                WidgetFilterUserDataController _WidgetFilterUserController = new WidgetFilterUserDataController();
                BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser _WidgetFilterUserBE = new BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser();

                // Translate Service Object to Business Entity.
                TranslateWidgetFilterUserServiceObjectToBusinessEntity(WidgetFilterUser, ref _WidgetFilterUserBE);

                // Delete Using Data Controller.
                _WidgetFilterUserController.DeleteOne(_WidgetFilterUserBE);

            }
            catch (Exception _OblavanGenericException)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
        }

        /// <summary>
        /// Used by ClearAndSaveWidgetFilterUsers with the search result; an empty list is still
        /// passed through to DeleteMany.
        /// </summary>
        public void DeleteManyWidgetFilterUser(List<WidgetFilterUserSO> WidgetFilterUser)
        {
            try
            {
                WidgetFilterUserDataController _WidgetFilterUserController = new WidgetFilterUserDataController();
                List<BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser> _WidgetFilterUserBEList = new List<BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser>();

                foreach (WidgetFilterUserSO WidgetFilterUserSO in WidgetFilterUser)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser _WidgetFilterUserBE = new BraveNor.LIMS.DAL.BusinessEntities.WidgetFilterUser();

                    // Translate Service Object to Business Entity.
                    TranslateWidgetFilterUserServiceObjectToBusinessEntity(WidgetFilterUserSO, ref _WidgetFilterUserBE);
                    _WidgetFilterUserBEList.Add(_WidgetFilterUserBE);
                }

                // Delete Using Data Controller.
                _WidgetFilterUserController.DeleteMany(_WidgetFilterUserBEList);

            }
            catch (Exception _OblavanGenericException)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
        }

        /// <summary>
        /// The parameters go to the controller's Search untouched; this method only converts each
        /// returned entity into a new service object.
        /// </summary>
        public List<WidgetFilterUserSO> WidgetFilterUserSearch(WCFSearchParameter parameters)
        {
            try
            {
                WidgetFilterUserDataController dc = new WidgetFilterUserDataController();
                var res = dc.Search(parameters);
                List<WidgetFilterUserSO> widgetFilterUsers = new List<WidgetFilterUserSO>();

                foreach (var r in res)
                {
                    WidgetFilterUserSO widgetFilterUser = new WidgetFilterUserSO();
                    TranslateWidgetFilterUserBusinessEntityToServiceObject(r, ref widgetFilterUser);
                    widgetFilterUsers.Add(widgetFilterUser);
                }

                // Returned from inside the try, so a failure while enumerating or translating the
                // results is logged and rethrown like the other errors.
                return widgetFilterUsers;
            }
            catch (Exception _OblavanGenericException)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
        }

        /// <summary>
        /// Replaces the records for one dashboard widget user: it looks up the current records by
        /// dashboardWidgetUserID, deletes them, then inserts the new list. The new items are
        /// inserted with whatever DashboardWidgetUserID they carry; this method does not set it
        /// from the argument. The steps are separate controller calls, so if the insert throws, the
        /// delete has already been sent.
        /// </summary>
        public List<WidgetFilterUserSO> ClearAndSaveWidgetFilterUsers(List<WidgetFilterUserSO> widgetFilterUsers, long dashboardWidgetUserID)
        {
            // Checked before the try, so this ArgumentNullException reaches the caller without
            // being logged. It also stops the method before it deletes anything.
            if (widgetFilterUsers == null)
                throw new ArgumentNullException(nameof(widgetFilterUsers));

            try
            {
                // Reuses the search-based lookup below, so "existing" means whatever that search
                // returns for this id.
                List<WidgetFilterUserSO> existingWidgetFilterUsers = GetWidgetFilterUsersByDashboardWidgetUserID(dashboardWidgetUserID);
                DeleteManyWidgetFilterUser(existingWidgetFilterUsers);
                // The returned list comes from InsertManyWidgetFilterUser, so it holds new
                // objects, not the instances passed in.
                return InsertManyWidgetFilterUser(widgetFilterUsers);
            }
            catch (Exception _OblavanGenericException)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
        }

        public List<WidgetFilterUserSO> GetWidgetFilterUsersByDashboardWidgetUserID(long dashboardWidgetUserID)
        {
            try
            {

                // Every array is allocated at a fixed length (1, 6, 4, 2 and 2 slots) and left
                // null except for the slot set below; this shape matches
                // GetOneByWidgetQueryFilterIDAndDashboardWidgetUserID, which builds the same
                // parameter.
                WCFSearchParameter parameter = new WCFSearchParameter
                {
                    SearchObjects = new object[1],
                    SearchInts = new int?[6],
                    SearchStrings = new string[4],
                    SearchBigInts = new long?[2],
                    SearchDates = new DateTime?[2]
                };

                // The id goes into index 1 of SearchBigInts; index 0 and every other slot stay
                // null.
                parameter.SearchBigInts[1] = dashboardWidgetUserID;
                // Delegates to WidgetFilterUserSearch, which already logs and rethrows, so a
                // failure there is logged once there and again here before it reaches the caller.
                return WidgetFilterUserSearch(parameter);

            }
            catch (Exception _OblavanGenericException)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
        }

        /// <summary>
        /// Finds at most one record by combining a widget query filter id with a dashboard widget
        /// user id; the second argument is nullable and may be passed as null.
        /// </summary>
        public WidgetFilterUserSO GetOneByWidgetQueryFilterIDAndDashboardWidgetUserID(int widgetQueryFilterID,
          long? dashboardWidgetUserID)
        {
            try
            {

                // Same fixed-length layout as in GetWidgetFilterUsersByDashboardWidgetUserID; only
                // two slots are filled in below.
                WCFSearchParameter parameter = new WCFSearchParameter
                {
                    SearchObjects = new object[1],
                    SearchInts = new int?[6],
                    SearchStrings = new string[4],
                    SearchBigInts = new long?[2],
                    SearchDates = new DateTime?[2]
                };


                // The int converts implicitly to int? for slot 0 of SearchInts, while the
                // dashboard widget user id uses the same SearchBigInts index 1 as the other
                // lookup.
                parameter.SearchInts[0] = widgetQueryFilterID;
                // A null dashboardWidgetUserID leaves this slot null, which is the same state as
                // never setting it.
                parameter.SearchBigInts[1] = dashboardWidgetUserID;
                List<WidgetFilterUserSO> dashboardWidgetUsers = WidgetFilterUserSearch(parameter);
                // Gives null when the search returns no rows. If several rows match, only the
                // first in the controller's order is returned, so with matches for ids 7 and 9
                // returned in that order, id 7 wins.
                return dashboardWidgetUsers?.FirstOrDefault();

            }
            catch (Exception _OblavanGenericException)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary WidgetFilterUserService Class -> BraveNor.LIMS.ServicesLibrary", _OblavanGenericException);
                throw;
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Copies ten fields one to one from the entity into the service object the caller
        /// supplied; the caller's instance is filled in place, and fields not listed here keep
        /// whatever that object already held.
        /// </summary>
        void TranslateWidgetFilterUserBusinessEntityToServiceObject(WidgetFilterUser _objBE, ref WidgetFilterUserSO _objSO)
        {
            #region WidgetFilterUser
            // RCount is copied as it is; a 0 that came from a null on the way in comes back as 0,
            // not null.
            _objSO.RCount = _objBE.RCount;
            _objSO.WidgetFilterUserID = _objBE.WidgetFilterUserID;
            _objSO.WidgetQueryFilterID = _objBE.WidgetQueryFilterID;
            _objSO.DashboardWidgetUserID = _objBE.DashboardWidgetUserID;
            _objSO.FilterValues = _objBE.FilterValues;
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            #endregion
        }
        /// <summary>
        /// The reverse mapping, used before every insert, update and delete; it fills the caller's
        /// entity in place with the same ten fields.
        /// </summary>
        void TranslateWidgetFilterUserServiceObjectToBusinessEntity(WidgetFilterUserSO _objSO, ref WidgetFilterUser _objBE)
        {
            #region WidgetFilterUserSO
            // RCount is nullable on the service object: null becomes 0 on the entity and any other
            // value passes through, so 5 stays 5 while null turns into 0.
            _objBE.RCount = _objSO.RCount.GetValueOrDefault(0);
            // The key is copied on every translation, so for an update or delete the service
            // object must carry the id of the record it refers to.
            _objBE.WidgetFilterUserID = _objSO.WidgetFilterUserID;
            _objBE.WidgetQueryFilterID = _objSO.WidgetQueryFilterID;
            _objBE.DashboardWidgetUserID = _objSO.DashboardWidgetUserID;
            _objBE.FilterValues = _objSO.FilterValues;
            _objBE.Active = _objSO.Active;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            #endregion
        }

        #endregion
    }
}
