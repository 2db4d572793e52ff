/*
 * Exposes create, read, update, delete and search operations for widget access records by
 * converting between the service-layer WidgetAccessSO shape and the WidgetAccess data entity, and
 * delegating storage work to a fresh WidgetAccessDataController on each call. Data coming in is
 * copied field by field into entities by one private translator, and entities coming back are
 * copied into new service objects by its mirror. The service keeps no state of its own between
 * calls, so methods can be called in any order. Every public method logs any exception with
 * BVLogger and rethrows it with its original stack trace, so callers still see the failure.
 */
using System;
using System.Collections.Generic;
using BraveNor.Utilities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// WidgetAccessService Class 
    /// </summary>
    public class WidgetAccessService
    {
        #region GET
        /// <summary>
        /// GetWidgetAccessByWidgetAccessID Method
        /// </summary>
        public WidgetAccessSO GetWidgetAccessByWidgetAccessID(int id)
        {
            // The result object is created before the try so it can be filled through the
            // translator's ref parameter and returned after the block.
            var outSO = new WidgetAccessSO();

            try
            {
                // The translator then reads each field of whatever entity the controller returns.
                var outBE = new WidgetAccessDataController().GetOne(id);
                TranslateWidgetAccessBusinessEntityToServiceObject(outBE, ref outSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException($"Error in OblavanServiceLibrary WidgetAccessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the same exception after logging, keeping its stack trace;
                // nothing is returned on failure.
                throw;
            }
            return outSO;
        }

        /// <summary>
        /// GetManyWidgetAccess Method
        /// </summary>
        public List<WidgetAccessSO> GetManyWidgetAccess(List<int> id)
        {
            var outSO = new List<WidgetAccessSO>();

            try
            {
                // Results are added in the order the controller yields them, one new service
                // object per entity; an empty result gives an empty list, not null.
                var outBEList = new WidgetAccessDataController().GetMany(id);
                foreach (var outBE in outBEList)
                {
                    var outObj = new WidgetAccessSO();
                    TranslateWidgetAccessBusinessEntityToServiceObject(outBE, ref outObj);
                    outSO.Add(outObj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException($"Error in OblavanServiceLibrary WidgetAccessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return outSO;
        }

        /// <summary>
        /// GetAllWidgetAccess Method
        /// </summary>
        public List<WidgetAccessSO> GetAllWidgetAccess()
        {
            var outSO = new List<WidgetAccessSO>();

            try
            {
                // The same loop as GetManyWidgetAccess, but without a filter on IDs.
                var outBEList = new WidgetAccessDataController().GetAll();
                foreach (var outBE in outBEList)
                {
                    var outObj = new WidgetAccessSO();
                    TranslateWidgetAccessBusinessEntityToServiceObject(outBE, ref outObj);
                    outSO.Add(outObj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException($"Error in OblavanServiceLibrary WidgetAccessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return outSO;
        }

        #endregion

        #region INSERT

        /// <summary>
        /// InsertWidgetAccess Method
        /// </summary>
        public WidgetAccessSO InsertWidgetAccess(WidgetAccessSO WidgetAccess)
        {
            try
            {
                // The entity starts empty and receives every field from the caller's object,
                // including any ID or audit values the caller set.
                var inBE = new WidgetAccess();
                TranslateWidgetAccessServiceObjectToBusinessEntity(WidgetAccess, ref inBE);
                var outBE = new WidgetAccessDataController().InsertOne(inBE);
                // Only CreatedBy, CreatedOn and the new WidgetAccessID are copied back, into the
                // caller's own object, which is then returned; its other fields keep the values
                // the caller supplied. For example, a call with WidgetAccessID 0 returns the same
                // instance with the ID the controller assigned.
                WidgetAccess.CreatedBy = outBE.CreatedBy;
                WidgetAccess.CreatedOn = outBE.CreatedOn;
                WidgetAccess.WidgetAccessID = outBE.WidgetAccessID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException($"Error in OblavanServiceLibrary WidgetAccessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return WidgetAccess;
        }

        /// <summary>
        /// InsertManyWidgetAccess Method
        /// </summary>
        public List<WidgetAccessSO> InsertManyWidgetAccess(List<WidgetAccessSO> WidgetAccess)
        {
            // Unlike InsertWidgetAccess, this builds fresh service objects from the entities the
            // controller returns, so the caller's list items are not updated and the result
            // reflects whatever the controller sends back.
            var outSO = new List<WidgetAccessSO>();

            try
            {
                var inBEList = new List<WidgetAccess>();
                foreach (var item in WidgetAccess)
                {
                    var inBE = new WidgetAccess();
                    TranslateWidgetAccessServiceObjectToBusinessEntity(item, ref inBE);
                    inBEList.Add(inBE);
                }
                // All entities go to the controller in one InsertMany call after every item has
                // been translated, so an error thrown while translating stops the method before
                // anything is inserted.
                var outBEList = new WidgetAccessDataController().InsertMany(inBEList);
                foreach (var outBE in outBEList)
                {
                    var outObj = new WidgetAccessSO();
                    TranslateWidgetAccessBusinessEntityToServiceObject(outBE, ref outObj);
                    outSO.Add(outObj);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException($"Error in OblavanServiceLibrary WidgetAccessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return outSO;
        }
        #endregion

        #region UPDATE

        /// <summary>
        /// UpdateWidgetAccess
        /// </summary>
        public void UpdateWidgetAccess(WidgetAccessSO WidgetAccess)
        {
            try
            {
                // The whole service object is translated, so the update receives every field,
                // including CreatedBy, CreatedOn and the LastUpdated values exactly as the caller
                // holds them.
                var inBE = new WidgetAccess();
                TranslateWidgetAccessServiceObjectToBusinessEntity(WidgetAccess, ref inBE);
                new WidgetAccessDataController().UpdateOne(inBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException($"Error in OblavanServiceLibrary WidgetAccessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// UpdateManyWidgetAccess Method
        /// </summary>
        public void UpdateManyWidgetAccess(List<WidgetAccessSO> WidgetAccess)
        {
            try
            {
                // Items are translated in list order and handed to UpdateMany as one list; an
                // empty input list still results in a call with an empty list.
                var inBEList = new List<WidgetAccess>();
                foreach (var item in WidgetAccess)
                {
                    var inBE = new WidgetAccess();
                    TranslateWidgetAccessServiceObjectToBusinessEntity(item, ref inBE);
                    inBEList.Add(inBE);
                }
                new WidgetAccessDataController().UpdateMany(inBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException($"Error in OblavanServiceLibrary WidgetAccessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region DELETE

        /// <summary>
        /// DeleteWidgetAccess Method
        /// </summary>
        public void DeleteWidgetAccess(WidgetAccessSO WidgetAccess)
        {
            try
            {
                // Deletion passes a full entity built from the service object rather than just its
                // ID, so the controller decides which fields identify the row.
                var inBE = new WidgetAccess();
                TranslateWidgetAccessServiceObjectToBusinessEntity(WidgetAccess, ref inBE);
                new WidgetAccessDataController().DeleteOne(inBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException($"Error in OblavanServiceLibrary WidgetAccessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// DeleteManyWidgetAccess Method
        /// </summary>
        public void DeleteManyWidgetAccess(List<WidgetAccessSO> WidgetAccess)
        {
            try
            {
                // Built the same way as the update batch, then passed to DeleteMany in a single
                // call.
                var inBEList = new List<WidgetAccess>();
                foreach (var item in WidgetAccess)
                {
                    var inBE = new WidgetAccess();
                    TranslateWidgetAccessServiceObjectToBusinessEntity(item, ref inBE);
                    inBEList.Add(inBE);
                }
                new WidgetAccessDataController().DeleteMany(inBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException($"Error in OblavanServiceLibrary WidgetAccessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region SEARCH

        /// <summary>
        /// WidgetAccessSearch Method
        /// </summary>
        public List<WidgetAccessSO> WidgetAccessSearch(WCFSearchParameter parameters)
        {
            try
            {
                var outSO = new List<WidgetAccessSO>();
                // The search parameters are passed through unchanged; how each slot is read is
                // decided by the controller's Search.
                var outBEList = new WidgetAccessDataController().Search(parameters);
                foreach (var outBE in outBEList)
                {
                    var outObj = new WidgetAccessSO();
                    TranslateWidgetAccessBusinessEntityToServiceObject(outBE, ref outObj);
                    outSO.Add(outObj);
                }

                return outSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException($"Error in OblavanServiceLibrary WidgetAccessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #region Related Search
        /// <summary>
        /// GetWidgetAccessesByWidgetID Method
        /// </summary>
        public List<WidgetAccessSO> GetWidgetAccessesByWidgetID(int widgetID)
        {
            try
            {
                // Every array is allocated at a fixed length with all slots left null, except the
                // one set below, so only that slot carries a value into the search.
                var parameters = new WCFSearchParameter
                {
                    SearchObjects = new object[1],
                    SearchInts = new int?[13],
                    SearchStrings = new string[9],
                    SearchDates = new DateTime?[2]
                };
                // The widget ID goes into index 1 of SearchInts; this slot position is the only
                // link between this method and the meaning the controller gives it.
                parameters.SearchInts[1] = widgetID;
                // WidgetAccessSearch logs and rethrows its own errors, so a failure there is
                // logged once inside it and once more by the catch below.
                return WidgetAccessSearch(parameters);
            }
            catch (Exception ex)
            {
                BVLogger.LogException($"Error in OblavanServiceLibrary WidgetAccessService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion
        #region TRANSLATION

        /// <summary>
        /// TranslateWidgetAccessBusinessEntityToServiceObject Method
        /// </summary>
        private void TranslateWidgetAccessBusinessEntityToServiceObject(WidgetAccess _objBE, ref WidgetAccessSO _objSO)
        {
            // Every field is copied straight across with no conversion; RCount from the entity is
            // assigned to the service object as is.
            _objSO.RCount = _objBE.RCount;
            _objSO.WidgetAccessID = _objBE.WidgetAccessID;
            _objSO.WidgetID = _objBE.WidgetID;
            _objSO.BelongsTo = _objBE.BelongsTo;
            _objSO.BelongsToColumn = _objBE.BelongsToColumn;
            _objSO.BelongsToID = _objBE.BelongsToID;
            _objSO.Priority = _objBE.Priority;
            _objSO.BelongsToKey = _objBE.BelongsToKey;
            _objSO.BelongsToKeyColumn = _objBE.BelongsToKeyColumn;
            _objSO.BelongsToKeyID = _objBE.BelongsToKeyID;
            _objSO.Active = _objBE.Active;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
        }

        /// <summary>
        /// TranslateWidgetAccessServiceObjectToBusinessEntity Method
        /// </summary>
        private void TranslateWidgetAccessServiceObjectToBusinessEntity(WidgetAccessSO _objSO, ref WidgetAccess _objBE)
        {
            // RCount is nullable on the service object but is stored on the entity as a plain
            // value, so a missing count becomes 0 here, while an entity count always comes back as
            // a value.
            _objBE.RCount = _objSO.RCount ?? 0;
            _objBE.WidgetAccessID = _objSO.WidgetAccessID;
            _objBE.WidgetID = _objSO.WidgetID;
            _objBE.BelongsTo = _objSO.BelongsTo;
            _objBE.BelongsToColumn = _objSO.BelongsToColumn;
            _objBE.BelongsToID = _objSO.BelongsToID;
            _objBE.Priority = _objSO.Priority;
            _objBE.BelongsToKey = _objSO.BelongsToKey;
            _objBE.BelongsToKeyColumn = _objSO.BelongsToKeyColumn;
            _objBE.BelongsToKeyID = _objSO.BelongsToKeyID;
            _objBE.Active = _objSO.Active;
            // Audit fields are copied from the caller, so inserts, updates and deletes pass on
            // whatever CreatedBy, CreatedOn, LastUpdatedBy and LastUpdatedOn the service object
            // holds.
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
        }
        #endregion
    }
}
