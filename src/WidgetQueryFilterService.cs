using System;
using System.Collections.Generic;
using System.Linq;
using DAL = BraveNor.LIMS.DAL;
using DALBE = BraveNor.LIMS.DAL.BusinessEntities;
using DALBL = BraveNor.LIMS.DAL.BusinessLogic;
using SO = BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
	/// This service library is responsible for translations between ServiceObjects and BusinessEntities for the WidgetQueryFilter entity and Data operations.
	/// BusinessLogic are called from this class in a typical cycle when needed. 
	/// The final object that is returned to the client/UI goes thru this class.
	/// </summary>
    public class WidgetQueryFilterService
    {
        #region Methods

        /// <summary>
        /// Operation to get the entity object if specified
        /// </summary>
        /// <param name="id">A value for WidgetQueryFilterID which is the Primary Key field.</param>
        /// <returns>A ServiceObjects.WidgetQueryFilter with all properties filled.</returns>
        public SO.WidgetQueryFilterSO GetWidgetQueryFilterByWidgetQueryFilterID(int id)
        {
            // Starts as an empty object rather than null, so the translation fills in the returned
            // instance. What it yields when GetOne finds no row depends on the data controller and
            // is not decided here.
            SO.WidgetQueryFilterSO _oSO = new SO.WidgetQueryFilterSO();
            try
            {
                // A new data controller is created on every call. No controller instance is shared
                // between calls or kept on this service.
                DALBE.WidgetQueryFilter bizEntity = new DALBL.WidgetQueryFilterDataController().GetOne(id);
                // The parameter is passed by ref, but the method only sets properties on it, so
                // _oSO still points to the same object afterwards.
                TranslateWidgetQueryFilterBusinessEntityToServiceObject(bizEntity, ref _oSO);
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetQueryFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact. The
                // message is logged first, so every failure is recorded before the caller sees it.
                throw;
            }
            return _oSO;
        }

        /// <summary>
        /// Gets many entity object using Many keys
        /// </summary>
        /// <param name="id">A value for WidgetQueryFilterID which is the Primary Key field.</param>
        /// <returns>A ServiceObjects.WidgetQueryFilter with all properties filled.</returns>
        public List<SO.WidgetQueryFilterSO> GetManyWidgetQueryFilter(List<int> id)
        {
            List<SO.WidgetQueryFilterSO> _oSO = new List<SO.WidgetQueryFilterSO>();
            try
            {
                // The ids are passed through unchanged. Duplicates, an empty list and a null list
                // are all left for GetMany to handle.
                List<DALBE.WidgetQueryFilter> bizEntityList = new DALBL.WidgetQueryFilterDataController().GetMany(id);
                // The results keep whatever order GetMany returns. This order need not match the
                // order of the ids passed in.
                foreach (DALBE.WidgetQueryFilter bizEntity in bizEntityList)
                {
                    // A new service object is built for each row, so no two results share an
                    // instance.
                    SO.WidgetQueryFilterSO objSO = new SO.WidgetQueryFilterSO();
                    TranslateWidgetQueryFilterBusinessEntityToServiceObject(bizEntity, ref objSO);
                    _oSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetQueryFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _oSO;
        }

        /// <summary>
        /// Gets all entity object
        /// </summary>
        /// <param></param>
        /// <returns>A ServiceObjects.WidgetQueryFilter with all properties filled.</returns>
        public List<SO.WidgetQueryFilterSO> GetAllWidgetQueryFilter()
        {
            List<SO.WidgetQueryFilterSO> _oSO = new List<SO.WidgetQueryFilterSO>();
            try
            {
                // GetAll returns every row with no paging. This includes inactive rows, unless the
                // data controller filters them out.
                List<DALBE.WidgetQueryFilter> bizEntityList = new DALBL.WidgetQueryFilterDataController().GetAll();
                foreach (DALBE.WidgetQueryFilter bizEntity in bizEntityList)
                {
                    SO.WidgetQueryFilterSO objSO = new SO.WidgetQueryFilterSO();
                    TranslateWidgetQueryFilterBusinessEntityToServiceObject(bizEntity, ref objSO);
                    _oSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetQueryFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _oSO;
        }

        /// <summary>
        /// Insert the typical ServiceObject object in the underlying database.
        /// </summary>
        /// <param name="ServiceObjects.WidgetQueryFilter">Typical ServiceObject object needed for insert operation</param>
        /// <returns>A ServiceObject of the number of rows affected by this operation.</returns>
        public SO.WidgetQueryFilterSO InsertWidgetQueryFilter(SO.WidgetQueryFilterSO WidgetQueryFilter)
        {
            try
            {
                DALBE.WidgetQueryFilter bizEntity = new DALBE.WidgetQueryFilter();
                // Data is not carried over by the reverse translation, so any value the client set
                // there is not stored.
                TranslateWidgetQueryFilterServiceObjectToBusinessEntity(WidgetQueryFilter, ref bizEntity);
                // InsertOne returns a different entity that carries the values set by the store.
                // Only three of them are copied back onto the caller's object.
                DALBE.WidgetQueryFilter bizEntityInserted = new DALBL.WidgetQueryFilterDataController().InsertOne(bizEntity);
                // The caller's own object is changed and returned. The client sees the audit
                // fields and key assigned at insert, while its other properties stay as it sent
                // them.
                WidgetQueryFilter.CreatedBy = bizEntityInserted.CreatedBy;
                // A null CreatedOn becomes DateTime.MinValue here, not null, because the service
                // object field is not nullable.
                WidgetQueryFilter.CreatedOn = bizEntityInserted.CreatedOn.GetValueOrDefault();
                // After the insert, the caller's WidgetQueryFilterID is replaced by the key from
                // the store.
                WidgetQueryFilter.WidgetQueryFilterID = bizEntityInserted.WidgetQueryFilterID;
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetQueryFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WidgetQueryFilter;
        }

        /// <summary>
        /// Insert multiple records in one go
        /// </summary>
        /// <param name="ServiceObjects.WidgetQueryFilter">List of Entity object needed for insert operation</param>
        /// <returns>A list of Entity of the number of rows affected by this operation.</returns>
        public List<SO.WidgetQueryFilterSO> InsertManyWidgetQueryFilter(List<SO.WidgetQueryFilterSO> WidgetQueryFilter)
        {
            List<SO.WidgetQueryFilterSO> _oSO = new List<SO.WidgetQueryFilterSO>();
            try
            {
                // Every item is translated before any data call is made. A null item therefore
                // throws before anything is written.
                List<DALBE.WidgetQueryFilter> bizEntities = new List<DALBE.WidgetQueryFilter>();
                foreach (SO.WidgetQueryFilterSO objSO in WidgetQueryFilter)
                {
                    DALBE.WidgetQueryFilter bizEntity = new DALBE.WidgetQueryFilter();
                    TranslateWidgetQueryFilterServiceObjectToBusinessEntity(objSO, ref bizEntity);
                    bizEntities.Add(bizEntity);
                }
                // All entities go to the store in one InsertMany call. Whether a failure part way
                // through rolls back the earlier rows depends on the data controller.
                List<DALBE.WidgetQueryFilter> bizEntityList = new DALBL.WidgetQueryFilterDataController().InsertMany(bizEntities);
                // The results are built from what the store returns, not from the input list.
                // Their count and order follow InsertMany.
                foreach (DALBE.WidgetQueryFilter bizEntity in bizEntityList)
                {
                    SO.WidgetQueryFilterSO objSO = new SO.WidgetQueryFilterSO();
                    TranslateWidgetQueryFilterBusinessEntityToServiceObject(bizEntity, ref objSO);
                    _oSO.Add(objSO);
                }
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetQueryFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _oSO;
        }

        /// <summary>
        /// Updates the typical ServiceObject object in the underlying database.
        /// </summary>
        /// <param name="ServiceObjects.WidgetQueryFilter">Typical ServiceObject object needed for update operation</param>
        public void UpdateWidgetQueryFilter(SO.WidgetQueryFilterSO WidgetQueryFilter)
        {
            try
            {
                DALBE.WidgetQueryFilter bizEntity = new DALBE.WidgetQueryFilter();
                // The entity is built only from the client's object, and every mapped field is
                // sent. A client that leaves CreatedBy or CreatedOn empty passes those empty
                // values to UpdateOne.
                TranslateWidgetQueryFilterServiceObjectToBusinessEntity(WidgetQueryFilter, ref bizEntity);
                // UpdateOne returns nothing that is used here, so changes made by the store are
                // not copied back to the caller.
                new DALBL.WidgetQueryFilterDataController().UpdateOne(bizEntity);
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetQueryFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Updates the multiple ServiceObject object for given lists of entities in the underlying database.
        /// </summary>
        /// <param name="ServiceObjects.WidgetQueryFilter">List of the Entity object needed for update operation</param>
        public void UpdateManyWidgetQueryFilter(List<SO.WidgetQueryFilterSO> WidgetQueryFilter)
        {
            try
            {
                List<DALBE.WidgetQueryFilter> bizEntities = new List<DALBE.WidgetQueryFilter>();
                foreach (SO.WidgetQueryFilterSO objSO in WidgetQueryFilter)
                {
                    DALBE.WidgetQueryFilter bizEntity = new DALBE.WidgetQueryFilter();
                    TranslateWidgetQueryFilterServiceObjectToBusinessEntity(objSO, ref bizEntity);
                    bizEntities.Add(bizEntity);
                }
                new DALBL.WidgetQueryFilterDataController().UpdateMany(bizEntities);
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetQueryFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the typical ServiceObject object from underlying database.
        /// </summary>
        /// <param name="ServiceObjects.WidgetQueryFilter">Typical ServiceObject object needed for delete operations</param>
        public void DeleteWidgetQueryFilter(SO.WidgetQueryFilterSO WidgetQueryFilter)
        {
            try
            {
                DALBE.WidgetQueryFilter bizEntity = new DALBE.WidgetQueryFilter();
                // Every field is translated even though this is a delete. Which fields DeleteOne
                // uses to match the row is decided by the data controller.
                TranslateWidgetQueryFilterServiceObjectToBusinessEntity(WidgetQueryFilter, ref bizEntity);
                new DALBL.WidgetQueryFilterDataController().DeleteOne(bizEntity);
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetQueryFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Deletes the multiple ServiceObject object for given lists of entities from underlying database.
        /// </summary>
        /// <param name="ServiceObjects.WidgetQueryFilter">List of the Entity object needed for delete operations</param>
        public void DeleteManyWidgetQueryFilter(List<SO.WidgetQueryFilterSO> WidgetQueryFilter)
        {
            try
            {
                List<DALBE.WidgetQueryFilter> bizEntities = new List<DALBE.WidgetQueryFilter>();
                foreach (SO.WidgetQueryFilterSO objSO in WidgetQueryFilter)
                {
                    DALBE.WidgetQueryFilter bizEntity = new DALBE.WidgetQueryFilter();
                    TranslateWidgetQueryFilterServiceObjectToBusinessEntity(objSO, ref bizEntity);
                    bizEntities.Add(bizEntity);
                }
                new DALBL.WidgetQueryFilterDataController().DeleteMany(bizEntities);
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetQueryFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method is useful for searching based on multiple values for same column. Example: The user cliks on radio button and
        /// disables and enables the search column. This is useful for autocompletes fields.
        /// </summary>
        /// <param name="parameters">Search Parameters should be passed</param>
        /// <returns>A list of service objects that satisfy the specified search conditions</returns>
        public List<SO.WidgetQueryFilterSO> WidgetQueryFilterSearch(SO.WCFSearchParameter parameters)
        {
            try
            {
                List<SO.WidgetQueryFilterSO> _oSO = new List<SO.WidgetQueryFilterSO>();
                // The search parameters go to the data controller unchanged, with no check made at
                // this layer.
                List<DALBE.WidgetQueryFilter> bizEntities = new DALBL.WidgetQueryFilterDataController().Search(parameters);
                foreach (DALBE.WidgetQueryFilter bizEntity in bizEntities)
                {
                    SO.WidgetQueryFilterSO objSO = new SO.WidgetQueryFilterSO();
                    TranslateWidgetQueryFilterBusinessEntityToServiceObject(bizEntity, ref objSO);
                    _oSO.Add(objSO);
                }
                // The return sits inside the try block, so a failure while translating a row is
                // logged and rethrown like a data error.
                return _oSO;
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetQueryFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Gets a list of all objects based on widget id
        /// </summary>
        /// <param>widgetID</param>
        /// <returns>A service object of all widget data</returns>
        /// 
        public List<SO.WidgetQueryFilterSO> GetByWidgetIDWithData(int widgetID, string userName, string businessUnitCode, long? dashboardWidgetUserID)
        {
            List<SO.WidgetQueryFilterSO> _oSO = new List<SO.WidgetQueryFilterSO>();
            try
            {
                // dashboardWidgetUserID is not passed here. Only userName and businessUnitCode
                // limit which filters and data are loaded.
                List<DALBE.WidgetQueryFilter> bizEntityList = new DALBL.WidgetQueryFilterDataController().GetByWidgetIDWithData(widgetID, userName, businessUnitCode);
                foreach (DALBE.WidgetQueryFilter bizEntity in bizEntityList)
                {
                    SO.WidgetQueryFilterSO objSO = new SO.WidgetQueryFilterSO();
                    TranslateWidgetQueryFilterBusinessEntityToServiceObject(bizEntity, ref objSO);
                    _oSO.Add(objSO);
                }
                // A null, zero or negative value skips the per-user lookup, and WidgetFilterUser
                // stays unset on every item.
                if (dashboardWidgetUserID.GetValueOrDefault() > 0)
                {
                    // A single WidgetFilterUserService is reused for all items in the loop.
                    WidgetFilterUserService widgetFilterUserService = new WidgetFilterUserService();
                    foreach (SO.WidgetQueryFilterSO item in _oSO)
                    {
                        // This runs one lookup per filter, so a widget with N filters makes N
                        // extra calls. The nullable id is passed on as it is, and is known to be
                        // above zero at this point.
                        item.WidgetFilterUser = widgetFilterUserService.GetOneByWidgetQueryFilterIDAndDashboardWidgetUserID(item.WidgetQueryFilterID, dashboardWidgetUserID);
                    }
                }
            }
            catch (Exception ex)
            {
                //ErrorLogging Add
                BVLogger.LogException("Error in OblavanServiceLibrary WidgetQueryFilterService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _oSO;
        }
        #endregion

        #region Tranlation Methods
        /// <summary>
        /// This method simply translates the business entity to service object
        /// </summary>
        /// <param name="ServiceObject.WidgetQueryFilter"></param>
        /// <param name="DAL.BusinessEntities.WidgetQueryFilter"></param>
        private void TranslateWidgetQueryFilterBusinessEntityToServiceObject(DALBE.WidgetQueryFilter _objBE, ref SO.WidgetQueryFilterSO _objSO)
        {
            // RCount is copied as is. The reverse translation turns a null RCount into 0, so it is
            // nullable on the service object.
            _objSO.RCount = _objBE.RCount;
            _objSO.WidgetQueryFilterID = _objBE.WidgetQueryFilterID;
            _objSO.WidgetID = _objBE.WidgetID;
            _objSO.ParameterDisplayName = _objBE.ParameterDisplayName;
            _objSO.ParameterName = _objBE.ParameterName;
            _objSO.SelectionType = _objBE.SelectionType;
            _objSO.ControlType = _objBE.ControlType;
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            // Null creation and update dates from storage become DateTime.MinValue for the client.
            _objSO.CreatedOn = _objBE.CreatedOn.GetValueOrDefault();
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn.GetValueOrDefault();
            // Data only travels from storage to the client. The reverse translation does not write
            // it back.
            _objSO.Data = _objBE.Data;
        }

        /// <summary>
        /// This method simply translates the service object to business entity
        /// </summary>
        /// <param name="ServiceObject.WidgetQueryFilter"></param>
        /// <param name="DAL.BusinessEntities.WidgetQueryFilter"></param>
        private void TranslateWidgetQueryFilterServiceObjectToBusinessEntity(SO.WidgetQueryFilterSO _objSO, ref DALBE.WidgetQueryFilter _objBE)
        {
            // A null RCount from the client is stored as 0.
            _objBE.RCount = (_objSO.RCount ?? 0);
            _objBE.WidgetQueryFilterID = _objSO.WidgetQueryFilterID;
            _objBE.WidgetID = _objSO.WidgetID;
            _objBE.ParameterDisplayName = _objSO.ParameterDisplayName;
            _objBE.ParameterName = _objSO.ParameterName;
            _objBE.SelectionType = _objSO.SelectionType;
            _objBE.ControlType = _objSO.ControlType;
            _objBE.Active = _objSO.Active;
            _objBE.CreatedBy = _objSO.CreatedBy;
            // The DateTime from the client is stored as it is. A client's default value arrives as
            // DateTime.MinValue, not null.
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }
        #endregion
    }
}
