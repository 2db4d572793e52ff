/*
 * Exposes create, read, update, delete, search and batch-processing operations for user group
 * detail records, converting between UserGroupDetailSO and the UserGroupDetail entity around calls
 * to UserGroupDetailDataController. Writes translate service objects into entities before the
 * controller call; reads translate the returned entities back through the private translators. One
 * method instead builds a stored-procedure call as text and runs it through CommonService, mapping
 * its raw result columns by position. Each method creates its own controller or service, keeps no
 * state between calls, and logs any exception before rethrowing it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class UserGroupDetailService
    {

        #region INSERT
        /// <summary>
        /// Here the entity is translated before the controller is created, so a translation failure
        /// means no controller is ever constructed. The caller's object is updated in place with
        /// the creation stamps and new UserGroupDetailID and returned as the same instance.
        /// </summary>
        public UserGroupDetailSO InsertUserGroupDetail(UserGroupDetailSO UserGroupDetail)
        {
            try
            {
                UserGroupDetail objUserGroupDetail = new UserGroupDetail();
                TranslateUserGroupDetailServiceObjectToBusinessEntity(UserGroupDetail, ref objUserGroupDetail);
                UserGroupDetailDataController objController = new UserGroupDetailDataController();
                UserGroupDetail UserGroupDetailBE = objController.InsertOne(objUserGroupDetail);
                // Only these three values come back from the data layer; other fields keep
                // whatever the caller supplied.
                UserGroupDetail.CreatedBy = UserGroupDetailBE.CreatedBy;
                UserGroupDetail.CreatedOn = UserGroupDetailBE.CreatedOn;
                UserGroupDetail.UserGroupDetailID = UserGroupDetailBE.UserGroupDetailID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return UserGroupDetail;
        }

        #endregion

        #region INSERTMANY
        /// <summary>
        /// Returns a fresh list translated from the entities InsertMany hands back, leaving the
        /// input objects unchanged. A null input list makes the foreach throw, which is logged and
        /// rethrown.
        /// </summary>
        public List<UserGroupDetailSO> InsertManyUserGroupDetail(List<UserGroupDetailSO> UserGroupDetail)
        {

            List<UserGroupDetailSO> lstUserGroupDetailSO = new List<UserGroupDetailSO>();
            try
            {
                List<UserGroupDetail> objListUserGroupDetail = new List<UserGroupDetail>();
                foreach (UserGroupDetailSO UserGroupDetailSO in UserGroupDetail)
                {
                    UserGroupDetail UserGroupDetailBE = new UserGroupDetail();
                    TranslateUserGroupDetailServiceObjectToBusinessEntity(UserGroupDetailSO, ref UserGroupDetailBE);
                    objListUserGroupDetail.Add(UserGroupDetailBE);
                }
                UserGroupDetailDataController objController = new UserGroupDetailDataController();
                List<UserGroupDetail> lstUserGroupDetail = objController.InsertMany(objListUserGroupDetail);
                foreach (UserGroupDetail UserGroupDetailBE in lstUserGroupDetail)
                {
                    UserGroupDetailSO UserGroupDetailSO = new UserGroupDetailSO();
                    TranslateUserGroupDetailBusinessEntityToServiceObject(UserGroupDetailBE, ref UserGroupDetailSO);
                    lstUserGroupDetailSO.Add(UserGroupDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstUserGroupDetailSO;

        }
        #endregion


        #region GET
        /// <summary>
        /// If GetOne yields null, the translator's guard skips copying and an empty
        /// UserGroupDetailSO with defaults is returned instead of null.
        /// </summary>
        public UserGroupDetailSO GetUserGroupDetailByUserGroupDetailID(int id)
        {
            UserGroupDetailSO objSO = new UserGroupDetailSO();
            try
            {
                UserGroupDetailDataController objController = new UserGroupDetailDataController();
                UserGroupDetail obj = objController.GetOne(id);
                TranslateUserGroupDetailBusinessEntityToServiceObject(obj, ref objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objSO;


        }

        #endregion

        #region GETMANY
        /// <summary>
        /// The output mirrors whatever GetMany returns, in that order; the id list is not checked
        /// against the results here.
        /// </summary>
        public List<UserGroupDetailSO> GetManyUserGroupDetail(List<int> id)
        {

            List<UserGroupDetailSO> lstUserGroupDetailSO = new List<UserGroupDetailSO>();
            try
            {
                UserGroupDetailDataController objController = new UserGroupDetailDataController();
                List<UserGroupDetail> lstUserGroupDetail = objController.GetMany(id);
                foreach (UserGroupDetail UserGroupDetailBE in lstUserGroupDetail)
                {
                    UserGroupDetailSO UserGroupDetailSO = new UserGroupDetailSO();
                    TranslateUserGroupDetailBusinessEntityToServiceObject(UserGroupDetailBE, ref UserGroupDetailSO);
                    lstUserGroupDetailSO.Add(UserGroupDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstUserGroupDetailSO;

        }
        #endregion


        #region GETALL
        /// <summary>
        /// An empty store produces an empty list, never null.
        /// </summary>
        public List<UserGroupDetailSO> GetAllUserGroupDetail()
        {
            List<UserGroupDetailSO> lstUserGroupDetailSO = new List<UserGroupDetailSO>();
            try
            {
                UserGroupDetailDataController objController = new UserGroupDetailDataController();
                List<UserGroupDetail> lstUserGroupDetail = objController.GetAll();
                foreach (UserGroupDetail UserGroupDetailBE in lstUserGroupDetail)
                {
                    UserGroupDetailSO UserGroupDetailSO = new UserGroupDetailSO();
                    TranslateUserGroupDetailBusinessEntityToServiceObject(UserGroupDetailBE, ref UserGroupDetailSO);
                    lstUserGroupDetailSO.Add(UserGroupDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstUserGroupDetailSO;

        }
        #endregion

        #region SEARCH
        /// <summary>
        /// The parameter is forwarded untouched and the result list is returned from within the try
        /// block.
        /// </summary>
        public List<UserGroupDetailSO> UserGroupDetailSearch(WCFSearchParameter parameter)
        {
            try
            {

                List<UserGroupDetailSO> lstUserGroupDetailSO = new List<UserGroupDetailSO>();
                UserGroupDetailDataController objController = new UserGroupDetailDataController();
                List<UserGroupDetail> lstUserGroupDetail = objController.Search(parameter);
                foreach (UserGroupDetail UserGroupDetailBE in lstUserGroupDetail)
                {
                    UserGroupDetailSO UserGroupDetailSO = new UserGroupDetailSO();
                    TranslateUserGroupDetailBusinessEntityToServiceObject(UserGroupDetailBE, ref UserGroupDetailSO);
                    lstUserGroupDetailSO.Add(UserGroupDetailSO);
                }
                return lstUserGroupDetailSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

        }

        #endregion

        #region FieldFilter
        /// <summary>
        /// Fetches rows by running a stored procedure through CommonService instead of the data
        /// controller, then maps each row's raw values by position. Rows built this way never have
        /// RCount or ActionRequired set, unlike rows from the translator-based reads.
        /// </summary>
        public List<UserGroupDetailSO> GetUserGroupDetailByFieldIDs(List<string> fieldIDs, string fieldName)
        {
            List<UserGroupDetailSO> lstObjUserGroupDetailSO = new List<UserGroupDetailSO>();
            try
            {
                string strPageID = string.Empty;
                string strPageSettingID = string.Empty;
                // The order of these names must match the column order of the result rows, because
                // the loop below reads Results[0] through Results[7] by position rather than by
                // name.
                string[] strArrayColumnName = 
                {
                    "UserGroupDetailID",
                    "UserGroupID",
                    "UserName",
                    "Flags",
                    "LastUpdatedOn",
                    "LastUpdatedBy",
                    "CreatedOn",
                    "CreatedBy"
                };
                // The IDs are joined with commas and every single quote in either value is doubled
                // so it stays inside its SQL string literal. For fieldIDs ["3","7"] and fieldName
                // "UserGroupID" this yields: exec GetUserGroupDetailByFieldIDs @fieldIDs = '3,7',
                // @fieldName = 'UserGroupID'. A null fieldName becomes an empty string; an id such
                // as O'Neil becomes O''Neil.
                string strILQuery = string.Format(@"exec GetUserGroupDetailByFieldIDs @fieldIDs = '{0}', @fieldName = '{1}' ", string.Join(",", fieldIDs).Replace("'", "''"), (fieldName ?? string.Empty).Replace("'", "''"));

                WCFSearchParameter objWCFSearchParameter = new WCFSearchParameter();
                objWCFSearchParameter.SearchStrings = strArrayColumnName;
                // The query text is placed third in SearchObjects, after the two empty page
                // values, and the column names go in SearchStrings.
                objWCFSearchParameter.SearchObjects = new object[] { strPageID, strPageSettingID, strILQuery }; ;

                CommonService objCommonService = new CommonService();
                // Each ILSQLSO returned represents one result row whose Results array is read
                // positionally below.
                List<ILSQLSO> lstQuerySO = objCommonService.GenericSearchILSQL(objWCFSearchParameter, null);
                foreach (ILSQLSO querySO in lstQuerySO)
                {
                    UserGroupDetailSO objUserGroupDetailSO = new UserGroupDetailSO();
                    // Each column is converted only when its value is not null, so a null column
                    // leaves that property at its default instead of being converted.
                    if (querySO.Results[0] != null)
                    {
                        objUserGroupDetailSO.UserGroupDetailID = Convert.ToInt32(querySO.Results[0]);
                    }
                    if (querySO.Results[1] != null)
                    {
                        objUserGroupDetailSO.UserGroupID = Convert.ToInt32(querySO.Results[1]);
                    }
                    if (querySO.Results[2] != null)
                    {
                        objUserGroupDetailSO.UserName = Convert.ToString(querySO.Results[2]);
                    }
                    if (querySO.Results[3] != null)
                    {
                        objUserGroupDetailSO.Flags = Convert.ToInt32(querySO.Results[3]);
                    }
                    if (querySO.Results[4] != null)
                    {
                        // Convert.ToDateTime and Convert.ToInt32 throw if the stored value cannot
                        // be converted, and such an exception aborts the whole method rather than
                        // skipping the row.
                        objUserGroupDetailSO.LastUpdatedOn = Convert.ToDateTime(querySO.Results[4]);
                    }
                    if (querySO.Results[5] != null)
                    {
                        objUserGroupDetailSO.LastUpdatedBy = Convert.ToString(querySO.Results[5]);
                    }
                    if (querySO.Results[6] != null)
                    {
                        objUserGroupDetailSO.CreatedOn = Convert.ToDateTime(querySO.Results[6]);
                    }
                    if (querySO.Results[7] != null)
                    {
                        objUserGroupDetailSO.CreatedBy = Convert.ToString(querySO.Results[7]);
                    }
                    // Rows are added in the order CommonService returns them.
                    lstObjUserGroupDetailSO.Add(objUserGroupDetailSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return lstObjUserGroupDetailSO;
        }
        #endregion

        #region UPDATE
        /// <summary>
        /// Every field, including the creation stamps and ActionRequired, is copied from the
        /// caller's object; nothing is returned or refreshed afterwards.
        /// </summary>
        public void UpdateUserGroupDetail(UserGroupDetailSO UserGroupDetail)
        {
            try
            {
                UserGroupDetailDataController objController = new UserGroupDetailDataController();
                UserGroupDetail objUserGroupDetail = new UserGroupDetail();
                TranslateUserGroupDetailServiceObjectToBusinessEntity(UserGroupDetail, ref objUserGroupDetail);
                objController.UpdateOne(objUserGroupDetail);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region UPDATEMANY
        /// <summary>
        /// All items are translated into one batch before UpdateMany is called once with the full
        /// list.
        /// </summary>
        public void UpdateManyUserGroupDetail(List<UserGroupDetailSO> UserGroupDetail)
        {
            try
            {
                List<UserGroupDetail> objListUserGroupDetail = new List<UserGroupDetail>();
                foreach (UserGroupDetailSO UserGroupDetailSO in UserGroupDetail)
                {
                    UserGroupDetail UserGroupDetailBE = new UserGroupDetail();
                    TranslateUserGroupDetailServiceObjectToBusinessEntity(UserGroupDetailSO, ref UserGroupDetailBE);
                    objListUserGroupDetail.Add(UserGroupDetailBE);
                }
                UserGroupDetailDataController objController = new UserGroupDetailDataController();
                objController.UpdateMany(objListUserGroupDetail);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region PROCESS XML
        /// <summary>
        /// Translates every incoming item, including its ActionRequired value, into an entity and
        /// sends the whole batch to the controller's ProcessManyUserGroupDetailXML in a single
        /// call. The returned entities, not the inputs, are translated back, so the output reflects
        /// what the data layer hands back.
        /// </summary>
        public List<UserGroupDetailSO> ProcessManyUserGroupDetailXML(List<UserGroupDetailSO> items)
        {
            List<UserGroupDetailSO> objUserGroupDetailSO = new List<UserGroupDetailSO>();
            try
            {
                List<UserGroupDetail> objUserGroupDetailsBE = new List<UserGroupDetail>();
                foreach (UserGroupDetailSO obj in items)
                {
                    UserGroupDetail objUserGroupDetailBE = new UserGroupDetail();
                    TranslateUserGroupDetailServiceObjectToBusinessEntity(obj, ref objUserGroupDetailBE);
                    objUserGroupDetailsBE.Add(objUserGroupDetailBE);
                }
                UserGroupDetailDataController objController = new UserGroupDetailDataController();
                // The result count and order come from the controller and need not match the input
                // list.
                List<UserGroupDetail> lstUserGroupDetail = objController.ProcessManyUserGroupDetailXML(objUserGroupDetailsBE);
                foreach (UserGroupDetail obj in lstUserGroupDetail)
                {
                    UserGroupDetailSO objUserGroupDetailsSO = new UserGroupDetailSO();
                    TranslateUserGroupDetailBusinessEntityToServiceObject(obj, ref objUserGroupDetailsSO);
                    objUserGroupDetailSO.Add(objUserGroupDetailsSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return objUserGroupDetailSO;
        }
        #endregion

        #region DELETE
        /// <summary>
        /// The complete object is translated before DeleteOne, so the entity carries every field
        /// the caller set.
        /// </summary>
        public void DeleteUserGroupDetail(UserGroupDetailSO UserGroupDetail)
        {

            try
            {
                UserGroupDetailDataController objController = new UserGroupDetailDataController();
                UserGroupDetail objUserGroupDetail = new UserGroupDetail();
                TranslateUserGroupDetailServiceObjectToBusinessEntity(UserGroupDetail, ref objUserGroupDetail);
                objController.DeleteOne(objUserGroupDetail);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region DELETEMANY
        /// <summary>
        /// A null element in the list passes the translator's guard untouched, so a blank entity is
        /// still included in the batch sent to DeleteMany.
        /// </summary>
        public void DeleteManyUserGroupDetail(List<UserGroupDetailSO> UserGroupDetail)
        {
            try
            {
                List<UserGroupDetail> objListUserGroupDetail = new List<UserGroupDetail>();
                foreach (UserGroupDetailSO UserGroupDetailSO in UserGroupDetail)
                {
                    UserGroupDetail UserGroupDetailBE = new UserGroupDetail();
                    TranslateUserGroupDetailServiceObjectToBusinessEntity(UserGroupDetailSO, ref UserGroupDetailBE);
                    objListUserGroupDetail.Add(UserGroupDetailBE);
                }
                UserGroupDetailDataController objController = new UserGroupDetailDataController();
                objController.DeleteMany(objListUserGroupDetail);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary UserGroupDetailService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region "Translate"
        /// <summary>
        /// Copies all ten fields, including ActionRequired, from entity to service object; if
        /// either side is null nothing is copied. The ref parameter is never reassigned, so the
        /// caller's object is filled in place.
        /// </summary>
        private void TranslateUserGroupDetailBusinessEntityToServiceObject(UserGroupDetail _objBE, ref UserGroupDetailSO _objSO)
        {

            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.UserGroupDetailID = _objBE.UserGroupDetailID;
                _objSO.UserGroupID = _objBE.UserGroupID;
                _objSO.UserName = _objBE.UserName;
                _objSO.Flags = _objBE.Flags;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Reverse mapping with the same null guard; used by every write path and by the batch
        /// processing method before data reaches the controller.
        /// </summary>
        private void TranslateUserGroupDetailServiceObjectToBusinessEntity(UserGroupDetailSO _objSO, ref UserGroupDetail _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.UserGroupDetailID = _objSO.UserGroupDetailID;
                _objBE.UserGroupID = _objSO.UserGroupID;
                _objBE.UserName = _objSO.UserName;
                _objBE.Flags = _objSO.Flags;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
        #endregion
    }
}
