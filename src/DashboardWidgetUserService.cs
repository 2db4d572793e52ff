/*
 * Maps dashboard-widget-user records between the data layer's business entities and the service
 * objects callers exchange, wrapping reads, inserts, updates, deletes and parameterised searches.
 * Every public method creates a fresh data controller, converts records through one of the two
 * private Translate methods, and on an exception logs it and rethrows it. The class has no fields,
 * so calls share no state. The user-name lookups fill a search parameter and call
 * DashboardWidgetUserSearch. SaveDashboardWidgetUsers reads the stored set for one dashboard and
 * user, then deletes, updates and inserts, in that order.
 */
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class DashboardWidgetUserService
    {

        /// <summary>
        /// Loads one record by its key and returns it as a service object. If GetOne returns null,
        /// the translate step dereferences it. The resulting NullReferenceException is then logged
        /// and rethrown, so the caller gets an exception rather than an empty object.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO GetDashboardWidgetUserByDashboardWidgetUserID(long id)
        {


            BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO objSO = new BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO();
            
            try
            {

                BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser objBE = new BraveNor.LIMS.DAL.BusinessLogic.DashboardWidgetUserDataController().GetOne(id);

                TranslateDashboardWidgetUserBusinessEntityToServiceObject(objBE, ref objSO);
            }
            catch (System.Exception ex)
            {
                 BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex); 
                 // A bare throw rethrows the caught exception with its original stack trace, so
                 // callers see the exception the data layer raised after it has been logged here.
                 throw;
            }

            return objSO;
        }

        /// <summary>
        /// Fetches the records for the given keys and converts them one by one. The result holds
        /// one service object per entity GetMany returns, in the order GetMany returns them.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> GetManyDashboardWidgetUser(System.Collections.Generic.List<long> id)
        {


            System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> lstSO = new System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO>();
            
            try
            {

                System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser> lstBE = new BraveNor.LIMS.DAL.BusinessLogic.DashboardWidgetUserDataController().GetMany(id);

                foreach(BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser objBE in lstBE)
                {
                    // A new service object is needed for each entity because the translate method
                    // writes into the instance it is handed. Reusing one instance would make every
                    // list entry the same object, holding the last row.
                    BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO objSO = new BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO();
                    
                    TranslateDashboardWidgetUserBusinessEntityToServiceObject(objBE, ref objSO);

                    lstSO.Add(objSO);
                }
            }
            catch (System.Exception ex)
            {
                 BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex); 
                 throw;
            }

            return lstSO;
        }

        /// <summary>
        /// Runs the same conversion loop as GetManyDashboardWidgetUser, but over every stored
        /// record. When GetAll returns no rows, the result is an empty list rather than null.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> GetAllDashboardWidgetUser()
        {


            System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> lstSO = new System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO>();
            
            try
            {

                System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser> lstBE= new BraveNor.LIMS.DAL.BusinessLogic.DashboardWidgetUserDataController().GetAll();

                foreach(BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser objBE in lstBE)
                {
                    BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO objSO = new BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO();
                    
                    TranslateDashboardWidgetUserBusinessEntityToServiceObject(objBE, ref objSO);

                    lstSO.Add(objSO);
                }
            }
            catch (System.Exception ex)
            {
                 BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex); 
                 throw;
            }

            return lstSO;
        }

        /// <summary>
        /// Inserts one record and returns the same instance the caller passed, not a copy. Only
        /// CreatedBy, CreatedOn and DashboardWidgetUserID are written back from the entity
        /// InsertOne returns. Any other value that entity carries is not reflected in the result.
        /// </summary>
        public BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO InsertDashboardWidgetUser(BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO DashboardWidgetUser)
        {
            try
            {

                    BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser objBE = new BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser();

                    TranslateDashboardWidgetUserServiceObjectToBusinessEntity(DashboardWidgetUser, ref objBE);

                    objBE =new BraveNor.LIMS.DAL.BusinessLogic.DashboardWidgetUserDataController().InsertOne(objBE);

                    // These values are copied back so the caller's object carries the key and
                    // creation audit values of the returned entity. For example, an object sent
                    // with ID 0 comes back holding whatever ID that entity has.
                    DashboardWidgetUser.CreatedBy = objBE.CreatedBy;
                    DashboardWidgetUser.CreatedOn = objBE.CreatedOn;
                    DashboardWidgetUser.DashboardWidgetUserID = objBE.DashboardWidgetUserID;
            }
            catch (System.Exception ex)
            {
                 BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex); 
                 throw;
            }

            return DashboardWidgetUser;
        }

        /// <summary>
        /// Converts all inputs and sends them in a single InsertMany call. Unlike the single
        /// insert, the result is a list of new service objects built from the returned entities.
        /// The translate step only reads the inputs, so this method leaves the caller's objects
        /// unmodified.
        /// </summary>
        public System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> InsertManyDashboardWidgetUser(System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> DashboardWidgetUser)
        {


            System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> lstSO = new System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO>();
            
            try
            {
                System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser> lstBE = new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser>();

                // Every item is translated before any data call. A failure while translating
                // therefore stops the batch before InsertMany runs.
                foreach (BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO DashboardWidgetUserSO in DashboardWidgetUser)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser objBE = new BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser();

                    TranslateDashboardWidgetUserServiceObjectToBusinessEntity(DashboardWidgetUserSO, ref objBE);
                    lstBE.Add(objBE);
                }

                // lstBE is replaced by the list InsertMany returns, so the output reflects the
                // entities as the data controller handed them back, including any keys they carry.
                lstBE =new BraveNor.LIMS.DAL.BusinessLogic.DashboardWidgetUserDataController().InsertMany(lstBE);

                foreach(BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser objBE in lstBE)
                {
                    BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO objSO = new BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO();
                    
                    TranslateDashboardWidgetUserBusinessEntityToServiceObject(objBE, ref objSO);

                    lstSO.Add(objSO);
                }
            }
            catch (System.Exception ex)
            {
                 BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex); 
                 throw;
            }

            return lstSO;
        }

        /// <summary>
        /// Translates the caller's object into a fresh entity and passes it to UpdateOne. The
        /// entity carries whatever the caller's object holds for every mapped field, including null
        /// CreatedBy or CreatedOn values.
        /// </summary>
        public void UpdateDashboardWidgetUser(BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO DashboardWidgetUser)
        {
            try
            {

                    BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser objBE = new BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser();

                    TranslateDashboardWidgetUserServiceObjectToBusinessEntity(DashboardWidgetUser, ref objBE);

                    new BraveNor.LIMS.DAL.BusinessLogic.DashboardWidgetUserDataController().UpdateOne(objBE);
                    
            }
            catch (System.Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex); 
                throw;
            }
        }

        /// <summary>
        /// Batch form of the update: the whole list is translated first, then handed to UpdateMany
        /// in one call. An empty input still produces one UpdateMany call with an empty list.
        /// SaveDashboardWidgetUsers calls this even when it found nothing to update.
        /// </summary>
        public void UpdateManyDashboardWidgetUser(System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> DashboardWidgetUser)
        {
            try
            {
                System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser> lstBE = new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser>();

                foreach (BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO DashboardWidgetUserSO in DashboardWidgetUser)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser objBE = new BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser();

                    TranslateDashboardWidgetUserServiceObjectToBusinessEntity(DashboardWidgetUserSO, ref objBE);
                    lstBE.Add(objBE);
                }

                new BraveNor.LIMS.DAL.BusinessLogic.DashboardWidgetUserDataController().UpdateMany(lstBE);
            }
            catch (System.Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex); 
                throw;
            }
        }

        /// <summary>
        /// The whole service object is translated for the delete, not just its key, so DeleteOne
        /// receives an entity with every mapped field copied.
        /// </summary>
        public void DeleteDashboardWidgetUser(BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO DashboardWidgetUser)
        {
            try
            {

                    BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser objBE = new BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser();

                    TranslateDashboardWidgetUserServiceObjectToBusinessEntity(DashboardWidgetUser, ref objBE);

                    new BraveNor.LIMS.DAL.BusinessLogic.DashboardWidgetUserDataController().DeleteOne(objBE);
                    
            }
            catch (System.Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex); 
                throw;
            }
        }

        /// <summary>
        /// Translates each item and passes the batch to DeleteMany in one call.
        /// SaveDashboardWidgetUsers sends it the stored records that had no matching input, which
        /// may be an empty list.
        /// </summary>
        public void DeleteManyDashboardWidgetUser(System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> DashboardWidgetUser)
        {
            try
            {
                System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser> lstBE = new System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser>();

                foreach (BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO DashboardWidgetUserSO in DashboardWidgetUser)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser objBE = new BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser();

                    TranslateDashboardWidgetUserServiceObjectToBusinessEntity(DashboardWidgetUserSO, ref objBE);
                    lstBE.Add(objBE);
                }

                new BraveNor.LIMS.DAL.BusinessLogic.DashboardWidgetUserDataController().DeleteMany(lstBE);
            }
            catch (System.Exception ex)
            {
                BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex); 
                throw;
            }
        }

           
           /// <summary>
           /// The layout of WCFSearchParameter is interpreted by the data controller's Search. This
           /// method passes it through untouched and only converts the returned entities, in the
           /// order they come back.
           /// </summary>
           public System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> DashboardWidgetUserSearch(BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameters)
           {
                try
                {
                    System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> resultData = new System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO>();

                    System.Collections.Generic.List<BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser> dbResults = new BraveNor.LIMS.DAL.BusinessLogic.DashboardWidgetUserDataController().Search(parameters);

                    foreach(BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser objBE in dbResults)
                    {
                        BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO objSO = new BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO();
                        
                        TranslateDashboardWidgetUserBusinessEntityToServiceObject(objBE, ref objSO);

                        resultData.Add(objSO);
                    }

                    return resultData;
                }
                catch (System.Exception ex)
                {
                     BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex); 
                     throw;
                }
            }

            /// <summary>
            /// Builds a search parameter with every array allocated but only two slots set: the
            /// user name in SearchStrings[0] and the value 3 in SearchInts[4]. All other slots stay
            /// null. Because DashboardWidgetUserSearch already logs before rethrowing, a failure
            /// there is logged once at each level.
            /// </summary>
            public System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> GetByUserName(string userName)
            {
                try
                {
                    BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameters = new BraveNor.LIMS.ServiceObjects.WCFSearchParameter();
                    parameters.SearchObjects = new object[1];
                    parameters.SearchInts = new int?[9];
                    parameters.SearchInts[4] = 3;
                    parameters.SearchStrings = new string[4];
                    parameters.SearchStrings[0] = userName;
                    parameters.SearchBigInts = new long?[1];
                    parameters.SearchDates = new System.DateTime?[2];

                    return DashboardWidgetUserSearch(parameters);
                }
                catch (System.Exception ex)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
            }

            /// <summary>
            /// Returns a user's records with each item's Widget property filled by a separate
            /// WidgetService lookup. A user with n records therefore costs one search plus n widget
            /// queries.
            /// </summary>
            public System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> GetByUserNameWithDetails(string userName)
            {
                try
                {
                    // The ?? guards against a null search result so the loop below can run.
                    // DashboardWidgetUserSearch as written returns a list, so a user with no
                    // records yields an empty list.
                    System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> dashboardWidgetUserSOList = GetByUserName(userName) ?? new System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO>();
                    var widgetService = new WidgetService();

                    foreach (var dwu in dashboardWidgetUserSOList)
                    {
                        // A null WidgetID becomes 0 through GetValueOrDefault, so the lookup runs
                        // with ID 0 instead of being skipped. Whatever GetWidgetByWidgetID returns
                        // for 0 is stored.
                        dwu.Widget = widgetService.GetWidgetByWidgetID(dwu.WidgetID.GetValueOrDefault());
                    }

                    return dashboardWidgetUserSOList;
                }
                catch (System.Exception ex)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
            }

            /// <summary>
            /// Uses the same parameter layout as GetByUserName with one extra filter: the dashboard
            /// ID in SearchInts[0]. For dashboard 7 and user "x", SearchInts holds 7 at index 0 and
            /// 3 at index 4, and SearchStrings holds "x" at index 0. Everything else is null.
            /// </summary>
            public System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> GetDashboardWidgetUsersByDashboardIDAndUserName(int dashboardID, string userName)
            {
                try
                {
                    BraveNor.LIMS.ServiceObjects.WCFSearchParameter parameters = new BraveNor.LIMS.ServiceObjects.WCFSearchParameter();
                    parameters.SearchObjects = new object[1];
                    parameters.SearchInts = new int?[9];
                    parameters.SearchInts[0] = dashboardID;
                    parameters.SearchInts[4] = 3;
                    parameters.SearchStrings = new string[4];
                    parameters.SearchStrings[0] = userName;
                    parameters.SearchBigInts = new long?[1];
                    parameters.SearchDates = new System.DateTime?[2];

                    return DashboardWidgetUserSearch(parameters);
                }
                catch (System.Exception ex)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
            }

            /// <summary>
            /// Replaces the stored widget set of one dashboard and user with the caller's list and
            /// returns the resulting set. Current records are loaded and matched to the input by
            /// DashboardWidgetUserID. Inputs with an ID of 0 or less are inserted, stored records
            /// with a matching input are updated, and stored records with no match are deleted. An
            /// input whose positive ID matches no stored record falls into none of these groups and
            /// is skipped.
            /// </summary>
            public System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> SaveDashboardWidgetUsers(int dashboardID, string userName, System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> dashboardWidgetUsers)
            {
                try
                {
                    System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> originalDashboardWidgetUsers = GetDashboardWidgetUsersByDashboardIDAndUserName(dashboardID, userName);

                    // The insert group is fixed here from the input alone. Example: inputs with
                    // IDs 0, 12 and 15 against stored IDs 12 and 20 give insert {0}, update {12}
                    // and delete {20}. Input 15 is neither inserted nor updated.
                    System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> addDashboardWidgetUsers = dashboardWidgetUsers.Where(dwu => dwu.DashboardWidgetUserID <= 0).ToList();
                    System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> updateDashboardWidgetUsers = new System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO>();
                    System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> deleteDashboardWidgetUsers = new System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO>();
                    foreach (var originalDashboardWidgetUser in originalDashboardWidgetUsers)
                    {
                        // SingleOrDefault throws InvalidOperationException if two inputs share the
                        // stored record's ID. Duplicate IDs in the input therefore abort the save,
                        // after logging, before any delete, update or insert is issued.
                        BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO newDashboardWidgetUser = dashboardWidgetUsers.SingleOrDefault(dwu => dwu.DashboardWidgetUserID == originalDashboardWidgetUser.DashboardWidgetUserID);
                        if (newDashboardWidgetUser != null)
                        {
                            // Only Sequence and the last-updated audit pair are taken from the
                            // input. Every other field, such as WidgetID, Active or Flags, keeps
                            // its stored value. The object queued for update is the one loaded by
                            // the search, not the caller's.
                            originalDashboardWidgetUser.Sequence = newDashboardWidgetUser.Sequence;
                            originalDashboardWidgetUser.LastUpdatedBy = newDashboardWidgetUser.LastUpdatedBy;
                            originalDashboardWidgetUser.LastUpdatedOn = newDashboardWidgetUser.LastUpdatedOn;
                            updateDashboardWidgetUsers.Add(originalDashboardWidgetUser);
                        }
                        else
                        {
                            deleteDashboardWidgetUsers.Add(originalDashboardWidgetUser);
                        }
                    }

                    // Each step is its own batch call, and this method does not undo earlier steps
                    // when a later one throws. A failure in InsertMany leaves the deletes and
                    // updates already passed to the data layer.
                    DeleteManyDashboardWidgetUser(deleteDashboardWidgetUsers);
                    UpdateManyDashboardWidgetUser(updateDashboardWidgetUsers);
                    System.Collections.Generic.List<BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO> addeddDashboardWidgetUsers = InsertManyDashboardWidgetUser(addDashboardWidgetUsers);

                    // The returned list holds the updated stored records followed by the newly
                    // inserted ones. Deleted records and skipped inputs are absent, and inserted
                    // items are new objects rather than the caller's instances.
                    return updateDashboardWidgetUsers.Concat(addeddDashboardWidgetUsers).ToList();
                }
                catch (System.Exception ex)
                {
                    BraveNor.Utilities.BVLogger.LogException("Error in OblavanServiceLibrary DashboardWidgetUserService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                    throw;
                }
            }

        /// <summary>
        /// Copies every field from the entity into the given service object one to one, with no
        /// conversion, filling that object in place. All the read, search and insert-many paths
        /// build their results through it.
        /// </summary>
        private void TranslateDashboardWidgetUserBusinessEntityToServiceObject(BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser _objBE, ref BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO _objSO)        {
            _objSO.RCount = _objBE.RCount;
            _objSO.DashboardWidgetUserID = _objBE.DashboardWidgetUserID;
                _objSO.DashboardID = _objBE.DashboardID;
                _objSO.WidgetID = _objBE.WidgetID;
                _objSO.Sequence = _objBE.Sequence;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.UserName = _objBE.UserName;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }
        
        /// <summary>
        /// Reverse mapping, used before every write. All fields copy directly except RCount: a null
        /// RCount on the service object becomes 0 on the entity. So RCount null gives 0, and 5
        /// gives 5.
        /// </summary>
        private void TranslateDashboardWidgetUserServiceObjectToBusinessEntity(BraveNor.LIMS.ServiceObjects.DashboardWidgetUserSO _objSO, ref BraveNor.LIMS.DAL.BusinessEntities.DashboardWidgetUser _objBE)
        {
            _objBE.RCount = (_objSO.RCount == null ? 0 : (int)_objSO.RCount);
            _objBE.DashboardWidgetUserID = _objSO.DashboardWidgetUserID;
                _objBE.DashboardID = _objSO.DashboardID;
                _objBE.WidgetID = _objSO.WidgetID;
                _objBE.Sequence = _objSO.Sequence;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                _objBE.UserName = _objSO.UserName;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }
    }
}
