/*
 * Connects callers that use SearchSettingSO objects to a data controller that works with
 * SearchSetting business entities. Each public method creates its own controller, converts inputs
 * field by field with the two private helpers, makes one controller call, and converts any
 * returned entities back. The class has no fields, so calls share no state and need no set order.
 * Every public method logs any exception with BVLogger and rethrows it to the caller.
 */
using System;
using System.Collections.Generic;

using System.ServiceModel;

using BraveNor.LIMS.ServiceObjects;
using SODC = BraveNor.LIMS.DAL.BusinessLogic.SearchSettingDataController;
using BEDC = BraveNor.LIMS.DAL.BusinessEntities.SearchSetting;
using BraveNor.Utilities;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so any instance can serve any number of calls; each method builds its own
    /// controller.
    /// </summary>
    public class SearchSettingService
    {
        /// <summary>
        /// Fetches one setting by its ID and returns it as a service object, never as null.
        /// </summary>
        public SearchSettingSO GetSearchSettingBySearchSettingID(Int64 id)
        {
            SearchSettingSO _objSO = new SearchSettingSO();

            try
            {
                SODC objSODC = new SODC();
                // If GetOne returns null, the translate helper's null check skips copying, so the
                // caller gets a freshly constructed SearchSettingSO with default values instead of
                // null.
                BEDC objBE = objSODC.GetOne(id);

                TranslateSearchSettingBusinessEntityToServiceObject(objBE, ref _objSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SearchSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception with its original stack trace, so
                // callers see the data-layer failure rather than one from this line.
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// Passes the ID list to the controller unchanged and builds one service object per
        /// returned entity, in the order the controller returns them.
        /// </summary>
        public List<SearchSettingSO> GetManySearchSetting(List<Int64> id)
        {
            List<SearchSettingSO> _objSOList = new List<SearchSettingSO>();

            try
            {
                SODC objSODC = new SODC();
                // A null list here would make the foreach throw a NullReferenceException, which is
                // then logged and rethrown like any other failure.
                List<BEDC> objBEList = objSODC.GetMany(id);

                foreach (BEDC objBE in objBEList)
                {
                    SearchSettingSO _objSO = new SearchSettingSO();
                    TranslateSearchSettingBusinessEntityToServiceObject(objBE, ref _objSO);

                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SearchSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSOList;
        }

        /// <summary>
        /// Same shape as GetManySearchSetting, but with no filter: every entity from GetAll becomes
        /// a new service object.
        /// </summary>
        public List<SearchSettingSO> GetAllSearchSetting()
        {
            List<SearchSettingSO> _objSOList = new List<SearchSettingSO>();

            try
            {
                SODC objSODC = new SODC();
                List<BEDC> objBEList = objSODC.GetAll();

                foreach (BEDC objBE in objBEList)
                {
                    SearchSettingSO _objSO = new SearchSettingSO();
                    TranslateSearchSettingBusinessEntityToServiceObject(objBE, ref _objSO);

                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SearchSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSOList;
        }

        /// <summary>
        /// Unlike InsertManySearchSetting, this updates and returns the caller's own object rather
        /// than a new one.
        /// </summary>
        public SearchSettingSO InsertSearchSetting(SearchSettingSO SearchSetting)
        {
            try
            {
                SODC objSODC = new SODC();

                BEDC objBE = new BEDC();
                TranslateSearchSettingServiceObjectToBusinessEntity(SearchSetting, ref objBE);

                // The insert works on a separate entity copy, so values set by the data layer must
                // be copied back explicitly below.
                BEDC objInsertedBE = objSODC.InsertOne(objBE);

                // Only CreatedBy, CreatedOn and SearchSettingID come back from the inserted
                // entity; every other field on the returned object keeps the value the caller
                // sent.
                SearchSetting.CreatedBy = objInsertedBE.CreatedBy;
                SearchSetting.CreatedOn = objInsertedBE.CreatedOn;
                SearchSetting.SearchSettingID = objInsertedBE.SearchSettingID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SearchSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SearchSetting;
        }

        /// <summary>
        /// Returns new service objects built from the inserted entities; the objects in the input
        /// list are not changed, so callers must use the returned list to see new IDs.
        /// </summary>
        public List<SearchSettingSO> InsertManySearchSetting(List<SearchSettingSO> SearchSetting)
        {
            List<SearchSettingSO> _objSOList = new List<SearchSettingSO>();

            try
            {
                List<BEDC> objBEList = new List<BEDC>();

                // All entities are translated before the controller is created, so a failure while
                // translating happens before any insert is attempted.
                foreach (SearchSettingSO _objSO in SearchSetting)
                {
                    BEDC objBE = new BEDC();
                    TranslateSearchSettingServiceObjectToBusinessEntity(_objSO, ref objBE);
                    objBEList.Add(objBE);
                }

                SODC objSODC = new SODC();
                List<BEDC> objInsertedBEList = objSODC.InsertMany(objBEList);

                // The result reflects whatever InsertMany returns, so its count and order depend
                // on the controller rather than on the input list.
                foreach (BEDC objInsertedBE in objInsertedBEList)
                {
                    SearchSettingSO _objSO = new SearchSettingSO();
                    TranslateSearchSettingBusinessEntityToServiceObject(objInsertedBE, ref _objSO);

                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SearchSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSOList;
        }

        /// <summary>
        /// Sends every field, including CreatedBy and CreatedOn, as received; nothing is read back,
        /// so the caller's object keeps the values it had before the call.
        /// </summary>
        public void UpdateSearchSetting(SearchSettingSO SearchSetting)
        {
            try
            {
                BEDC objBE = new BEDC();
                TranslateSearchSettingServiceObjectToBusinessEntity(SearchSetting, ref objBE);

                SODC objSODC = new SODC();
                objSODC.UpdateOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SearchSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Converts the whole list first, then passes it to UpdateMany in one call instead of
        /// updating item by item.
        /// </summary>
        public void UpdateManySearchSetting(List<SearchSettingSO> SearchSetting)
        {
            try
            {
                List<BEDC> objBEList = new List<BEDC>();

                foreach (SearchSettingSO _objSO in SearchSetting)
                {
                    BEDC objBE = new BEDC();
                    TranslateSearchSettingServiceObjectToBusinessEntity(_objSO, ref objBE);
                    objBEList.Add(objBE);
                }

                SODC objSODC = new SODC();
                objSODC.UpdateMany(objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SearchSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// The whole object is translated and passed, not only its ID, so DeleteOne receives every
        /// field the caller set.
        /// </summary>
        public void DeleteSearchSetting(SearchSettingSO SearchSetting)
        {
            try
            {
                BEDC objBE = new BEDC();
                TranslateSearchSettingServiceObjectToBusinessEntity(SearchSetting, ref objBE);

                SODC objSODC = new SODC();
                objSODC.DeleteOne(objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SearchSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Same pattern as UpdateManySearchSetting, ending with a single DeleteMany call for the
        /// converted list.
        /// </summary>
        public void DeleteManySearchSetting(List<SearchSettingSO> SearchSetting)
        {
            try
            {
                List<BEDC> objBEList = new List<BEDC>();

                foreach (SearchSettingSO _objSO in SearchSetting)
                {
                    BEDC objBE = new BEDC();
                    TranslateSearchSettingServiceObjectToBusinessEntity(_objSO, ref objBE);
                    objBEList.Add(objBE);
                }

                SODC objSODC = new SODC();
                objSODC.DeleteMany(objBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SearchSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller unchanged and converts each matching
        /// entity; the return sits inside the try, so a conversion failure is logged before it
        /// reaches the caller.
        /// </summary>
        public List<SearchSettingSO> SearchSettingSearch(WCFSearchParameter parameter)
        {
            List<SearchSettingSO> _objSOList = new List<SearchSettingSO>();

            try
            {
                SODC objSODC = new SODC();
                List<BEDC> objBEList = objSODC.Search(parameter);

                foreach (BEDC objBE in objBEList)
                {
                    SearchSettingSO _objSO = new SearchSettingSO();
                    TranslateSearchSettingBusinessEntityToServiceObject(objBE, ref _objSO);

                    _objSOList.Add(_objSO);
                }

                return _objSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SearchSettingService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Follows the same convert, call once, convert back pattern as InsertManySearchSetting,
        /// but the results come from the controller's ProcessManySearchSettingXML.
        /// </summary>
        public List<SearchSettingSO> ProcessManySearchSettingXML(List<SearchSettingSO> items)
        {
            List<SearchSettingSO> _objSOList = new List<SearchSettingSO>();

            try
            {
                List<BEDC> objBEList = new List<BEDC>();

                foreach (SearchSettingSO _objSO in items)
                {
                    BEDC objBE = new BEDC();
                    TranslateSearchSettingServiceObjectToBusinessEntity(_objSO, ref objBE);
                    objBEList.Add(objBE);
                }

                SODC objSODC = new SODC();
                List<BEDC> objInsertedBEList = objSODC.ProcessManySearchSettingXML(objBEList);

                foreach (BEDC objInsertedBE in objInsertedBEList)
                {
                    SearchSettingSO _objSO = new SearchSettingSO();
                    TranslateSearchSettingBusinessEntityToServiceObject(objInsertedBE, ref _objSO);

                    _objSOList.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _objSOList;
        }

        #region HelperSubRoutines

        /// <summary>
        /// Copies every entity property onto the service object one at a time; a new property must
        /// be added here and in the reverse helper, or it will be dropped silently.
        /// </summary>
        private void TranslateSearchSettingBusinessEntityToServiceObject(BEDC _objBE, ref SearchSettingSO _objSO)
        {
            // If either side is null, nothing is copied and the target keeps its current values;
            // no exception is thrown.
            if (_objBE != null && _objSO != null)
            {
                // RCount is carried across like the stored fields, so result-count data returned
                // by the data layer reaches the caller.
                _objSO.RCount = _objBE.RCount;

                _objSO.SearchSettingID = _objBE.SearchSettingID;
                _objSO.Name = _objBE.Name;
                _objSO.Description = _objBE.Description;
                _objSO.SearchTarget = _objBE.SearchTarget;
                _objSO.SearchModel = _objBE.SearchModel;
                _objSO.SearchCriteriaJson = _objBE.SearchCriteriaJson;
                _objSO.UserName = _objBE.UserName;
                _objSO.UserGroupID = _objBE.UserGroupID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Flags = _objBE.Flags;
                _objSO.Active = _objBE.Active;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }

        /// <summary>
        /// Mirrors the helper above in the other direction, so a round trip through both keeps
        /// every listed field.
        /// </summary>
        private void TranslateSearchSettingServiceObjectToBusinessEntity(SearchSettingSO _objSO, ref BEDC _objBE)
        {
            // With a null source or target this returns without copying, so a null item in an
            // input list turns into an entity with default values instead of an error.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;

                _objBE.SearchSettingID = _objSO.SearchSettingID;
                _objBE.Name = _objSO.Name;
                _objBE.Description = _objSO.Description;
                _objBE.SearchTarget = _objSO.SearchTarget;
                _objBE.SearchModel = _objSO.SearchModel;
                _objBE.SearchCriteriaJson = _objSO.SearchCriteriaJson;
                _objBE.UserName = _objSO.UserName;
                _objBE.UserGroupID = _objSO.UserGroupID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Flags = _objSO.Flags;
                _objBE.Active = _objSO.Active;
                // The audit fields are copied from the caller's values, so update and delete calls
                // pass along whatever audit values the caller holds.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #endregion

    }
}
