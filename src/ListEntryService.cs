/*
 * Moves list entries between the service-object shape (ListEntrySO) and the data-layer entity
 * (DAL.BusinessEntities.ListEntry), and hands every read, write, search and bulk process to a new
 * ListEntryDataController created inside each call. Reads take entities from the controller and
 * copy each one into a new service object with TranslateListEntryBusinessEntityToServiceObject.
 * Writes copy the other way with TranslateListEntryServiceObjectToBusinessEntity before calling
 * the controller. Every public method logs any exception through BVLogger and then rethrows it, so
 * callers still receive the error. The class declares no fields, so calls share no state and can
 * come in any order.
 */
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;

using System;
using System.Collections.Generic;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Because each method creates its own controller and the class keeps nothing between calls,
    /// one instance can serve any number of calls.
    /// </summary>
    public class ListEntryService
    {
        #region Methods

        /// <summary>
        /// Gets the one.
        /// </summary>
        /// <param name="id">The id.</param>
        public ListEntrySO GetListEntryByID(int id)
        {
            // The result object is created before the try block. If GetOne succeeds, the entity's
            // values are copied onto this same instance and it is returned.
            ListEntrySO _returnObj = new ListEntrySO();
            try
            {
                // The translate method reads every property of the entity it is given, so GetOne
                // must hand back an object. Anything thrown here is caught below, logged and
                // rethrown.
                var lstBE = new ListEntryDataController().GetOne(id);
                // The translate method only sets properties on the object passed by ref and never
                // assigns a new one, so _returnObj stays the instance created above.
                this.TranslateListEntryBusinessEntityToServiceObject(lstBE, ref _returnObj);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ListEntryService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                // A bare throw rethrows the same exception with its original stack trace, after
                // the log entry has been written.
                throw;
            }

            return _returnObj;
        }

        /// <summary>
        /// Gets the many.
        /// </summary>
        /// <param name="id">The id.</param>
        public List<ListEntrySO> GetManyListEntry(List<int> id)
        {
            // Created outside the try, so if the controller returns no entities the caller gets an
            // empty list rather than null.
            List<ListEntrySO> _returnObj = new List<ListEntrySO>();
            try
            {
                var lstBE = new ListEntryDataController().GetMany(id);
                // One new service object is built for each entity, in the order the controller
                // returns them. Three entities give a list of three.
                foreach (var item in lstBE)
                {
                    var model = new ListEntrySO();
                    this.TranslateListEntryBusinessEntityToServiceObject(item, ref model);

                    _returnObj.Add(model);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ListEntryService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }

            return _returnObj;
        }

        /// <summary>
        /// Gets the many list entries by field.
        /// </summary>
        /// <param name="searchValues">The search values.</param>
        /// <param name="searchField">The search field.</param>
        /// <param name="extraParameter">The extra parameter.</param>
        public List<ListEntrySO> GetManyListEntriesByField(List<string> searchValues, string searchField, string extraParameter = "")
        {
            try
            {

                var returnObj = new List<ListEntrySO>();
                // HelperMethods.XMLStringBuilder builds its string from the literal "ListEntry",
                // the field name and the search values. searchField is then passed again on its
                // own, and extraParameter is an empty string unless the caller supplies one.
                var lstBE = new ListEntryDataController().GetManyListEntriesByField(HelperMethods.XMLStringBuilder("ListEntry", searchField, searchValues), searchField, extraParameter);
                foreach (var item in lstBE)
                {
                    var model = new ListEntrySO();
                    this.TranslateListEntryBusinessEntityToServiceObject(item, ref model);
                    returnObj.Add(model);
                }

                // The list is returned from inside the try, so a failure anywhere in mapping skips
                // the return and goes to the catch.
                return returnObj;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Gets all list entry.
        /// </summary>
        public List<ListEntrySO> GetAllListEntry()
        {
            // If GetAll yields no rows, this empty list is what the caller receives.
            var _returnObj = new List<ListEntrySO>();
            try
            {
                var lstBE = new ListEntryDataController().GetAll();
                foreach (var item in lstBE)
                {
                    var model = new ListEntrySO();
                    this.TranslateListEntryBusinessEntityToServiceObject(item, ref model);

                    _returnObj.Add(model);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ListEntryService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }

            return _returnObj;
        }

        /// <summary>
        /// Inserts the one.
        /// </summary>
        /// <param name="ListEntry">The list entry.</param>
        public ListEntrySO InsertListEntry(ListEntrySO ListEntry)
        {
            try
            {
                // A blank entity is filled from the caller's object, so the controller gets every
                // mapped field, including whatever ListEntryID and audit values the caller set.
                var _objBE = new DAL.BusinessEntities.ListEntry();
                this.TranslateListEntryServiceObjectToBusinessEntity(ListEntry, ref _objBE);
                var _res = new ListEntryDataController().InsertOne(_objBE);

                // Only CreatedBy, CreatedOn and ListEntryID are copied back from the controller's
                // result. Every other field on the returned object is left as the caller sent it.
                ListEntry.CreatedBy = _res.CreatedBy;
                ListEntry.CreatedOn = _res.CreatedOn;
                ListEntry.ListEntryID = _res.ListEntryID;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ListEntryService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }

            // The caller's own object is changed and returned, not a copy. Any reference the
            // caller still holds sees the new ID.
            return ListEntry;
        }

        /// <summary>
        /// Inserts the many list entry.
        /// </summary>
        /// <param name="ListEntry">The list entry.</param>
        public List<ListEntrySO> InsertManyListEntry(List<ListEntrySO> ListEntry)
        {
            var _returnObj = new List<ListEntrySO>();

            try
            {
                // All items are converted before the controller is called. A failure while
                // converting therefore happens before InsertMany runs and is logged and rethrown.
                var lstBE = new List<DAL.BusinessEntities.ListEntry>();
                foreach (var item in ListEntry)
                {
                    var model = new DAL.BusinessEntities.ListEntry();
                    this.TranslateListEntryServiceObjectToBusinessEntity(item, ref model);
                    lstBE.Add(model);
                }

                // The returned list is built from what InsertMany gives back, not from the input.
                // Its count, order and generated values are whatever the controller returns.
                var resBE = new ListEntryDataController().InsertMany(lstBE);
                foreach (var item in resBE)
                {
                    var model = new ListEntrySO();
                    this.TranslateListEntryBusinessEntityToServiceObject(item, ref model);

                    _returnObj.Add(model);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ListEntryService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }

            return _returnObj;
        }

        /// <summary>
        /// Updates the one.
        /// </summary>
        /// <param name="ListEntry">The list entry.</param>
        public void UpdateListEntry(ListEntrySO ListEntry)
        {
            try
            {
                // Every mapped field is sent to UpdateOne, including CreatedBy and CreatedOn, so
                // those values must be present on the caller's object if the update is to keep
                // them.
                var _objBE = new DAL.BusinessEntities.ListEntry();
                this.TranslateListEntryServiceObjectToBusinessEntity(ListEntry, ref _objBE);
                // Nothing is returned. Any values the controller sets on the entity are not copied
                // back to the caller's object.
                new ListEntryDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ListEntryService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// Updates the many list entry.
        /// </summary>
        /// <param name="ListEntry">The list entry.</param>
        public void UpdateManyListEntry(List<ListEntrySO> ListEntry)
        {
            try
            {
                // Items are converted in input order and passed to the controller in a single
                // UpdateMany call.
                var lstBE = new List<DAL.BusinessEntities.ListEntry>();
                foreach (var item in ListEntry)
                {
                    var model = new DAL.BusinessEntities.ListEntry();
                    this.TranslateListEntryServiceObjectToBusinessEntity(item, ref model);
                    lstBE.Add(model);
                }

                new ListEntryDataController().UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ListEntryService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// Deletes the one.
        /// </summary>
        /// <param name="ListEntry">The list entry.</param>
        public void DeleteListEntry(ListEntrySO ListEntry)
        {
            try
            {
                // The whole service object is mapped, not just ListEntryID, so DeleteOne receives
                // every field the caller set.
                var _objBE = new DAL.BusinessEntities.ListEntry();
                this.TranslateListEntryServiceObjectToBusinessEntity(ListEntry, ref _objBE);
                new ListEntryDataController().DeleteOne(_objBE);

            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ListEntryService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// Deletes the many list entry.
        /// </summary>
        /// <param name="ListEntry">The list entry.</param>
        public void DeleteManyListEntry(List<ListEntrySO> ListEntry)
        {
            try
            {
                // As with the bulk update, every item is mapped first, and the controller is
                // called only if all of them convert.
                var lstBE = new List<DAL.BusinessEntities.ListEntry>();
                foreach (var item in ListEntry)
                {
                    var model = new DAL.BusinessEntities.ListEntry();
                    this.TranslateListEntryServiceObjectToBusinessEntity(item, ref model);
                    lstBE.Add(model);
                }

                // Nothing is returned, so the caller gets no per-item result from this bulk
                // delete.
                new ListEntryDataController().DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ListEntryService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// Searches the list entries.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public List<ListEntrySO> ListEntrySearch(WCFSearchParameter parameter)
        {
            try
            {
                var lstModel = new List<ListEntrySO>();
                // The search parameter is passed to the controller unchanged. Filtering, paging
                // and ordering are whatever Search does with it.
                var lstBE = new ListEntryDataController().Search(parameter);
                foreach (var item in lstBE)
                {
                    // A new service object is made for each result row, so the returned objects
                    // share no instances with one another.
                    var models = new ListEntrySO();
                    this.TranslateListEntryBusinessEntityToServiceObject(item, ref models);

                    lstModel.Add(models);
                }

                return lstModel;
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary ListEntryService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }
        }

        /// <summary>
        /// Processes the many list entry XML.
        /// </summary>
        /// <param name="items">The items.</param>
        public List<ListEntrySO> ProcessManyListEntryXML(List<ListEntrySO> items)
        {
            List<ListEntrySO> returnObj = new List<ListEntrySO>();
            try
            {
                // Takes the same route as InsertManyListEntry: every item is converted to an
                // entity first, then one controller call is made with the whole list.
                var lstBE = new List<DAL.BusinessEntities.ListEntry>();
                foreach (var item in items)
                {
                    var model = new DAL.BusinessEntities.ListEntry();
                    this.TranslateListEntryServiceObjectToBusinessEntity(item, ref model);
                    lstBE.Add(model);
                }

                // The output is mapped from the controller's returned entities, so it may differ
                // in count or order from the items passed in.
                var resBE = new ListEntryDataController().ProcessManyListEntryXML(lstBE);
                foreach (var item in resBE)
                {
                    var model = new ListEntrySO();
                    this.TranslateListEntryBusinessEntityToServiceObject(item, ref model);

                    returnObj.Add(model);
                }
            }
            catch (Exception ex)
            {
                Utilities.BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);

                throw;
            }

            return returnObj;
        }
        #endregion Methods

        #region Private Methods

        /// <summary>
        /// Translates the list entry business entity to service object.
        /// </summary>
        /// <param name="_objBE">The object be.</param>
        /// <param name="_objSO">The object so.</param>
        private void TranslateListEntryBusinessEntityToServiceObject(DAL.BusinessEntities.ListEntry _objBE, ref ListEntrySO _objSO)
        {
            // Copies seventeen properties one at a time. A property added to both types must be
            // added here and in the reverse method, or it is dropped without any error.
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.DisplayValue = _objBE.DisplayValue;
            _objSO.Flags = _objBE.Flags;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.ListEntryID = _objBE.ListEntryID;
            _objSO.ListTypeID = _objBE.ListTypeID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.Sequence = _objBE.Sequence;
            _objSO.StoreValue = _objBE.StoreValue;
            _objSO.Description = _objBE.Description;
            _objSO.ParentID = _objBE.ParentID;
            _objSO.DivisionID = _objBE.DivisionID;
            _objSO.OrdinalValue = _objBE.OrdinalValue;
            _objSO.ActionRequired = _objBE.ActionRequired;
        }

        /// <summary>
        /// Translates the list entry service object to business entity.
        /// </summary>
        /// <param name="_objSO">The object so.</param>
        /// <param name="_objBE">The object be.</param>
        private void TranslateListEntryServiceObjectToBusinessEntity(ListEntrySO _objSO, ref DAL.BusinessEntities.ListEntry _objBE)
        {
            // Mirrors the method above field for field, with the same seventeen properties, so a
            // round trip through both leaves those values unchanged.
            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.DisplayValue = _objSO.DisplayValue;
            _objBE.Flags = _objSO.Flags;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.ListEntryID = _objSO.ListEntryID;
            _objBE.ListTypeID = _objSO.ListTypeID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.Sequence = _objSO.Sequence;
            _objBE.StoreValue = _objSO.StoreValue;
            _objBE.Description = _objSO.Description;
            _objBE.ParentID = _objSO.ParentID;
            _objBE.DivisionID = _objSO.DivisionID;
            _objBE.OrdinalValue = _objSO.OrdinalValue;
            _objBE.ActionRequired = _objSO.ActionRequired;
        }

        #endregion

    }
}
