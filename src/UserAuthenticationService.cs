//System Defined NameSpaces
using System;
using System.Collections.Generic;
using System.Linq;
//User Defined NameSpaces
using BraveNor.LIMS.ServiceObjects;//refers to its corresponding Service Object Layer for carrying out actual Database/Storage Operation.
using BraveNor.LIMS.DAL.BusinessLogic;// refers the specified Data Acces controller methods and properties 
using BraveNor.LIMS.DAL.BusinessEntities;//refers the specified Data Entity 
using BraveNor.Utilities;// refers to Utilities file

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// This class "UserAuthenticationService" deals is a User Defined Class, It is used to call the Service Objects like UserToRoleDataController,ModuleDataController,RoleDataController, FunctionalityDataController, RoleToFunctionalityDataController, ObjectCustomFunctionDataController, and CustomFunctionDataController and their corrsponding methods/functions to get/send data and manuplate it in the databsase
    /// </summary>
    public class UserAuthenticationService
    {
        #region UserToRole
        //------------ UserToRole Functions -----------------
        /// <summary>
        /// Gets all the User to role.
        /// </summary>
        /// <returns>list of UserToRoleSO</returns>
        public List<UserToRoleSO> GetAllUserToRole()
        {
            // Each stored row becomes a new transfer object. An empty store yields an empty list,
            // never null.
            List<UserToRoleSO> lstResults = new List<UserToRoleSO>();
            try
            {
                foreach (UserToRole objBE in new UserToRoleDataController().GetAll())
                {
                    UserToRoleSO loBEToSO = new UserToRoleSO();
                    TranslateUserToRoleBOToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                // Logs and then rethrows with a bare throw, which keeps the original stack trace
                // for the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }
        /// <summary>
        /// Gets the User to Role By ID
        /// </summary>
        /// <param name="iD">The user to Role ID</param>
        /// <returns>UserToRoleSO</returns>
        public UserToRoleSO GetUserToRoleByID(int iD)
        {
            // The result is created before the lookup. If GetOne returns null, the translation
            // throws, and the exception is logged and rethrown instead of returning an empty
            // object.
            UserToRoleSO objSO = new UserToRoleSO();
            try
            {
                UserToRole objBE = new UserToRoleDataController().GetOne(iD);
                TranslateUserToRoleBOToSO(objBE, ref objSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Search for User To Role
        /// </summary>
        /// <param name="parameter">The search Parameters</param>
        /// <returns>List of UserToRoleSO</returns>
        public List<UserToRoleSO> UserToRoleSearch(WCFSearchParameter parameter)
        {
            List<UserToRoleSO> lstResults = new List<UserToRoleSO>();
            try
            {
                // The parameter is passed to the controller unchanged; its positional slots must
                // match what UserToRoleDataController.Search expects.
                foreach (UserToRole objBE in new UserToRoleDataController().Search(parameter))
                {
                    UserToRoleSO loBEToSO = new UserToRoleSO();
                    TranslateUserToRoleBOToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class ->  method. BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }
        /// <summary>
        /// Inserts the User To Role
        /// </summary>
        /// <param name="itemSO">The User to Role</param>
        /// <returns></returns>
        public UserToRoleSO InsertUserToRole(UserToRoleSO itemSO)
        {
            try
            {
                // The whole transfer object is copied into a new entity, so every field the caller
                // leaves unset goes to the store as its default.
                UserToRole objBE = new UserToRole();
                TranslateUserToRoleSOToBO(itemSO, ref objBE);
                objBE = new UserToRoleDataController().InsertOne(objBE);
                // The ID and creation audit fields come back from the stored entity and are
                // written into the caller's object. The same instance is returned, so the caller's
                // reference now carries the new ID.
                itemSO.UserToRoleID = objBE.UserToRoleID;
                itemSO.CreatedOn = objBE.CreatedOn;
                itemSO.CreatedBy = objBE.CreatedBy;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return itemSO;
        }
        /// <summary>
        /// Updates the User To Role
        /// </summary>
        /// <param name="itemSO">The User to Role</param>
        public void UpdateUserToRole(UserToRoleSO itemSO)
        {
            try
            {
                // The update sends every field, including the creation audit fields, so the caller
                // must pass a fully loaded object; anything left empty is sent empty.
                UserToRole objBE = new UserToRole();
                TranslateUserToRoleSOToBO(itemSO, ref objBE);
                new UserToRoleDataController().UpdateOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Deletes the User To Role
        /// </summary>
        /// <param name="itemSO">The User to Role</param>
        public void DeleteUserToRole(UserToRoleSO itemSO)
        {
            try
            {
                // Delete builds a full entity from the transfer object. Which fields the
                // controller uses to find the row is decided by DeleteOne.
                UserToRole objBE = new UserToRole();
                TranslateUserToRoleSOToBO(itemSO, ref objBE);
                new UserToRoleDataController().DeleteOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Gets the user to role data based on input fields
        /// </summary>
        /// <param name="divisionID"></param>
        /// <param name="selectedLocationID"></param>
        /// <param name="flags"></param>
        /// <returns></returns>
        public List<UserToRoleSO> GetUserToRoles(short? divisionID, int? selectedLocationID, int flags)
        {
            try
            {
                // Positional search: the location goes in the first int slot, the division in the
                // seventh and the flags in the eighth, with true as the first object. The short
                // division widens to int implicitly. Slot order is fixed by the user-to-role
                // controller's Search.
                WCFSearchParameter objParameter = new WCFSearchParameter()
                {
                    SearchInts = new int?[] { selectedLocationID, null, null, null, null, null, divisionID, flags },
                    SearchObjects = new object[] { true, null },
                    SearchStrings = new string[] { null, null }
                };
                // Goes through UserToRoleSearch, so a failure is logged there once and rethrown
                // here unchanged.
                return this.UserToRoleSearch(objParameter);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Translates the C# object representing the User to Role within the database to a corresponding transfer object.
        /// </summary>
        /// <param name="_objBE">A C# object that corresponds to a row of data, from the database table representing the User to Role object in the database.</param>
        /// <param name="_objSO">The destination object in the middle tier for the User to Role.</param>
        private void TranslateUserToRoleBOToSO(UserToRole _objBE, ref UserToRoleSO _objSO)
        {
            // Copies fields one by one. A new field on either type is not carried over until it is
            // added here and in the reverse mapping.
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.UserName = _objBE.UserName;
            _objSO.UserToRoleID = _objBE.UserToRoleID;
            _objSO.RoleID = _objBE.RoleID;
            _objSO.DivisionID = _objBE.DivisionID;
            _objSO.DefaultLocationID = _objBE.DefaultLocationID;
            _objSO.IsDefault = _objBE.IsDefault;
            _objSO.Flags = _objBE.Flags;
            _objSO.UserInitial = _objBE.UserInitial;
        }
        /// <summary>
        /// Translates the translation object for the User to Role back to a C# object that can be used to communicate with the database.
        /// </summary>
        /// <param name="_objSO">The transfer object for the User to Role.</param>
        /// <param name="_objBE">The C# object that will be mapped to a row in the database table.</param>
        private void TranslateUserToRoleSOToBO(UserToRoleSO _objSO, ref UserToRole _objBE)
        {
            // Must stay the mirror of TranslateUserToRoleBOToSO, or values are lost on a round
            // trip through insert or update.
            _objBE.Active = _objSO.Active;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.UserName = _objSO.UserName;
            _objBE.UserToRoleID = _objSO.UserToRoleID;
            _objBE.RoleID = _objSO.RoleID;
            _objBE.DivisionID = _objSO.DivisionID;
            _objBE.DefaultLocationID = _objSO.DefaultLocationID;
            _objBE.IsDefault = _objSO.IsDefault;
            _objBE.Flags = _objSO.Flags;
            _objBE.UserInitial = _objSO.UserInitial;
        }

        /// <summary>
        /// This function helps in getting all the User's information like Roles, Functionalities, UserRoleID,Default Location etc.
        /// </summary>
        /// <param name="divisionID">The preferred division</param>
        /// <param name="strUserName">string strUserName</param>
        /// <returns>UserToRoleSO with its role, custom functions, divisions and locations</returns>
        public UserToRoleSO GetUserWithPermissions(short? divisionID, string strUserName)
        {
            // Loads every user-to-role row for this user name. No rows (null or empty) returns
            // null rather than an empty object, so callers must check for null before reading
            // permissions.
            List<UserToRole> userWithPermission = new UserToRoleDataController().GetAllByUserName(strUserName);
            if (userWithPermission == null||userWithPermission.Count==0)
            {
                return null;
            }
            // Prefers the rows for the requested division. A null divisionID matches only rows
            // whose DivisionID is also null, because nullable equality treats two nulls as equal.
            var lstUser = userWithPermission.Where(obj => obj.DivisionID == divisionID);
            // When no row matches the requested division, every row for the user is used, so an
            // unknown or missing division still yields a result.
            if (lstUser.Count() == 0)
            {
                lstUser = userWithPermission;
            }

            UserToRole objUserToRole = null;
            // A row flagged IsDefault wins; otherwise the first row in the order the controller
            // returned is used. With several default rows, the first one wins.
            objUserToRole = lstUser.FirstOrDefault(obj => obj.IsDefault == true);
            if (objUserToRole == null)
            {
                objUserToRole = lstUser.FirstOrDefault();
            }

            // Built from all of the user's rows, not the filtered set, so UserDivisions and the
            // per-division dictionary cover every division the user has a row in. A row without a
            // division has no key there. Distinct keeps the dictionary Add below from hitting a
            // duplicate key.
            IEnumerable<short?> lstDistinctDivisionsOfUser = userWithPermission.Where(obj => obj.DivisionID.HasValue).Select(obj => obj.DivisionID).Distinct();

            // The requested division is replaced by the chosen row's division, so the role lookup
            // below runs for the division actually selected. This matters when the fallback at the
            // filter step picked a row from another division.
            divisionID = objUserToRole.DivisionID;
            UserToRoleSO objRet = new UserToRoleSO();
            TranslateUserToRoleBOToSO(objUserToRole, ref objRet);

            // The translation does not fill these collections, so they are created here before
            // anything is added to them.
            if (objRet.UserCustomFunctions == null)
                objRet.UserCustomFunctions = new List<CustomFunctionSO>();
            if (objRet.UserLocations == null)
                objRet.UserLocations = new List<LocationSO>();
            if (objRet.UserDivisions == null)
                objRet.UserDivisions = new List<DivisionSO>();
            if (objRet.UserLocationsAsPerDivision == null)
                objRet.UserLocationsAsPerDivision = new Dictionary<short, List<LocationSO>>();

            // Everything below hangs off the chosen row: its role, its custom functions, its
            // linked locations and the other divisions' locations.
            if (objUserToRole != null)
            {
                // This empty role stays on the result when GetRoleWithFunctionalities finds no
                // role (it returns null), so UserRole is never null after this block.
                objRet.UserRole = new RoleSO();
                RoleSO obj = GetRoleWithFunctionalities(divisionID, objUserToRole.RoleID);
                if (obj != null)
                {
                    objRet.UserRole = obj;
                }

                // Search parameters are positional: each slot's meaning is fixed by the
                // controller's Search, so the array lengths and the position of each value must
                // stay as they are. Here the user name goes in the third string slot and the
                // literal 3 in the fourth int slot.
                WCFSearchParameter objParam = new WCFSearchParameter
                {
                    SearchInts = new int?[] { null, null, null, 3, null, null },
                    SearchStrings = new string[] { null, null, strUserName, null }
                };
                // Custom functions found for the user name are appended in the order the
                // controller returns them, with no de-duplication.
                foreach (CustomFunction custom in new CustomFunctionDataController().Search(objParam))
                {
                    CustomFunctionSO customSO = new CustomFunctionSO();
                    TranslateCustomFunctionBEToSO(custom, ref customSO);
                    objRet.UserCustomFunctions.Add(customSO);
                }

                LinkTableDataController linkCon = new LinkTableDataController();
                DivisionDataController divCon = new DivisionDataController();
                List<int> lstTempDivision = new List<int>();
                // Only divisions that are set are listed, so item.Value always has a value. Each
                // division gets an empty location list up front, so the indexing further down finds
                // its key.
                foreach (var item in lstDistinctDivisionsOfUser)
                {
                    lstTempDivision.Add(item.Value);
                    objRet.UserLocationsAsPerDivision.Add(item.Value, new List<LocationSO>());
                }
                WCFSearchParameter objSearch;
                // One DivisionSO is added per division the controller returns for these IDs, each
                // with its own location list.
                foreach (Division objDivision in divCon.GetMany(lstTempDivision))
                {
                    DivisionSO objDivisionSo = new DivisionSO();
                    TranslateDivisionBEToSO(objDivision, ref objDivisionSo);
                    objRet.UserDivisions.Add(objDivisionSo);
                    objDivisionSo.Locations = new List<LocationSO>();

                    // Positional search over link rows from "Locations" to "Divisions", with the
                    // division ID as text in the fourth string slot. For division 7 that slot
                    // holds "7".
                    objSearch = new WCFSearchParameter()
                    {
                        SearchObjects = new object[] { true },
                        SearchInts = new int?[] { 3, null, 3, 3, null, null },
                        SearchStrings = new string[] { "Locations", null, "Divisions", objDivisionSo.DivisionID.ToString(), null }
                    };
                    List<LinkTable> links = linkCon.Search(objSearch);
                    LocationDataController locCon = new LocationDataController();
                    // The list is reused to hold location IDs and is reset for each division, so
                    // IDs never leak from one division into the next.
                    lstTempDivision = new List<int>();
                    foreach (LinkTable objLink in links)
                    {
                        int iValue;
                        // SourceID is text. Only values that parse as an int are used, so a
                        // non-numeric link is skipped instead of failing the whole call.
                        if (Int32.TryParse(objLink.SourceID, out iValue))
                            lstTempDivision.Add(iValue);
                    }
                    // Null entries from GetMany are dropped before translation.
                    foreach (Location loc in locCon.GetMany(lstTempDivision).Where(obj => obj != null).ToList())
                    {
                        LocationSO locSO = new LocationSO();
                        TranslateLocationBEToSO(loc, ref locSO);
                        objDivisionSo.Locations.Add(locSO);
                    }
                }

                // Locations linked to the chosen user-to-role row: links from "Users", keyed by
                // its UserToRoleID as text, to "Locations". The location ID is read from TargetID.
                objSearch = new WCFSearchParameter()
                {
                    SearchObjects = new object[] { true },
                    SearchInts = new int?[] { 3, 3, 3, null, null, null },
                    SearchStrings = new string[] { "Users", objUserToRole.UserToRoleID.ToString(), "Locations", null, null },
                };
                
                List<LinkTable> lns = linkCon.Search(objSearch);
                LocationDataController locationCon = new LocationDataController();
                lstTempDivision = new List<int>();
                // Unlike the loop for other divisions below, this loop does not drop repeated IDs,
                // so repeated links yield repeated IDs.
                foreach (LinkTable objLink in lns)
                {
                    int iValue;
                    if (Int32.TryParse(objLink.TargetID, out iValue))
                        lstTempDivision.Add(iValue);
                }
                // The same LocationSO instance is added to UserLocations and to the chosen
                // division's list in the dictionary. Setting IsDefault on one of them therefore
                // shows through both.
                foreach (Location loc in locationCon.GetMany(lstTempDivision))
                {
                    LocationSO locSO = new LocationSO();
                    TranslateLocationBEToSO(loc, ref locSO);
                    objRet.UserLocations.Add(locSO);
                    // The key is the chosen row's division. It is among the distinct divisions, so
                    // the entry was created above; a row without a division has no entry.
                    if (objRet.DivisionID.HasValue)
                        objRet.UserLocationsAsPerDivision[objRet.DivisionID.Value].Add(locSO);
                }
                // The default location is flagged only when it is among the locations linked to
                // the chosen row. Otherwise nothing is flagged and no error is raised.
                if (objRet.DefaultLocationID.HasValue)
                {
                    LocationSO objLocSO = objRet.UserLocations.FirstOrDefault(obj => obj.LocationID == objRet.DefaultLocationID);
                    if (objLocSO != null)
                        objLocSO.IsDefault = true;
                }
                // Every other row whose division differs from the chosen one adds its own linked
                // locations under its own division. Rows that share the chosen division, or have no
                // division, are skipped, so only the chosen row's locations appear for that division.
                foreach (var division in userWithPermission.Where(obj => obj.DivisionID != objRet.DivisionID && obj.DivisionID.HasValue))
                {
                    lstTempDivision = new List<int>();
                    // Same positional link search as for the chosen row, keyed by this row's
                    // UserToRoleID.
                    objSearch = new WCFSearchParameter()
                    {
                        SearchObjects = new object[] { true },
                        SearchInts = new int?[] { 3, 3, 3, null, null, null },
                        SearchStrings = new string[] { "Users", division.UserToRoleID.ToString(), "Locations", null, null },
                    };

                    foreach (LinkTable item in linkCon.Search(objSearch))
                    {
                        int iValue;
                        // Repeated IDs within one row's links are dropped. Two rows for the same
                        // division each append their own locations, so that division's list can
                        // still hold the same location twice.
                        if (Int32.TryParse(item.TargetID, out iValue) && !lstTempDivision.Contains(iValue))
                            lstTempDivision.Add(iValue);
                    }
                    foreach (Location loc in locationCon.GetMany(lstTempDivision))
                    {
                        LocationSO locSO = new LocationSO();
                        TranslateLocationBEToSO(loc, ref locSO);
                        objRet.UserLocationsAsPerDivision[division.DivisionID.Value].Add(locSO);
                    }
                    // Each other row's default location is flagged in its own division's list, and
                    // only when that location is linked.
                    if (division.DefaultLocationID.HasValue)
                    {
                        LocationSO objLocSO = objRet.UserLocationsAsPerDivision[division.DivisionID.Value].FirstOrDefault(obj => obj.LocationID == division.DefaultLocationID);
                        if (objLocSO != null)
                            objLocSO.IsDefault = true;
                    }
                }
            }
            return objRet;
        }

        #endregion

        #region Module
        //------------ Module Functions -----------------

        /// <summary>
        /// Gets all the AMM modules.
        /// </summary>
        /// <returns>list of ModuleSO</returns>
        public List<ModuleSO> GetAllModules()
        {
            List<ModuleSO> lstResults = new List<ModuleSO>();
            try
            {
                // Each module row becomes a new ModuleSO. An empty store returns an empty list.
                foreach (Module objBE in new ModuleDataController().GetAll())
                {
                    ModuleSO loBEToSO = new ModuleSO();
                    TranslateModuleBOToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }
        /// <summary>
        /// Gets the Module By ID
        /// </summary>
        /// <param name="iD">The module ID</param>
        /// <returns>ModuleSO</returns>
        public ModuleSO GetModuleByID(int iD)
        {
            ModuleSO objSO = new ModuleSO();
            try
            {
                // A null module from GetOne makes the translation throw; the exception is logged
                // and rethrown.
                Module objBE = new ModuleDataController().GetOne(iD);
                TranslateModuleBOToSO(objBE, ref objSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Search for AMM Module
        /// </summary>
        /// <param name="parameter">The search Parameters</param>
        /// <returns>List of ModuleSO</returns>
        public List<ModuleSO> ModuleSearch(WCFSearchParameter parameter)
        {
            List<ModuleSO> lstResults = new List<ModuleSO>();
            try
            {
                foreach (Module objBE in new ModuleDataController().Search(parameter))
                {
                    ModuleSO loBEToSO = new ModuleSO();
                    TranslateModuleBOToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class ->  method. BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }
        /// <summary>
        /// Inserts the AMM Module
        /// </summary>
        /// <param name="itemSO">The AMM module</param>
        /// <returns></returns>
        public ModuleSO InsertModule(ModuleSO itemSO)
        {
            try
            {
                Module objBE = new Module();
                TranslateModuleSOToBO(itemSO, ref objBE);
                objBE = new ModuleDataController().InsertOne(objBE);
                // Only the generated ModuleID is copied back. Module carries no audit fields in
                // this mapping.
                itemSO.ModuleID = objBE.ModuleID;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return itemSO;
        }
        /// <summary>
        /// Updates the AMM Module
        /// </summary>
        /// <param name="itemSO">The AMM Module</param>
        public void UpdateModule(ModuleSO itemSO)
        {
            try
            {
                Module objBE = new Module();
                TranslateModuleSOToBO(itemSO, ref objBE);
                new ModuleDataController().UpdateOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Deletes the AMM Module
        /// </summary>
        /// <param name="itemSO">The AMM Module SO</param>
        public void DeleteModule(ModuleSO itemSO)
        {
            try
            {
                Module objBE = new Module();
                TranslateModuleSOToBO(itemSO, ref objBE);
                new ModuleDataController().DeleteOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Translates the C# object representing the Module within the database to a corresponding transfer object.
        /// </summary>
        /// <param name="_objBE">A C# object that corresponds to a row of data, from the database table representing the Module object in the database.</param>
        /// <param name="_objSO">The destination object in the middle tier for the Module.</param>
        private void TranslateModuleBOToSO(Module _objBE, ref ModuleSO _objSO)
        {
            // Only these four fields are mapped, so any other field of either module type is
            // dropped in both directions.
            _objSO.LocationID = _objBE.LocationID;
            _objSO.ModuleName = _objBE.ModuleName;
            _objSO.ModuleID = _objBE.ModuleID;
            _objSO.SequenceNo = _objBE.SequenceNo;
        }
        /// <summary>
        /// Translates the translation object for the Module back to a C# object that can be used to communicate with the database.
        /// </summary>
        /// <param name="_objSO">The transfer object for the Module.</param>
        /// <param name="_objBE">The C# object that will be mapped to a row in the database table.</param>
        private void TranslateModuleSOToBO(ModuleSO _objSO, ref Module _objBE)
        {
            _objBE.LocationID = _objSO.LocationID;
            _objBE.ModuleName = _objSO.ModuleName;
            _objBE.ModuleID = _objSO.ModuleID;
            _objBE.SequenceNo = _objSO.SequenceNo;
        }
        #endregion Module
        #region Role
        //------------ Role Functions -----------------

        /// <summary>
        /// Gets all the Roles.
        /// </summary>
        /// <returns>list of RoleSO</returns>
        public List<RoleSO> GetAllRoles()
        {
            List<RoleSO> lstResults = new List<RoleSO>();
            try
            {
                foreach (Role objBE in new RoleDataController().GetAll())
                {
                    RoleSO loBEToSO = new RoleSO();
                    TranslateRoleBOToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }
        /// <summary>
        /// Gets the Role By ID
        /// </summary>
        /// <param name="iD">The Role ID</param>
        /// <returns>RoleSO</returns>
        public RoleSO GetRoleByID(int iD)
        {
            RoleSO objSO = new RoleSO();
            try
            {
                Role objBE = new RoleDataController().GetOne(iD);
                TranslateRoleBOToSO(objBE, ref objSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Gets the Role with Functionalities and Custom Function
        /// </summary>
        /// <param name="divisionID">The Division ID</param>
        /// <param name="roleID">The Role ID</param>
        /// <returns>RoleSO</returns>
        public RoleSO GetRoleWithFunctionalities(short? divisionID, int roleID)
        {
            // Returns null when no role matches roleID. Otherwise the role comes back with its
            // functionalities and custom functions, both lists present even when empty.
            RoleSO objSO = new RoleSO();
            try
            {
                Role objBE = null;
                // Positional search with the role ID in the second int slot and true as the first
                // object; the first matching role is taken.
                WCFSearchParameter objParameter = new WCFSearchParameter()
                {
                    SearchObjects = new object[] { true },
                    SearchInts = new int?[] { null, roleID, null, null, null, null, null },
                    SearchStrings = new string[] { null, null, null }
                };

                List<Role> lstRoles = new RoleDataController().Search(objParameter);
                // With several matches, only the first, in the controller's order, is used.
                if (lstRoles.Count > 0)
                {
                    objBE = lstRoles[0];
                    TranslateRoleBOToSO(objBE, ref objSO);
                }
                else
                {
                    return null;
                }


                // The translation does not set these lists, so they are created here before the
                // searches fill them.
                if (objSO.RoleFunctionalities == null)
                    objSO.RoleFunctionalities = new List<RoleToFunctionalitySO>();
                if (objSO.RoleCustomFunctions == null)
                    objSO.RoleCustomFunctions = new List<CustomFunctionSO>();
                // The role ID goes in the first int slot here, a different position from the role
                // search above, because each controller defines its own slot layout.
                WCFSearchParameter objParam = new WCFSearchParameter()
                {
                    SearchInts = new int?[] { roleID, null, null, null, null, null },
                    SearchStrings = new string[] { null }
                };
                foreach (RoleToFunctionality roleFun in new RoleToFunctionalityDataController().Search(objParam))
                {
                    RoleToFunctionalitySO roleFunSO = new RoleToFunctionalitySO();
                    TranslateRoleToFunctionalityBOToSO(roleFun, ref roleFunSO);
                    objSO.RoleFunctionalities.Add(roleFunSO);
                }


                // Custom functions for the role use the same first int slot but a four-element
                // string array. Array lengths follow each controller's expectations.
                objParam = new WCFSearchParameter()
                {
                    SearchInts = new int?[] { roleID, null, null, null, null, null },
                    SearchStrings = new string[] { null, null, null, null }
                };
                foreach (CustomFunction custom in new CustomFunctionDataController().Search(objParam))
                {
                    CustomFunctionSO customSO = new CustomFunctionSO();
                    TranslateCustomFunctionBEToSO(custom, ref customSO);
                    objSO.RoleCustomFunctions.Add(customSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return objSO;
        }

        /// <summary>
        /// Inserts the Role
        /// </summary>
        /// <param name="itemSO">The Role</param>
        /// <returns></returns>
        public RoleSO InsertRole(RoleSO itemSO)
        {
            try
            {
                Role objBE = new Role();
                TranslateRoleSOToBO(itemSO, ref objBE);
                // The stored role's ID and creation audit fields are written back into the
                // caller's object, which is then returned.
                objBE = new RoleDataController().InsertOne(objBE);
                itemSO.RoleID = objBE.RoleID;
                itemSO.CreatedOn = objBE.CreatedOn;
                itemSO.CreatedBy = objBE.CreatedBy;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return itemSO;
        }
        /// <summary>
        /// Updates the Role
        /// </summary>
        /// <param name="itemSO">The Role</param>
        public void UpdateRole(RoleSO itemSO)
        {
            try
            {
                // All fields, including the creation audit fields, are sent with the update.
                Role objBE = new Role();
                TranslateRoleSOToBO(itemSO, ref objBE);
                new RoleDataController().UpdateOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Deletes the Role
        /// </summary>
        /// <param name="itemSO">The Role SO</param>
        public void DeleteRole(RoleSO itemSO)
        {
            try
            {
                Role objBE = new Role();
                TranslateRoleSOToBO(itemSO, ref objBE);
                new RoleDataController().DeleteOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Search for Role
        /// </summary>
        /// <param name="parameter">The search Parameters</param>
        /// <returns>List of RoleSO</returns>
        public List<RoleSO> RoleSearch(WCFSearchParameter parameter)
        {
            List<RoleSO> lstResults = new List<RoleSO>();
            try
            {
                foreach (Role objBE in new RoleDataController().Search(parameter))
                {
                    RoleSO loBEToSO = new RoleSO();
                    TranslateRoleBOToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class ->  method. BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }


        /// <summary>
        /// Translates the C# object representing the Role within the database to a corresponding transfer object.
        /// </summary>
        /// <param name="_objBE">A C# object that corresponds to a row of data, from the database table representing the Role object in the database.</param>
        /// <param name="_objSO">The destination object in the middle tier for the Role.</param>
        private void TranslateRoleBOToSO(Role _objBE, ref RoleSO _objSO)
        {
            // Copies fields one by one. New role fields must be added here and in
            // TranslateRoleSOToBO to survive a round trip.
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.RoleID = _objBE.RoleID;
            _objSO.Description = _objBE.Description;
            _objSO.RoleName = _objBE.RoleName;
            _objSO.Flags = _objBE.Flags;
            _objSO.DivisionID = _objBE.DivisionID;
        }
        /// <summary>
        /// Translates the translation object for the Role back to a C# object that can be used to communicate with the database.
        /// </summary>
        /// <param name="_objSO">The transfer object for the Role.</param>
        /// <param name="_objBE">The C# object that will be mapped to a row in the database table.</param>
        private void TranslateRoleSOToBO(RoleSO _objSO, ref Role _objBE)
        {
            _objBE.Active = _objSO.Active;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.RoleID = _objSO.RoleID;
            _objBE.RoleName = _objSO.RoleName;
            _objBE.Description = _objSO.Description;
            _objBE.Flags = _objSO.Flags;
            _objBE.DivisionID = _objSO.DivisionID;
        }
        #endregion
        #region Functionality
        //------------ Functionality Functions -----------------

        /// <summary>
        /// Gets all the Functionalitys.
        /// </summary>
        /// <returns>list of FunctionalitySO</returns>
        public List<FunctionalitySO> GetAllFunctionality()
        {
            List<FunctionalitySO> lstResults = new List<FunctionalitySO>();
            try
            {
                foreach (Functionality objBE in new FunctionalityDataController().GetAll())
                {
                    FunctionalitySO loBEToSO = new FunctionalitySO();
                    TranslateFunctionalityBOToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }
        /// <summary>
        /// Gets the Functionality By ID
        /// </summary>
        /// <param name="iD">The Functionality ID</param>
        /// <returns>FunctionalitySO</returns>
        public FunctionalitySO GetFunctionalityByID(int iD)
        {
            FunctionalitySO objSO = new FunctionalitySO();
            try
            {
                Functionality objBE = new FunctionalityDataController().GetOne(iD);
                TranslateFunctionalityBOToSO(objBE, ref objSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Inserts the Functionality
        /// </summary>
        /// <param name="itemSO">The Functionality</param>
        /// <returns></returns>
        public FunctionalitySO InsertFunctionality(FunctionalitySO itemSO)
        {
            try
            {
                Functionality objBE = new Functionality();
                TranslateFunctionalitySOToBO(itemSO, ref objBE);
                // The generated FunctionalityID and creation audit fields are written back into
                // the caller's object.
                objBE = new FunctionalityDataController().InsertOne(objBE);
                itemSO.FunctionalityID = objBE.FunctionalityID;
                itemSO.CreatedOn = objBE.CreatedOn;
                itemSO.CreatedBy = objBE.CreatedBy;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return itemSO;
        }
        /// <summary>
        /// Updates the Functionality
        /// </summary>
        /// <param name="itemSO">The Functionality</param>
        public void UpdateFunctionality(FunctionalitySO itemSO)
        {
            try
            {
                Functionality objBE = new Functionality();
                TranslateFunctionalitySOToBO(itemSO, ref objBE);
                new FunctionalityDataController().UpdateOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Deletes the Functionality
        /// </summary>
        /// <param name="itemSO">The Functionality SO</param>
        public void DeleteFunctionality(FunctionalitySO itemSO)
        {
            try
            {
                Functionality objBE = new Functionality();
                TranslateFunctionalitySOToBO(itemSO, ref objBE);
                new FunctionalityDataController().DeleteOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Search for Functionality
        /// </summary>
        /// <param name="parameter">The search Parameters</param>
        /// <returns>List of FunctionalitySO</returns>
        public List<FunctionalitySO> FunctionalitySearch(WCFSearchParameter parameter)
        {
            List<FunctionalitySO> lstResults = new List<FunctionalitySO>();
            try
            {
                foreach (Functionality objBE in new FunctionalityDataController().Search(parameter))
                {
                    FunctionalitySO loBEToSO = new FunctionalitySO();
                    TranslateFunctionalityBOToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class ->  method. BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }


        /// <summary>
        /// Translates the C# object representing the Functionality within the database to a corresponding transfer object.
        /// </summary>
        /// <param name="_objBE">A C# object that corresponds to a row of data, from the database table representing the Functionality object in the database.</param>
        /// <param name="_objSO">The destination object in the middle tier for the Functionality.</param>
        private void TranslateFunctionalityBOToSO(Functionality _objBE, ref FunctionalitySO _objSO)
        {
            // Must stay in step with TranslateFunctionalitySOToBO, or fields are lost when a
            // functionality is saved after loading.
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.FunctionalityID = _objBE.FunctionalityID;
            _objSO.ModuleID = _objBE.ModuleID;
            _objSO.FunctionalityName = _objBE.FunctionalityName;
            _objSO.Description = _objBE.Description;
            _objSO.Icon = _objBE.Icon;
            _objSO.Flags = _objBE.Flags;
        }
        /// <summary>
        /// Translates the translation object for the Functionality back to a C# object that can be used to communicate with the database.
        /// </summary>
        /// <param name="_objSO">The transfer object for the Functionality.</param>
        /// <param name="_objBE">The C# object that will be mapped to a row in the database table.</param>
        private void TranslateFunctionalitySOToBO(FunctionalitySO _objSO, ref Functionality _objBE)
        {
            _objBE.Active = _objSO.Active;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.FunctionalityID = _objSO.FunctionalityID;
            _objBE.ModuleID = _objSO.ModuleID;
            _objBE.FunctionalityName = _objSO.FunctionalityName;
            _objBE.Description = _objSO.Description;
            _objBE.Icon = _objSO.Icon;
            _objBE.Flags = _objSO.Flags;
        }
        #endregion
        #region RoleToFunctionality
        //------------ RoleToFunctionality Functions -----------------

        /// <summary>
        /// Gets all the Role to Functionality.
        /// </summary>
        /// <returns>list of RoleToFunctionalitySO</returns>
        public List<RoleToFunctionalitySO> GetAllRoleToFunctionality()
        {
            List<RoleToFunctionalitySO> lstResults = new List<RoleToFunctionalitySO>();
            try
            {
                foreach (RoleToFunctionality objBE in new RoleToFunctionalityDataController().GetAll())
                {
                    RoleToFunctionalitySO loBEToSO = new RoleToFunctionalitySO();
                    TranslateRoleToFunctionalityBOToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }
       
        /// <summary>
        /// Search for RoleToFunctionality
        /// </summary>
        /// <param name="parameter">The search Parameters</param>
        /// <returns>List of RoleToFunctionalitySO</returns>
        public List<RoleToFunctionalitySO> RoleToFunctionalitySearch(WCFSearchParameter parameter)
        {
            List<RoleToFunctionalitySO> lstResults = new List<RoleToFunctionalitySO>();
            try
            {
                foreach (RoleToFunctionality objBE in new RoleToFunctionalityDataController().Search(parameter))
                {
                    RoleToFunctionalitySO loBEToSO = new RoleToFunctionalitySO();
                    TranslateRoleToFunctionalityBOToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> method. BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }
        /// <summary>
        /// Inserts the RoleToFunctionality
        /// </summary>
        /// <param name="itemSO">The Role To Functionality</param>
        /// <returns></returns>
        public RoleToFunctionalitySO InsertRoleToFunctionality(RoleToFunctionalitySO itemSO)
        {
            try
            {
                RoleToFunctionality objBE = new RoleToFunctionality();
                TranslateRoleToFunctionalitySOToBO(itemSO, ref objBE);
                // The generated RoleToFunctionalityID and creation audit fields are written back
                // into the caller's object.
                objBE = new RoleToFunctionalityDataController().InsertOne(objBE);
                itemSO.RoleToFunctionalityID = objBE.RoleToFunctionalityID;
                itemSO.CreatedOn = objBE.CreatedOn;
                itemSO.CreatedBy = objBE.CreatedBy;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return itemSO;
        }
        /// <summary>
        /// Updates the RoleToFunctionality
        /// </summary>
        /// <param name="itemSO">The Role To Functionality</param>
        public void UpdateRoleToFunctionality(RoleToFunctionalitySO itemSO)
        {
            try
            {
                RoleToFunctionality objBE = new RoleToFunctionality();
                TranslateRoleToFunctionalitySOToBO(itemSO, ref objBE);
                new RoleToFunctionalityDataController().UpdateOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Deletes the RoleToFunctionality
        /// </summary>
        /// <param name="itemSO">The Role To Functionality SO</param>
        public void DeleteRoleToFunctionality(RoleToFunctionalitySO itemSO)
        {
            try
            {
                RoleToFunctionality objBE = new RoleToFunctionality();
                TranslateRoleToFunctionalitySOToBO(itemSO, ref objBE);
                new RoleToFunctionalityDataController().DeleteOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Translates the C# object representing the Role to Functionality within the database to a corresponding transfer object.
        /// </summary>
        /// <param name="_objBE">A C# object that corresponds to a row of data, from the database table representing the RoleToFunctionality object in the database.</param>
        /// <param name="_objSO">The destination object in the middle tier for the RoleToFunctionality.</param>
        private void TranslateRoleToFunctionalityBOToSO(RoleToFunctionality _objBE, ref RoleToFunctionalitySO _objSO)
        {
            // ModuleName, FunctionalityName, FunctionalityDescription and SequenceNo travel with
            // the link, so a role's functionalities can be shown without separate lookups.
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.FunctionalityID = _objBE.FunctionalityID;
            _objSO.RoleID = _objBE.RoleID;
            _objSO.RoleToFunctionalityID = _objBE.RoleToFunctionalityID;
            _objSO.ModuleName = _objBE.ModuleName;
            _objSO.FunctionalityName = _objBE.FunctionalityName;
            _objSO.FunctionalityDescription = _objBE.FunctionalityDescription;
            _objSO.SequenceNo = _objBE.SequenceNo;
        }
        /// <summary>
        /// Translates the translation object for the Role to Functionality back to a C# object that can be used to communicate with the database.
        /// </summary>
        /// <param name="_objSO">The transfer object for the RoleToFunctionality.</param>
        /// <param name="_objBE">The C# object that will be mapped to a row in the database table.</param>
        private void TranslateRoleToFunctionalitySOToBO(RoleToFunctionalitySO _objSO, ref RoleToFunctionality _objBE)
        {
            // The display fields are also copied back to the entity. Whether the store uses them
            // is decided by the controller.
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.FunctionalityID = _objSO.FunctionalityID;
            _objBE.RoleID = _objSO.RoleID;
            _objBE.RoleToFunctionalityID = _objSO.RoleToFunctionalityID;
            _objBE.ModuleName = _objSO.ModuleName;
            _objBE.FunctionalityName = _objSO.FunctionalityName;
            _objBE.FunctionalityDescription = _objSO.FunctionalityDescription;
            _objBE.SequenceNo = _objSO.SequenceNo;
        }

        #endregion
        #region ObjectCustomFunction
        //------------ Object Custom Function Functions -----------------

        /// <summary>
        /// Gets all the Object Custom Functions.
        /// </summary>
        /// <returns>list of ObjectCustomFunctionSO</returns>
        public List<ObjectCustomFunctionSO> GetAllObjectCustomFunction()
        {
            List<ObjectCustomFunctionSO> lstResults = new List<ObjectCustomFunctionSO>();
            try
            {
                foreach (ObjectCustomFunction objBE in new ObjectCustomFunctionDataController().GetAll())
                {
                    ObjectCustomFunctionSO loBEToSO = new ObjectCustomFunctionSO();
                    TranslateObjectCustomFunctionBEToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }
        /// <summary>
        /// Gets the Object Custom Function By ID
        /// </summary>
        /// <param name="iD">The Object Custom Function ID</param>
        /// <returns>ObjectCustomFunctionSO</returns>
        public ObjectCustomFunctionSO GetObjectCustomFunctionByID(int iD)
        {
            ObjectCustomFunctionSO objSO = new ObjectCustomFunctionSO();
            try
            {
                ObjectCustomFunction objBE = new ObjectCustomFunctionDataController().GetOne(iD);
                TranslateObjectCustomFunctionBEToSO(objBE, ref objSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Inserts the Object Custom Function
        /// </summary>
        /// <param name="itemSO">The Object Custom Function</param>
        /// <returns></returns>
        public ObjectCustomFunctionSO InsertObjectCustomFunction(ObjectCustomFunctionSO itemSO)
        {
            try
            {
                ObjectCustomFunction objBE = new ObjectCustomFunction();
                TranslateObjectCustomFunctionSOToBE(itemSO, ref objBE);
                // The generated ObjectCustomFunctionID and creation audit fields are written back
                // into the caller's object.
                objBE = new ObjectCustomFunctionDataController().InsertOne(objBE);
                itemSO.ObjectCustomFunctionID = objBE.ObjectCustomFunctionID;
                itemSO.CreatedOn = objBE.CreatedOn;
                itemSO.CreatedBy = objBE.CreatedBy;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return itemSO;
        }
        /// <summary>
        /// Updates the Object Custom Function
        /// </summary>
        /// <param name="itemSO">The Object Custom Function</param>
        public void UpdateObjectCustomFunction(ObjectCustomFunctionSO itemSO)
        {
            try
            {
                ObjectCustomFunction objBE = new ObjectCustomFunction();
                TranslateObjectCustomFunctionSOToBE(itemSO, ref objBE);
                new ObjectCustomFunctionDataController().UpdateOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Deletes the Object Custom Function
        /// </summary>
        /// <param name="itemSO">The Object Custom Function SO</param>
        public void DeleteObjectCustomFunction(ObjectCustomFunctionSO itemSO)
        {
            try
            {
                ObjectCustomFunction objBE = new ObjectCustomFunction();
                TranslateObjectCustomFunctionSOToBE(itemSO, ref objBE);
                new ObjectCustomFunctionDataController().DeleteOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Search for Object Custom Function
        /// </summary>
        /// <param name="parameter">The search Parameters</param>
        /// <returns>List of ObjectCustomFunctionSO</returns>
        public List<ObjectCustomFunctionSO> ObjectCustomFunctionSearch(WCFSearchParameter parameter)
        {
            List<ObjectCustomFunctionSO> lstResults = new List<ObjectCustomFunctionSO>();
            try
            {
                foreach (ObjectCustomFunction objBE in new ObjectCustomFunctionDataController().Search(parameter))
                {
                    ObjectCustomFunctionSO loBEToSO = new ObjectCustomFunctionSO();
                    TranslateObjectCustomFunctionBEToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> method. BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }


        /// <summary>
        /// Translates the C# object representing the Object Custom Function within the database to a corresponding transfer object.
        /// </summary>
        /// <param name="_objBE">A C# object that corresponds to a row of data, from the database table representing the ObjectCustomFunction object in the database.</param>
        /// <param name="_objSO">The destination object in the middle tier for the ObjectCustomFunction.</param>
        private void TranslateObjectCustomFunctionBEToSO(ObjectCustomFunction _objBE, ref ObjectCustomFunctionSO _objSO)
        {
            // Type and Value are copied as they are, with no conversion in either direction.
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.ObjectCustomFunctionID = _objBE.ObjectCustomFunctionID;
            _objSO.CustomFunctionID = _objBE.CustomFunctionID;
            _objSO.Type = _objBE.Type;
            _objSO.Value = _objBE.Value;
        }

        /// <summary>
        /// Translates the translation object for the Object Custom Function back to a C# object that can be used to communicate with the database.
        /// </summary>
        /// <param name="_objSO">The transfer object for the ObjectCustomFunction.</param>
        /// <param name="_objBE">The C# object that will be mapped to a row in the database table.</param>
        private void TranslateObjectCustomFunctionSOToBE(ObjectCustomFunctionSO _objSO, ref ObjectCustomFunction _objBE)
        {
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.ObjectCustomFunctionID = _objSO.ObjectCustomFunctionID;
            _objBE.CustomFunctionID = _objSO.CustomFunctionID;
            _objBE.Type = _objSO.Type;
            _objBE.Value = _objSO.Value;
        }


        #endregion
        #region CustomFunction
        //------------ Custom Function Functions -----------------

        /// <summary>
        /// Gets all the Custom Function.
        /// </summary>
        /// <returns>list of CustomFunctionSO</returns>
        public List<CustomFunctionSO> GetAllCustomFunction()
        {
            List<CustomFunctionSO> lstResults = new List<CustomFunctionSO>();
            try
            {
                foreach (CustomFunction objBE in new CustomFunctionDataController().GetAll())
                {
                    CustomFunctionSO loBEToSO = new CustomFunctionSO();
                    TranslateCustomFunctionBEToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }
        /// <summary>
        /// Gets the Custom Function By ID
        /// </summary>
        /// <param name="iD">The Custom Function ID</param>
        /// <returns>CustomFunctionSO</returns>
        public CustomFunctionSO GetCustomFunctionByID(int iD)
        {
            CustomFunctionSO objSO = new CustomFunctionSO();
            try
            {
                CustomFunction objBE = new CustomFunctionDataController().GetOne(iD);
                TranslateCustomFunctionBEToSO(objBE, ref objSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return objSO;
        }
        /// <summary>
        /// Inserts the Custom Function
        /// </summary>
        /// <param name="itemSO">The Custom Function</param>
        /// <returns></returns>
        public CustomFunctionSO InsertCustomFunction(CustomFunctionSO itemSO)
        {
            try
            {
                CustomFunction objBE = new CustomFunction();
                TranslateCustomFunctionSOToBE(itemSO, ref objBE);
                // The generated CustomFunctionID and creation audit fields are written back into
                // the caller's object.
                objBE = new CustomFunctionDataController().InsertOne(objBE);
                itemSO.CustomFunctionID = objBE.CustomFunctionID;
                itemSO.CreatedOn = objBE.CreatedOn;
                itemSO.CreatedBy = objBE.CreatedBy;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return itemSO;
        }
        /// <summary>
        /// Updates the Custom Function
        /// </summary>
        /// <param name="itemSO">The Custom Function</param>
        public void UpdateCustomFunction(CustomFunctionSO itemSO)
        {
            try
            {
                CustomFunction objBE = new CustomFunction();
                TranslateCustomFunctionSOToBE(itemSO, ref objBE);
                new CustomFunctionDataController().UpdateOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Deletes the Custom Function
        /// </summary>
        /// <param name="itemSO">The Custom Function SO</param>
        public void DeleteCustomFunction(CustomFunctionSO itemSO)
        {
            try
            {
                CustomFunction objBE = new CustomFunction();
                TranslateCustomFunctionSOToBE(itemSO, ref objBE);
                new CustomFunctionDataController().DeleteOne(objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }
        /// <summary>
        /// Search for Custom Function
        /// </summary>
        /// <param name="parameter">The search Parameters</param>
        /// <returns>List of CustomFunctionSO</returns>
        public List<CustomFunctionSO> CustomFunctionSearch(WCFSearchParameter parameter)
        {
            List<CustomFunctionSO> lstResults = new List<CustomFunctionSO>();
            try
            {
                foreach (CustomFunction objBE in new CustomFunctionDataController().Search(parameter))
                {
                    CustomFunctionSO loBEToSO = new CustomFunctionSO();
                    TranslateCustomFunctionBEToSO(objBE, ref loBEToSO);
                    lstResults.Add(loBEToSO);
                }

            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserAuthenticationService Class ->  method. BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return lstResults;
        }


        /// <summary>
        /// Translates the C# object representing the Custom Function within the database to a corresponding transfer object.
        /// </summary>
        /// <param name="_objBE">A C# object that corresponds to a row of data, from the database table representing the CustomFunction object in the database.</param>
        /// <param name="_objSO">The destination object in the middle tier for the CustomFunction.</param>
        private void TranslateCustomFunctionBEToSO(CustomFunction _objBE, ref CustomFunctionSO _objSO)
        {
            // Used both for plain custom-function lookups and for the role and user permission
            // lists, so a change here affects all of them.
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.CustomFunctionID = _objBE.CustomFunctionID;
            _objSO.CustomFunctionName = _objBE.CustomFunctionName;
            _objSO.Description = _objBE.Description;
        }

        /// <summary>
        /// Translates the translation object for the Custom Function back to a C# object that can be used to communicate with the database.
        /// </summary>
        /// <param name="_objSO">The transfer object for the CustomFunction.</param>
        /// <param name="_objBE">The C# object that will be mapped to a row in the database table.</param>
        private void TranslateCustomFunctionSOToBE(CustomFunctionSO _objSO, ref CustomFunction _objBE)
        {
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.CustomFunctionID = _objSO.CustomFunctionID;
            _objBE.CustomFunctionName = _objSO.CustomFunctionName;
            _objBE.Description = _objSO.Description;
        }
        #endregion
        #region Composite Objects

        /// <summary>
        /// Used when building a user's permissions. Locations are not mapped here; the caller fills
        /// them afterwards.
        /// </summary>
        private void TranslateDivisionBEToSO(Division _objBE, ref DivisionSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.DivisionID = _objBE.DivisionID;
            _objSO.DivisionName = _objBE.DivisionName;
            _objSO.DivisionDescription = _objBE.DivisionDescription;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;


        }

        private void TranslateDivisionSOToBE(DivisionSO _objSO, ref Division _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.DivisionID = _objSO.DivisionID;
            _objBE.DivisionName = _objSO.DivisionName;
            _objBE.DivisionDescription = _objSO.DivisionDescription;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;

        }

        /// <summary>
        /// Every location field is carried over, including ConnectionString, WCFString and
        /// IsDirectCall, so whoever receives the LocationSO receives these values as well.
        /// </summary>
        private void TranslateLocationBEToSO(Location _objBE, ref LocationSO _objSO)
        {
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.Description = _objBE.Description;
            _objSO.Flags = _objBE.Flags;
            _objSO.LocationAbbreviation = _objBE.LocationAbbreviation;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.LocationName = _objBE.LocationName;
            _objSO.TimeZone = _objBE.TimeZone;
            _objSO.AddressID = _objBE.AddressID;
            _objSO.CurrencyID = _objBE.CurrencyID;
            _objSO.GlobalCurrencyID = _objBE.GlobalCurrencyID;
            _objSO.ConnectionString = _objBE.ConnectionString;
            _objSO.WCFString = _objBE.WCFString;
            _objSO.IsDirectCall = _objBE.IsDirectCall;
        }

        /// <summary>
        /// Counterpart of TranslateLocationBEToSO; both must list the same fields to keep a
        /// location intact on a round trip.
        /// </summary>
        private void TranslateLocationSOToBE(LocationSO _objSO, ref Location _objBE)
        {
            _objBE.Active = _objSO.Active;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.Description = _objSO.Description;
            _objBE.Flags = _objSO.Flags;
            _objBE.LocationAbbreviation = _objSO.LocationAbbreviation;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.LocationName = _objSO.LocationName;
            _objBE.TimeZone = _objSO.TimeZone;
            _objBE.AddressID = _objSO.AddressID;
            _objBE.CurrencyID = _objSO.CurrencyID;
            _objBE.GlobalCurrencyID = _objSO.GlobalCurrencyID;
            _objBE.ConnectionString = _objSO.ConnectionString;
            _objBE.WCFString = _objSO.WCFString;
            _objBE.IsDirectCall = _objSO.IsDirectCall;
        }

        #endregion
    }
}
