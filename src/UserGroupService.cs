/*
 * Adapts user group records between the service-object form (UserGroupSO) handed to callers and
 * the UserGroup business entity used by UserGroupDataController, covering insert, read, search,
 * update, delete and a batch XML process call. Each public method translates its input with one of
 * the two private copy methods, makes one call on a newly created data controller, and turns any
 * returned entities into new service objects. The class holds no fields, so calls share no state
 * and need no set order. GetUserGroupByManyUserGroupIDs works differently: it builds a
 * stored-procedure command string, runs it through CommonService's generic search, maps result
 * columns by position, and can attach detail rows. Every public method logs an exception through
 * BVLogger and then rethrows it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class UserGroupService
    {
        /// <summary>
        /// This method inserts a entity of type in
        /// </summary>
        /// <param name="UserGroup"></param>
        /// <returns></returns>
        public UserGroupSO InsertUserGroup(UserGroupSO UserGroup)
        {
            try
            {
                //Converting Service Object  to Business Entity 
                UserGroup userGroup = new UserGroup();
                // Fields that the translator does not copy keep their default values on the new
                // entity.
                TranslateUserGroupServiceObjectToBusinessEntity(UserGroup, ref userGroup);
                // The generated values are read from the entity that InsertOne returns, not from
                // the one passed in.
                UserGroup addUserGroup = new UserGroupDataController().InsertOne(userGroup);
                //Update the service object for all its identity and audit columns
                UserGroup.CreatedBy = addUserGroup.CreatedBy;
                UserGroup.CreatedOn = addUserGroup.CreatedOn;
                
                //PK
                UserGroup.UserGroupID = addUserGroup.UserGroupID;
                
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupService Class -> BraveNor.LIMS.ServicesLibrary", e);
                // A bare throw rethrows the original exception with its stack trace after logging,
                // so callers see the data layer's error rather than a wrapper.
                throw;
            }
            return UserGroup;
        }

        /// <summary>
        /// This method inserts a list of entity of type in
        /// </summary>
        /// <param name="UserGroup"></param>
        /// <returns></returns>
        public List<UserGroupSO> InsertManyUserGroup(List<UserGroupSO> UserGroup)
        {
            List<UserGroupSO> insertedList = new List<UserGroupSO>();
            try
            {
                //Converting Service Objects to Business Entities
                List<UserGroup> userGroupList = new List<UserGroup>();
                foreach (UserGroupSO _UserGroup in UserGroup)
                {
                    UserGroup userGroup = new UserGroup();
                    TranslateUserGroupServiceObjectToBusinessEntity(_UserGroup, ref userGroup);
                    userGroupList.Add(userGroup);
                }
                // All translated entities go to the data controller in one call.
                List<UserGroup> insertedIntoDB = new UserGroupDataController().InsertMany(userGroupList);
                // Results are built from the list InsertMany returns, not from the input, so their
                // count and order follow the data layer and each carries its stored values, such
                // as the new key.
                foreach (UserGroup _UserGroup in insertedIntoDB)
                {
                    UserGroupSO userGroupSO = new UserGroupSO();
                    TranslateUserGroupBusinessEntityToServiceObject(_UserGroup, ref userGroupSO);
                    insertedList.Add(userGroupSO);
                }                
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return insertedList;
        }

        /// <summary>
        /// This method fetches the result of type out using id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public UserGroupSO GetUserGroupByUserGroupID(int id)
        {
            // Created before the try, so when GetOne yields null the translator copies nothing and
            // the caller gets a UserGroupSO with default values instead of null.
            UserGroupSO userGroupServiceObject = new UserGroupSO();
            try
            {
                //Converting Business Entity  to Service Object 
                UserGroup userGroupBusinessEntity = new UserGroupDataController().GetOne(id);
                TranslateUserGroupBusinessEntityToServiceObject(userGroupBusinessEntity, ref userGroupServiceObject);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }            
            return userGroupServiceObject;
        }


        /// <summary>
        /// This method fetches the result of type out using ids
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<UserGroupSO> GetManyUserGroup(List<int> id)
        {
            List<UserGroupSO> userGroupServiceObjectList = new List<UserGroupSO>();
            try
            {
                //Converting Business Entity  to Service Object 
                List<UserGroup> userGroupBusinessEntityList = new UserGroupDataController().GetMany(id);
                // Each entity gets its own new service object; an empty list from the data layer
                // gives an empty list here.
                foreach (UserGroup userGroupBusinessEntity in userGroupBusinessEntityList)
                {
                    UserGroupSO userGroupServiceObject = new UserGroupSO();
                    TranslateUserGroupBusinessEntityToServiceObject(userGroupBusinessEntity, ref userGroupServiceObject);
                    userGroupServiceObjectList.Add(userGroupServiceObject);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }            
            return userGroupServiceObjectList;
        }

        /// <summary>
        /// This method fetches all results of type out
        /// </summary>
        /// <returns></returns>
        public List<UserGroupSO> GetAllUserGroup()
        {
            List<UserGroupSO> userGroupServiceObjectList = new List<UserGroupSO>();
            try
            {
                //Converting Business Entity  to Service Object 
                List<UserGroup> userGroupBusinessEntityList = new UserGroupDataController().GetAll();
                // Same per-row translation as GetManyUserGroup, applied to every row that GetAll
                // returns.
                foreach (UserGroup userGroupBusinessEntity in userGroupBusinessEntityList)
                {
                    UserGroupSO userGroupServiceObject = new UserGroupSO();
                    TranslateUserGroupBusinessEntityToServiceObject(userGroupBusinessEntity, ref userGroupServiceObject);
                    userGroupServiceObjectList.Add(userGroupServiceObject);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }            
            return userGroupServiceObjectList;
        }

        /// <summary>
        /// This method is used to Search user group
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<UserGroupSO> UserGroupSearch(WCFSearchParameter parameter)
        {
            try
            {
                // Unlike the other readers, the list is built inside the try and returned from it.
                List<UserGroupSO> userGroupServiceObjectList = new List<UserGroupSO>();
                // The search parameter goes to the data controller unchanged, and every returned
                // entity is translated in turn.
                List<UserGroup> UserGroup = new UserGroupDataController().Search(parameter);
                foreach (UserGroup userGroupBusinessEntity in UserGroup)
                {
                    UserGroupSO userGroupServiceObject = new UserGroupSO();
                    TranslateUserGroupBusinessEntityToServiceObject(userGroupBusinessEntity, ref userGroupServiceObject);
                    userGroupServiceObjectList.Add(userGroupServiceObject);
                }
                return userGroupServiceObjectList;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// This method fetches the result of type out using ids
        /// </summary>
        /// <param name="userGroupIDs"></param>
        /// <param name="withDetail"></param>
        /// <returns></returns>
        public List<UserGroupSO> GetUserGroupByManyUserGroupIDs(List<string> userGroupIDs, bool withDetail = false)
        {
            List<UserGroupSO> userGroupServiceObjectList = new List<UserGroupSO>();
            try
            {
                // Stays an empty list when withDetail is false, so the detail service is not
                // called and UserGroupDetailSOs is never assigned.
                List<UserGroupDetailSO> userGroupDetailServiceObjectList = new List<UserGroupDetailSO>();
                if (withDetail)
                {
                    UserGroupDetailService serviceObj = new UserGroupDetailService();
                    // Details for all requested groups come back in one call, matched on the
                    // UserGroupID field, and are split per group in memory inside the loop below.
                    userGroupDetailServiceObjectList = serviceObj.GetUserGroupDetailByFieldIDs(userGroupIDs, "UserGroupID");
                }

                string strCargo = string.Empty;
                string strSortBy = string.Empty;
                // The six names fix the column order read back from Results: index 0 is
                // UserGroupID and index 5 is Flags. Adding or reordering a name here needs the
                // same change in the mapping loop.
                string[] strSearchParameters = new string[6];
                strSearchParameters[0] = "UserGroupID";
                strSearchParameters[1] = "GroupName";
                strSearchParameters[2] = "GroupDescription";
                strSearchParameters[3] = "LocationID";
                strSearchParameters[4] = "Active";
                strSearchParameters[5] = "Flags";
                
                // Each id has its single quotes doubled, and a null id becomes an empty string,
                // before the ids are comma-joined inside one quoted argument. Example: ids "3" and
                // "O'x" give exec GetUserGroupByManyUserGroupIDs @userGroupIDs = '3,O''x'.
                string strCriteria = string.Format(string.Format("exec GetUserGroupByManyUserGroupIDs @userGroupIDs = '{0}'",
                    string.Join(",", userGroupIDs.Select(id => (id ?? string.Empty).Replace("'", "''")))));

                WCFSearchParameter wCFSearchParameter = new WCFSearchParameter();
                wCFSearchParameter.SearchStrings = strSearchParameters;
                // Position matters here: the two empty strings fill slots 0 and 1, and the command
                // text is slot 2.
                wCFSearchParameter.SearchObjects = new object[] { strCargo, strSortBy, strCriteria };

                CommonService commonService = new CommonService();
                // Called with null as its second argument; each returned ILSQLSO is read as one
                // result row.
                var iLSQLSOs = commonService.GenericSearchILSQL(wCFSearchParameter, null);
                foreach (ILSQLSO iLSQLSO in iLSQLSOs)
                {
                    UserGroupSO userGroupSO = new UserGroupSO();
                    // A column is copied only when it is non-null, so a null value leaves the
                    // property at its default; a Convert call throws if a value cannot be
                    // converted to the target type.
                    if (iLSQLSO.Results[0] != null)
                        userGroupSO.UserGroupID = Convert.ToInt32(iLSQLSO.Results[0]);
                    if (iLSQLSO.Results[1] != null)
                        userGroupSO.GroupName = Convert.ToString(iLSQLSO.Results[1]);
                    if (iLSQLSO.Results[2] != null)
                        userGroupSO.GroupDescription = Convert.ToString(iLSQLSO.Results[2]);
                    if (iLSQLSO.Results[3] != null)
                        userGroupSO.LocationID = Convert.ToInt32(iLSQLSO.Results[3]);
                    if (iLSQLSO.Results[4] != null)
                        userGroupSO.Active = Convert.ToBoolean(iLSQLSO.Results[4]);
                    if (iLSQLSO.Results[5] != null)
                        userGroupSO.Flags = Convert.ToInt32(iLSQLSO.Results[5]);

                    // Matching uses the UserGroupID just read from column 0, so this step must
                    // stay after the column mapping; the null check covers a null list from the
                    // detail service.
                    if (withDetail && userGroupDetailServiceObjectList != null)
                    {
                        // Where scans the whole detail list once per group, so the cost grows with
                        // groups times details; a group with no details gets an empty list.
                        userGroupSO.UserGroupDetailSOs = userGroupDetailServiceObjectList.Where(u => u.UserGroupID == userGroupSO.UserGroupID).ToList();
                    }

                    userGroupServiceObjectList.Add(userGroupSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return userGroupServiceObjectList;
        }

        /// <summary>
        /// This method updates a entity of type in
        /// </summary>
        /// <param name="UserGroup"></param>
        public void UpdateUserGroup(UserGroupSO UserGroup)
        {
            try
            {
                //Converting Service Object  to Business Entity 
                UserGroup userGroup = new UserGroup();
                // The fully translated entity, audit columns included, carries the caller's values
                // into UpdateOne.
                TranslateUserGroupServiceObjectToBusinessEntity(UserGroup, ref userGroup);
                new UserGroupDataController().UpdateOne(userGroup);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }            
        }

        /// <summary>
        /// This method updates a list of entity of type in
        /// </summary>
        /// <param name="UserGroup"></param>
        public void UpdateManyUserGroup(List<UserGroupSO> UserGroup)
        {
            try
            {
                //Converting Service Objects to Business Entities
                List<UserGroup> userGroupList = new List<UserGroup>();
                foreach (UserGroupSO _UserGroup in UserGroup)
                {
                    UserGroup userGroup = new UserGroup();
                    TranslateUserGroupServiceObjectToBusinessEntity(_UserGroup, ref userGroup);
                    userGroupList.Add(userGroup);
                }
                // One UpdateMany call covers the whole list; nothing is returned, so callers
                // receive no refreshed values.
                new UserGroupDataController().UpdateMany(userGroupList);                
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            
        }

        /// <summary>
        /// Translates the items to entities, sends them to the data controller's
        /// ProcessManyUserGroupXML in one call, and returns new service objects built from that
        /// call's result. The returned count and order therefore follow the data layer's list, not
        /// the input.
        /// </summary>
        public List<UserGroupSO> ProcessManyUserGroupXML(List<UserGroupSO> items)
        {
            List<UserGroupSO> returnList = new List<UserGroupSO>();
            try
            {
                List<UserGroup> entities = new List<UserGroup>();
                foreach(UserGroupSO item in items)
                {
                    UserGroup entity = new UserGroup();
                    TranslateUserGroupServiceObjectToBusinessEntity(item, ref entity);
                    entities.Add(entity);
                }
                List<UserGroup> updatedEntities = new UserGroupDataController().ProcessManyUserGroupXML(entities);
                foreach(UserGroup updatedEntity in updatedEntities)
                {
                    UserGroupSO userGroupSO = new UserGroupSO();
                    TranslateUserGroupBusinessEntityToServiceObject(updatedEntity, ref userGroupSO);
                    returnList.Add(userGroupSO);
                }
            }
            catch(Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return returnList;
        }

        /// <summary>
        /// This method deletes a entity of type in
        /// </summary>
        /// <param name="UserGroup"></param>
        public void DeleteUserGroup(UserGroupSO UserGroup)
        {
            try
            {
                //Converting Service Object  to Business Entity 
                UserGroup userGroup = new UserGroup();
                TranslateUserGroupServiceObjectToBusinessEntity(UserGroup, ref userGroup);
                // DeleteOne receives the fully copied entity, not just UserGroupID.
                new UserGroupDataController().DeleteOne(userGroup);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            
        }

        /// <summary>
        /// This method deletes a list of entity of type in
        /// </summary>
        /// <param name="UserGroup"></param>
        public void DeleteManyUserGroup(List<UserGroupSO> UserGroup)
        {
            try
            {
                //Converting Service Objects to Business Entities
                List<UserGroup> userGroupList = new List<UserGroup>();
                foreach (UserGroupSO _UserGroup in UserGroup)
                {
                    UserGroup userGroup = new UserGroup();
                    TranslateUserGroupServiceObjectToBusinessEntity(_UserGroup, ref userGroup);
                    userGroupList.Add(userGroup);
                }
                // Works like DeleteUserGroup, but the whole translated list goes in a single
                // DeleteMany call.
                new UserGroupDataController().DeleteMany(userGroupList);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            
        }

        /// <summary>
        /// This method translates values from business entity object to service objects
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        /// <returns></returns>
        private void TranslateUserGroupBusinessEntityToServiceObject(UserGroup _objBE, ref UserGroupSO _objSO)
        {
            // Does nothing when either side is null, which is how a null entity from the data
            // layer becomes a default-valued service object. The ref parameter is never
            // reassigned, so the caller's instance is filled in place.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.UserGroupID = _objBE.UserGroupID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.GroupName = _objBE.GroupName;
                _objSO.GroupDescription = _objBE.GroupDescription;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }


        /// <summary>
        /// This method translates values from service object to business entity objects.
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        /// <returns></returns>
        private void TranslateUserGroupServiceObjectToBusinessEntity(UserGroupSO _objSO, ref UserGroup _objBE)
        {
            // Copies the same twelve properties as the reverse translator, in the same order. A
            // property added to only one direction is dropped when passing the other way, so both
            // methods must change together.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.UserGroupID = _objSO.UserGroupID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.GroupName = _objSO.GroupName;
                _objBE.GroupDescription = _objSO.GroupDescription;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
