/*
 * Moves list-type records between the data layer's business entities and the service objects
 * handed to callers, and on reads attaches each list type's list entries. Each public method
 * creates a fresh ListTypeDataController for its one data call and converts between the two shapes
 * with the two private translation helpers. Reads then ask ListEntryService for entries keyed by
 * ListTypeID and group them onto the matching service objects. Every exception is logged through
 * BVLogger and rethrown, so callers still see the failure. The search overloads share
 * ListTypeSearchFunction, which can also collect requested ID columns from its results for a
 * second batch lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects.Resources;
using BraveNor.Utilities;


namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no fields; every method builds its own controllers and services, so instances keep no
    /// state between calls.
    /// </summary>
    public class ListTypeService
    {
        #region GetMethods

        /// <summary>
        /// Reads one list type by id and fills its ListEntrySOs from a second query on ListTypeID.
        /// If the controller returns null, the translation leaves the new object as it was and the
        /// entry lookup is skipped, so the caller gets an empty ListTypeSO rather than null.
        /// </summary>
        public ListTypeSO GetListTypeByID(int id)
        {
            var objSO = new ListTypeSO();
            try
            {
                DAL.BusinessEntities.ListType objBE = new ListTypeDataController().GetOne(id);
                // Runs before the null check because the translation helper itself returns early
                // on a null entity.
                TranslateListTypeBusinessEntityToServiceObject(objBE, ref objSO);
                if (objBE != null)
                {
                    // The ID goes in as a one-item string list because GetManyListEntriesByField
                    // matches the named field against a list of string values; the third argument
                    // is passed empty.
                    List<ListEntrySO> lstListEntries = new ListEntryService().GetManyListEntriesByField(new List<string>() { objBE.ListTypeID.ToString() }, "ListTypeID", "");
                    // ListEntrySOs is assigned only when at least one entry came back, so a type
                    // with no entries keeps the service object's default for that property.
                    if (lstListEntries != null && lstListEntries.Count() > 0)
                    {
                        objSO.ListEntrySOs = new List<ListEntrySO>(lstListEntries);
                    }
                }
                return objSO;
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ListTypeService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        /// <summary>
        /// Fetches several list types plus their entries with two queries in all, not one entry
        /// query per type. The IDs of all returned types go into one GetManyListEntriesByField
        /// call, and the results are split per type in memory. Example: types 3 and 7 give the ID
        /// list ["3","7"]; an entry with ListTypeID 7 lands only on type 7's object.
        /// </summary>
        public List<ListTypeSO> GetManyListType(List<int> id)
        {
            var lstSO = new List<ListTypeSO>();
            try
            {
                var lstBE = new ListTypeDataController().GetMany(id);
                // Stays null when no types came back; the null-conditional Where below then yields
                // null and no entries are attached.
                List<ListEntrySO> lstListEntries = null;
                if (lstBE != null && lstBE.Count > 0)
                {
                    List<string> lstIDs = lstBE.Select(l => l.ListTypeID.ToString()).ToList();
                    lstListEntries = new ListEntryService().GetManyListEntriesByField(lstIDs, "ListTypeID", "");
                }
                foreach (var ListType in lstBE)
                {
                    var objSO = new ListTypeSO();
                    TranslateListTypeBusinessEntityToServiceObject(ListType, ref objSO);
                    // The Where is deferred, so it is evaluated once by Count and again by the
                    // List constructor. It scans the whole entry list for each type, so the work
                    // grows with types times entries.
                    var ListEntries = lstListEntries?.Where(l => l.ListTypeID == ListType.ListTypeID);
                    if (ListEntries != null && ListEntries.Count() > 0)
                    {
                        objSO.ListEntrySOs = new List<ListEntrySO>(ListEntries);
                    }
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ListTypeService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        /// <summary>
        /// Same flow as GetManyListType but starts from every list type the controller returns;
        /// entries are fetched in one call and grouped per type the same way.
        /// </summary>
        public List<ListTypeSO> GetAllListType()
        {
            var lstSO = new List<ListTypeSO>();
            try
            {
                var lstBE = new ListTypeDataController().GetAll();
                List<ListEntrySO> lstListEntries = null;
                if (lstBE != null && lstBE.Count > 0)
                {
                    List<string> lstIDs = lstBE.Select(l => l.ListTypeID.ToString()).ToList();
                    lstListEntries = new ListEntryService().GetManyListEntriesByField(lstIDs, "ListTypeID", "");
                }
                foreach (var ListType in lstBE)
                {
                    var objSO = new ListTypeSO();
                    TranslateListTypeBusinessEntityToServiceObject(ListType, ref objSO);
                    var ListEntries = lstListEntries?.Where(l => l.ListTypeID == ListType.ListTypeID);
                    if (ListEntries != null && ListEntries.Count() > 0)
                    {
                        objSO.ListEntrySOs = new List<ListEntrySO>(ListEntries);
                    }
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ListTypeService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        #endregion GetMethods

        #region InsertMethods

        /// <summary>
        /// Inserts one list type and writes the ID, CreatedBy and CreatedOn from the returned
        /// entity back onto the caller's object, which is then returned. Other fields stay as sent.
        /// ListEntrySOs is not part of the translation, so entries attached to the object are not
        /// inserted here.
        /// </summary>
        public ListTypeSO InsertListType(ListTypeSO ListType)
        {
            try
            {
                var objBE = new DAL.BusinessEntities.ListType();
                TranslateListTypeServiceObjectToBusinessEntity(ListType, ref objBE);
                DAL.BusinessEntities.ListType Response = new ListTypeDataController().InsertOne(objBE);
                ListType.CreatedBy = Response.CreatedBy;
                ListType.CreatedOn = Response.CreatedOn;
                ListType.ListTypeID = Response.ListTypeID;
                return ListType;
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ListTypeService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        /// <summary>
        /// Inserts the batch in one InsertMany call and returns new service objects built from the
        /// controller's response, not the objects passed in. The result therefore carries whatever
        /// the data layer returned, including assigned IDs, in the response's order.
        /// </summary>
        public List<ListTypeSO> InsertManyListType(List<ListTypeSO> ListType)
        {
            var lstSO = new List<ListTypeSO>();
            try
            {
                var lstBE = new List<DAL.BusinessEntities.ListType>();
                foreach (ListTypeSO objSO in ListType)
                {
                    var objBE = new DAL.BusinessEntities.ListType();
                    TranslateListTypeServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                List<DAL.BusinessEntities.ListType> Response = new ListTypeDataController().InsertMany(lstBE);
                foreach (DAL.BusinessEntities.ListType objBE in Response)
                {
                    var objSO = new ListTypeSO();
                    TranslateListTypeBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                }
                return lstSO;
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ListTypeService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        #endregion InsertMethods

        #region UpdateMethods

        /// <summary>
        /// Builds a fresh entity from every translated field, so all of them, CreatedBy, CreatedOn
        /// and RCount included, are sent to UpdateOne as they stand on the service object. List
        /// entries are not touched.
        /// </summary>
        public void UpdateListType(ListTypeSO ListType)
        {
            try
            {
                var objBE = new DAL.BusinessEntities.ListType();
                TranslateListTypeServiceObjectToBusinessEntity(ListType, ref objBE);
                new ListTypeDataController().UpdateOne(objBE);
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ListTypeService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }

        }

        /// <summary>
        /// Translates every item first and sends them in a single UpdateMany call.
        /// </summary>
        public void UpdateManyListType(List<ListTypeSO> ListType)
        {
            try
            {
                var lstBE = new List<DAL.BusinessEntities.ListType>();
                foreach (ListTypeSO objSO in ListType)
                {
                    var objBE = new DAL.BusinessEntities.ListType();
                    TranslateListTypeServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                new ListTypeDataController().UpdateMany(lstBE);
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ListTypeService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        #endregion UpdateMethods

        #region DeleteMethods
        /// <summary>
        /// Passes the whole translated entity; which of its fields locate the row to remove is
        /// decided by DeleteOne.
        /// </summary>
        public void DeleteListType(ListTypeSO ListType)
        {
            try
            {
                var objBE = new DAL.BusinessEntities.ListType();
                TranslateListTypeServiceObjectToBusinessEntity(ListType, ref objBE);
                new ListTypeDataController().DeleteOne(objBE);
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ListTypeService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }

        }

        /// <summary>
        /// Translates every item first and sends them in a single DeleteMany call.
        /// </summary>
        public void DeleteManyListType(List<ListTypeSO> ListType)
        {
            try
            {
                var lstBE = new List<DAL.BusinessEntities.ListType>();
                foreach (ListTypeSO objSO in ListType)
                {
                    var objBE = new DAL.BusinessEntities.ListType();
                    TranslateListTypeServiceObjectToBusinessEntity(objSO, ref objBE);
                    lstBE.Add(objBE);
                }
                new ListTypeDataController().DeleteMany(lstBE);
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ListTypeService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        #endregion DeleteMethods

        #region SearchMethods

        /// <summary>
        /// Passes null for the required IDs, so no ID collection happens, and the out dictionary is
        /// discarded.
        /// </summary>
        public List<ListTypeSO> ListTypeSearch(WCFSearchParameter parameter)
        {
            try
            {
                Dictionary<string, List<string>> items;
                return ListTypeSearchFunction(parameter, null, out items);
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ListTypeService Class -> BraveNor.LIMS.ServicesLibrary", exc);
                throw;
            }
        }

        /// <summary>
        /// Search that can also load related data named in extendedItems; only "ListEntry" is
        /// recognised. It asks the search function to collect ListTypeID values from the results.
        /// Those IDs drive one batch entry lookup, and each entry is appended to the result with
        /// the same ListTypeID. Example: extendedItems ["ListEntry"] with hits for types 3 and 7
        /// gives lstItems["ListTypeID"] = ["3","7"].
        /// </summary>
        public List<ListTypeSO> ListTypeSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                List<string> IDsRequired = new List<string>();
                foreach (var item in extendedItems)
                {
                    // The Contains check keeps ListTypeID in the list once even if "ListEntry"
                    // appears more than once in extendedItems.
                    if (item == "ListEntry" && !IDsRequired.Contains("ListTypeID"))
                    {
                        IDsRequired.Add("ListTypeID");
                    }
                }

                // This instance is replaced by the out parameter on the next line; the search
                // function builds its own dictionary.
                Dictionary<string, List<string>> lstItems = new Dictionary<string, List<string>>();
                List<ListTypeSO> lstSO = ListTypeSearchFunction(parameter, IDsRequired, out lstItems);
                // IDsRequired is created above and never set to null, so this block always runs.
                if (IDsRequired != null)
                {
                    List<ListEntrySO> listEntries = null;

                    foreach (var item in extendedItems)
                    {
                        // Reset for each extended item; it holds the FindIndex result for the
                        // current entry.
                        int indexList = -1;
                        switch (item)
                        {
                            case "ListEntry":
                                {
                                    // The key exists because ListTypeSearchFunction creates an
                                    // entry for every requested ID name before searching.
                                    if (lstItems["ListTypeID"] != null)
                                    {
                                        listEntries = new ListEntryService().GetManyListEntriesByField(lstItems["ListTypeID"], "ListTypeID", "");
                                    }
                                    foreach (var listEntrySO in listEntries)
                                    {
                                        // FindIndex returns the first result with that ID; entries
                                        // with no matching result get -1 and are skipped. Entries
                                        // are appended, so any already on the object are kept.
                                        indexList = lstSO.FindIndex(p => p.ListTypeID == listEntrySO.ListTypeID);
                                        if (indexList >= 0)
                                        {
                                            if (lstSO[indexList].ListEntrySOs == null)
                                            {
                                                lstSO[indexList].ListEntrySOs = new List<ListEntrySO>();
                                            }
                                            lstSO[indexList].ListEntrySOs.Add(listEntrySO);
                                        }
                                    }
                                    break;
                                }
                            // Any other extended item name is ignored.
                            default:
                                break;
                        }
                    }
                }

                return lstSO;
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", exc);
                throw;
            }
        }

        /// <summary>
        /// Runs the search through the data controller, translates each hit, and for each requested
        /// ID name adds that hit's ID to items. Keys are created up front for every requested name,
        /// even unknown ones, so callers can index them without a key check; only "ListTypeID" ever
        /// gets values. With null IDsRequired the dictionary is returned empty.
        /// </summary>
        public List<ListTypeSO> ListTypeSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // Assigned first so the out parameter is set on every path that returns normally.
                items = new Dictionary<string, List<string>>();
                bool areIDsRequired = false;
                if (IDsRequired != null)
                {
                    // Cached so the per-hit loop checks a flag instead of testing the list for
                    // null each time.
                    areIDsRequired = true;
                    foreach (var ID in IDsRequired)
                    {
                        if (!items.ContainsKey(ID))
                        {
                            items.Add(ID, new List<string>());
                        }
                    }
                }
                List<ListTypeSO> lstSO = new List<ListTypeSO>();
                List<DAL.BusinessEntities.ListType> lstBE = new ListTypeDataController().Search(parameter);
                foreach (var objBE in lstBE)
                {
                    var objSO = new ListTypeSO();
                    TranslateListTypeBusinessEntityToServiceObject(objBE, ref objSO);
                    lstSO.Add(objSO);
                    if (areIDsRequired)
                    {
                        foreach (var ID in IDsRequired)
                        {
                            switch (ID)
                            {
                                case "ListTypeID":
                                {
                                    // IDs are stored as strings because the batch entry lookup
                                    // takes a string list of field values.
                                    items[ID].Add(objSO.ListTypeID.ToString());
                                    break;
                                }
                                default:
                                    break;
                            }
                        }
                    }
                }
                return lstSO;
            }
            catch (Exception exc)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.SInspect.ServicesLibrary", exc);
                throw;
            }
        }

        #endregion SearchMethods
        #region Translation Methods
        /// <summary>
        /// Copies eleven fields from the entity onto the service object; a null entity leaves the
        /// target untouched. ListEntrySOs is not set here, and callers attach entries separately
        /// afterwards.
        /// </summary>
        private void TranslateListTypeBusinessEntityToServiceObject(DAL.BusinessEntities.ListType _objBE, ref ListTypeSO _objSO)
        {
            if (_objBE == null)
            {
                return;
            }
            _objSO.RCount = _objBE.RCount;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.Flags = _objBE.Flags;
            _objSO.ListTypeID = _objBE.ListTypeID;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.ListTypeName = _objBE.ListTypeName;
            _objSO.DivisionID = _objBE.DivisionID;
            _objSO.DataType = _objBE.DataType;
        }

        /// <summary>
        /// Reverse copy of the same eleven fields with no null check on either argument, so both
        /// must be non-null; every caller passes a freshly created entity as the target.
        /// </summary>
        private void TranslateListTypeServiceObjectToBusinessEntity(ListTypeSO _objSO, ref DAL.BusinessEntities.ListType _objBE)
        {

            _objBE.RCount = _objSO.RCount;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.Flags = _objSO.Flags;
            _objBE.ListTypeID = _objSO.ListTypeID;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.ListTypeName = _objSO.ListTypeName;
            _objBE.DivisionID = _objSO.DivisionID;
            _objBE.DataType = _objSO.DataType;
        }
        #endregion Translation Methods
    }
}
