/*
 * Maps spec element records between the data layer's SpecElement entities and the SpecElementSO
 * objects handed to callers, and runs reads, inserts, updates, deletes and searches through a new
 * SpecElementDataController created inside each call. Each read path translates entities field by
 * field and then attaches a scheme element from SchemeService. The list reads gather all positive
 * ElementIDs and fetch those scheme elements in one batch, not once per row. Searches run through
 * a private helper that can also collect result IDs by name; the extended search overload uses
 * them to load SpecElementLimit rows in one call and attach them to matching results. The class
 * keeps no state between calls, and every public method logs any exception through BVLogger and
 * rethrows it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Spec Element Service
    /// </summary>
    public class SpecElementService
    {
        /// <summary>
        /// This method retrieve SpecElement with id
        /// </summary>
        /// <param name="id">SpecElement ID</param>
        /// <returns>SpecElement against id passed</returns>
        public SpecElementSO GetSpecElementBySpecElementID(int id)
        {
            // Created up front so a missing record still yields an empty SpecElementSO rather than
            // null: when GetOne returns null, the translate step below leaves this object
            // untouched and the scheme lookup is skipped.
            SpecElementSO _SpecElementSO = new SpecElementSO();

            try
            {
                SpecElement _SpecElement = new SpecElementDataController().GetOne(id);

                TranslateSpecElementBusinessEntityToServiceObject(_SpecElement, ref _SpecElementSO);

                // This null check guards only the scheme lookup, because translation already
                // ignores a null entity.
                if (_SpecElement != null)
                {
                    // A null, zero or negative ElementID means no linked scheme element, so
                    // SchemeService is called only for a positive value; for example, ElementID 7
                    // fetches scheme element 7 and stores it on the result.
                    if (_SpecElement.ElementID.GetValueOrDefault(0) > 0)
                    {
                        _SpecElementSO.SchemeElementSO = new SchemeService().GetSchemeElementByID(_SpecElement.ElementID.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs and then rethrows with a bare throw, so the caller still receives the
                // original exception and its stack trace; the same pattern closes each public
                // method in this class.
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _SpecElementSO;
        }

        /// <summary>
        /// This method retrieve SpecElements with ids
        /// </summary>
        /// <param name="id">SpecElement IDs</param>
        /// <returns>SpecElements against ids passed</returns>
        public List<SpecElementSO> GetManySpecElement(List<int> id)
        {
            // The result list starts empty and is filled in the order that GetMany returns its
            // entities.
            List<SpecElementSO> _SpecElementSO = new List<SpecElementSO>();

            try
            {
                // Loads all requested entities in one call, and the scheme elements for them come
                // from a second single batch call instead of one SchemeService call per row.
                List<SpecElement> _SpecElements = new SpecElementDataController().GetMany(id);
                // Only positive ElementIDs go into the batch; for elements whose ElementIDs are 3,
                // null and 0, the list passed is just [3].
                List<SchemeElementSO> _SchemeElementSOs = new SchemeService().GetManySchemeElementBySchemeElementIDs(
                                                                        _SpecElements
                                                                        ?.Where(s => s.ElementID.GetValueOrDefault(0) > 0)
                                                                        ?.Select(s => s.ElementID.Value)
                                                                        ?.ToList<int>()
                                                                        );

                foreach (SpecElement SpecElement in _SpecElements)
                {
                    SpecElementSO _SpecElementSO_Temp = new SpecElementSO();

                    // Fills the fresh object from the entity; nested properties are set separately
                    // below.
                    TranslateSpecElementBusinessEntityToServiceObject(SpecElement, ref _SpecElementSO_Temp);

                    #region Scheme Elements
                    // Pairs each entity with its scheme element from the batch by ID; Find returns
                    // the first match or null, so the property stays null when the batch list is
                    // null or has no entry with that ID, including elements whose ElementID was
                    // left out of the batch.
                    _SpecElementSO_Temp.SchemeElementSO = _SchemeElementSOs?.Find(s => s.SchemeElementID == SpecElement.ElementID.GetValueOrDefault(0));
                    #endregion

                    _SpecElementSO.Add(_SpecElementSO_Temp);

                    #region Extended Properties
                    #endregion
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _SpecElementSO;
        }

        /// <summary>
        /// This method retrieve SpecElements with spec ids
        /// </summary>
        /// <param name="specIDs">Spec IDs</param>
        /// <returns>SpecElements against spec ids passed</returns>
        public List<SpecElementSO> GetManySpecElementBySpecID(List<string> specIDs)
        {
            List<SpecElementSO> _SpecElementSOList = new List<SpecElementSO>();

            try
            {
                // Spec IDs arrive as strings and are wrapped by HelperMethods.XMLStringBuilder
                // before being passed, together with the SpecElementGetMany.SpecTable selector
                // that tells GetManyByIDs how to match them.
                List<SpecElement> _SpecElements = new SpecElementDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("SpecElement", "ID", specIDs), SpecElementGetMany.SpecTable);
                List<SchemeElementSO> _SchemeElementSOs = new SchemeService().GetManySchemeElementBySchemeElementIDs(
                                                                        _SpecElements
                                                                        ?.Where(s => s.ElementID.GetValueOrDefault(0) > 0)
                                                                        ?.Select(s => s.ElementID.Value)
                                                                        ?.ToList<int>()
                                                                        );

                // From here the body follows GetManySpecElement: translate each entity, attach its
                // scheme element from the batch, and append it in the returned order.
                foreach (SpecElement specElement in _SpecElements)
                {
                    SpecElementSO _SpecElementSO = new SpecElementSO();

                    TranslateSpecElementBusinessEntityToServiceObject(specElement, ref _SpecElementSO);

                    #region Scheme Elements
                    _SpecElementSO.SchemeElementSO = _SchemeElementSOs?.Find(s => s.SchemeElementID == specElement.ElementID.GetValueOrDefault(0));
                    #endregion

                    _SpecElementSOList.Add(_SpecElementSO);

                    #region Extended Properties
                    #endregion
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobToProductService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }

            return _SpecElementSOList;
        }

        /// <summary>
        /// This method retrieve all SpecElements
        /// </summary>
        /// <returns>all SpecElements</returns>
        public List<SpecElementSO> GetAllSpecElement()
        {
            List<SpecElementSO> _SpecElementSOList = new List<SpecElementSO>();

            try
            {
                // Reads every row, so the scheme lookup below may carry a long ID list, but it is
                // still a single call.
                List<SpecElement> _SpecElements = new SpecElementDataController().GetAll();
                List<SchemeElementSO> _SchemeElementSOs = new SchemeService().GetManySchemeElementBySchemeElementIDs(
                                                                        _SpecElements
                                                                        ?.Where(s => s.ElementID.GetValueOrDefault(0) > 0)
                                                                        ?.Select(s => s.ElementID.Value)
                                                                        ?.ToList<int>()
                                                                        );

                foreach (SpecElement SpecElement in _SpecElements)
                {
                    SpecElementSO _SpecElementSO = new SpecElementSO();

                    TranslateSpecElementBusinessEntityToServiceObject(SpecElement, ref _SpecElementSO);

                    #region Scheme Elements
                    _SpecElementSO.SchemeElementSO = _SchemeElementSOs?.Find(s => s.SchemeElementID == SpecElement.ElementID.GetValueOrDefault(0));
                    #endregion

                    _SpecElementSOList.Add(_SpecElementSO);

                    #region Extended Properties
                    #endregion
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _SpecElementSOList;
        }

        /// <summary>
        /// This method inserts the Spec Element with passed values
        /// </summary>
        /// <param name="SpecElement">Spec Element SO</param>
        /// <returns>Spec Element with ID field updated against parameters passed</returns>
        public SpecElementSO InsertSpecElement(SpecElementSO SpecElement)
        {
            try
            {
                SpecElement _SpecElement = new SpecElement();

                // Copies every mapped field from the caller's object, including SpecElementID and
                // the audit fields as the caller set them.
                TranslateSpecElementServiceObjectToBusinessEntity(SpecElement, ref _SpecElement);

                SpecElement _Inserted_SpecElement = new SpecElementDataController().InsertOne(_SpecElement);

                // Only the created audit fields and the new SpecElementID are copied back, onto
                // the caller's own object, which is then returned; other fields keep the caller's
                // values and SchemeElementSO is not loaded.
                SpecElement.CreatedBy = _Inserted_SpecElement.CreatedBy;
                SpecElement.CreatedOn = _Inserted_SpecElement.CreatedOn;
                SpecElement.SpecElementID = _Inserted_SpecElement.SpecElementID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return SpecElement;
        }

        /// <summary>
        /// This method inserts the Spec Elements with passed values
        /// </summary>
        /// <param name="SpecElement">Spec Element SOs</param>
        /// <returns>Inserted Spec Elements</returns>
        public List<SpecElementSO> InsertManySpecElement(List<SpecElementSO> SpecElement)
        {
            List<SpecElementSO> _SpecElementSOList = new List<SpecElementSO>();

            try
            {
                // All objects are translated first so the data controller receives one list for a
                // single InsertMany call.
                List<SpecElement> _SpecElementBEList = new List<SpecElement>();
                foreach (SpecElementSO item in SpecElement)
                {
                    SpecElement _SpecElement = new SpecElement();
                    TranslateSpecElementServiceObjectToBusinessEntity(item, ref _SpecElement);
                    _SpecElementBEList.Add(_SpecElement);
                }

                List<SpecElement> _Inserted_SpecElement = new SpecElementDataController().InsertMany(_SpecElementBEList);
                // Results are built from the entities InsertMany returns, so the caller gets new
                // objects rather than the ones passed in, and no SchemeElementSO is attached to
                // them.
                foreach (SpecElement item in _Inserted_SpecElement)
                {
                    SpecElementSO _SpecElementSO = new SpecElementSO();
                    TranslateSpecElementBusinessEntityToServiceObject(item, ref _SpecElementSO);
                    _SpecElementSOList.Add(_SpecElementSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _SpecElementSOList;
        }

        /// <summary>
        /// This method update the Spec Element with passed values against ID provided
        /// </summary>
        /// <param name="SpecElement">Spec Element SO</param>
        public void UpdateSpecElement(SpecElementSO SpecElement)
        {
            try
            {
                // UpdateOne receives every mapped field as the caller's object holds it, including
                // CreatedBy and CreatedOn, not only the changed ones; which of them are written is
                // up to the data controller.
                SpecElement _SpecElement = new SpecElement();
                TranslateSpecElementServiceObjectToBusinessEntity(SpecElement, ref _SpecElement);
                new SpecElementDataController().UpdateOne(_SpecElement);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// This method update the Spec Elements with passed values against IDs provided
        /// </summary>
        /// <param name="SpecElement">Spec Element SOs</param>
        public void UpdateManySpecElement(List<SpecElementSO> SpecElement)
        {
            try
            {
                // Translates the whole list before making a single UpdateMany call, so each object
                // is sent with all of its mapped fields.
                List<SpecElement> _SpecElementBEList = new List<SpecElement>();
                foreach (SpecElementSO item in SpecElement)
                {
                    SpecElement _SpecElement = new SpecElement();
                    TranslateSpecElementServiceObjectToBusinessEntity(item, ref _SpecElement);
                    _SpecElementBEList.Add(_SpecElement);
                }

                new SpecElementDataController().UpdateMany(_SpecElementBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        ///  This method deletes the Spec Element
        /// </summary>
        /// <param name="SpecElement">Spec Element SO</param>
        public void DeleteSpecElement(SpecElementSO SpecElement)
        {
            try
            {
                // DeleteOne is given a full entity built from the object rather than just its ID.
                SpecElement _SpecElement = new SpecElement();
                TranslateSpecElementServiceObjectToBusinessEntity(SpecElement, ref _SpecElement);
                new SpecElementDataController().DeleteOne(_SpecElement);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        ///  This method deletes the Spec Elements
        /// </summary>
        /// <param name="SpecElement">Spec Element SOs</param>
        public void DeleteManySpecElement(List<SpecElementSO> SpecElement)
        {
            try
            {
                // The whole list is translated first and then removed through one DeleteMany call.
                List<SpecElement> _SpecElementBEList = new List<SpecElement>();
                foreach (SpecElementSO item in SpecElement)
                {
                    SpecElement _SpecElement = new SpecElement();
                    TranslateSpecElementServiceObjectToBusinessEntity(item, ref _SpecElement);
                    _SpecElementBEList.Add(_SpecElement);
                }

                new SpecElementDataController().DeleteMany(_SpecElementBEList);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        ///  This method retrieve Spec Elements, if nothing found, returns empty list
        /// </summary>
        /// <param name="parameter">search parameters</param>
        /// <returns>list of SpecElements against search</returns>
        public List<SpecElementSO> SpecElementSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The dictionary only fills the out argument; with a null IDsRequired the helper
                // replaces it with an empty dictionary and collects no IDs.
                Dictionary<string, List<string>> _Items = new Dictionary<string, List<string>>();
                return SpecElementSearchFunction(parameter, null, out _Items);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        ///  This method retrieve Spec Elements with the requested related items, if nothing found, returns empty list
        /// </summary>
        /// <param name="parameter">search parameters</param>
        /// <param name="extendedItems">related items to load</param>
        /// <returns>list of SpecElements against search</returns>
        public List<SpecElementSO> SpecElementSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                // Turns requested related item names into the ID lists the search must collect;
                // only "SpecElementLimit" is recognised, and it needs the SpecElementID of each
                // result, so other names have no effect.
                List<string> _GetRelatedIDs = new List<string>();
                foreach (string _extendedItem in extendedItems)
                {
                    if (_extendedItem == "SpecElementLimit")
                    {
                        // The Contains check keeps SpecElementID from being listed twice when
                        // SpecElementLimit is requested more than once.
                        if (!_GetRelatedIDs.Contains("SpecElementID"))
                            _GetRelatedIDs.Add("SpecElementID");
                    }
                }


                Dictionary<string, List<string>> _Items = new Dictionary<string, List<string>>();
                // After this call, _Items holds one list per requested ID name, filled with the
                // matching results' IDs as strings.
                List<SpecElementSO> _SpecElementSO = SpecElementSearchFunction(parameter, _GetRelatedIDs, out _Items);

                if (_GetRelatedIDs != null)
                {
                    List<SpecElementLimitSO> _SpecElementLimitSO = null;
                    foreach (string _extendedItem in extendedItems)
                    {
                        int Index = -1;

                        if (_extendedItem == "SpecElementLimit")
                        {
                            // The key is present whenever this branch runs, because the first loop
                            // added SpecElementID for the same item name and the helper created a
                            // list for every requested name.
                            if (_Items["SpecElementID"] != null)
                            {
                                // All limits for the found elements come back in one call, keyed
                                // by the string IDs collected during the search.
                                _SpecElementLimitSO = new SpecElementLimitService().GetManySpecElementLimitBySpecElementID(_Items["SpecElementID"]);
                            }
                            foreach (SpecElementLimitSO specElementLimitSO in _SpecElementLimitSO)
                            {
                                // Each limit is attached to the first result with the same
                                // SpecElementID, and a limit with no matching result is skipped;
                                // with results 5 and 9 and limits for 5, 5 and 9, element 5 gets
                                // two limits and element 9 gets one.
                                Index = _SpecElementSO.FindIndex(p => p.SpecElementID == specElementLimitSO.SpecElementID);
                                if (Index >= 0)
                                {
                                    // The list is created only on the first limit found, so
                                    // results without limits keep SpecElementLimitSOs as null
                                    // rather than as an empty list.
                                    if (_SpecElementSO[Index].SpecElementLimitSOs == null)
                                    {
                                        _SpecElementSO[Index].SpecElementLimitSOs = new List<SpecElementLimitSO>();
                                    }

                                    _SpecElementSO[Index].SpecElementLimitSOs.Add(specElementLimitSO);
                                }
                            }
                        }
                    }
                }

                return _SpecElementSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }

        #region Private Methods
        /// <summary>
        ///  This method retrieve Spec Elements, if nothing found, returns empty list
        /// </summary>
        /// <param name="parameter">search parameters</param>
        /// <param name="IDsRequired">names of the IDs to collect</param>
        /// <param name="items">collected IDs by name</param>
        /// <returns>list of Spec Elements against search</returns>
        private List<SpecElementSO> SpecElementSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // Assigned first, so the out parameter holds an empty dictionary even when no IDs
                // are requested.
                items = new Dictionary<string, List<string>>();

                Boolean _CheckGraph = false;

                // A non-null IDsRequired turns on ID collection and gets one empty list per
                // distinct name, so the Add calls in the loop below always find their key.
                if (IDsRequired != null)
                {
                    _CheckGraph = true;
                    foreach (string ID in IDsRequired)
                    {
                        if (!items.ContainsKey(ID))
                            items.Add(ID, new List<string>());
                    }
                }

                List<SpecElementSO> _SpecElementSOList = new List<SpecElementSO>();

                // Filtering is done by the data controller from the search parameter; scheme
                // elements for all matches are then fetched in one batch, as in the other list
                // reads.
                List<SpecElement> _SpecElements = new SpecElementDataController().Search(parameter);
                List<SchemeElementSO> _SchemeElementSOs = new SchemeService().GetManySchemeElementBySchemeElementIDs(
                                                                        _SpecElements
                                                                        ?.Where(s => s.ElementID.GetValueOrDefault(0) > 0)
                                                                        ?.Select(s => s.ElementID.Value)
                                                                        ?.ToList<int>()
                                                                        );

                foreach (SpecElement item in _SpecElements)
                {
                    SpecElementSO _SpecElementSOTemp = new SpecElementSO();
                    TranslateSpecElementBusinessEntityToServiceObject(item, ref _SpecElementSOTemp);

                    #region Scheme Elements
                    _SpecElementSOTemp.SchemeElementSO = _SchemeElementSOs?.Find(s => s.SchemeElementID == item.ElementID.GetValueOrDefault(0));
                    #endregion

                    _SpecElementSOList.Add(_SpecElementSOTemp);

                    // Only SpecElementID is collected: each result appends its ID as a string in
                    // result order, so results 12 and 40 give items["SpecElementID"] = ["12",
                    // "40"], and any other requested name keeps an empty list.
                    if (_CheckGraph)
                    {
                        foreach (string ID in IDsRequired)
                        {
                            if (ID == "SpecElementID")
                            {
                                items[ID].Add(_SpecElementSOTemp.SpecElementID.ToString());
                            }
                        }
                    }
                }

                #region Extended Properties

                #endregion

                return _SpecElementSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecElementService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion Private Methods


        #region Translate Functions

        /// <summary>
        /// This method translates the Spec Element from Business Entity to Service Object
        /// </summary>
        /// <param name="_objBE">Spec Element BE</param>
        /// <param name="_objSO">Spec Element SO</param>
        private void TranslateSpecElementBusinessEntityToServiceObject(SpecElement _objBE, ref SpecElementSO _objSO)
        {
            // Copies the eighteen mapped fields from the entity onto the existing service object;
            // if either side is null nothing happens and the target keeps its current values, and
            // SchemeElementSO and SpecElementLimitSOs are never set here, so callers attach them
            // separately.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecElementID = _objBE.SpecElementID;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.SpecElementName = _objBE.SpecElementName;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.ElementID = _objBE.ElementID;
                _objSO.DisplayOrder = _objBE.DisplayOrder;
                _objSO.DisplayFormat = _objBE.DisplayFormat;
                _objSO.TransformationRule = _objBE.TransformationRule;
                _objSO.DigestCode = _objBE.DigestCode;
                _objSO.ElementSymbol = _objBE.ElementSymbol;
                _objSO.Flags = _objBE.Flags;
                // Audit fields are copied as well, so reads show what the data layer returned for
                // them.
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ReportFormat = _objBE.ReportFormat;
                _objSO.ReportFormatPriority = _objBE.ReportFormatPriority;
            }
        }

        /// <summary>
        /// This method translates the Spec Element from Service Object to Business Entity
        /// </summary>
        /// <param name="_objSO">Spec Element SO</param>
        /// <param name="_objBE">Spec Element BE</param>
        private void TranslateSpecElementServiceObjectToBusinessEntity(SpecElementSO _objSO, ref SpecElement _objBE)
        {
            // Mirrors the other translate method field for field; a field added to one type must
            // be added to both methods, or its value will be lost when records are read or
            // written.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SpecElementID = _objSO.SpecElementID;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.SpecElementName = _objSO.SpecElementName;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.ElementID = _objSO.ElementID;
                _objBE.DisplayOrder = _objSO.DisplayOrder;
                _objBE.DisplayFormat = _objSO.DisplayFormat;
                _objBE.TransformationRule = _objSO.TransformationRule;
                _objBE.DigestCode = _objSO.DigestCode;
                _objBE.ElementSymbol = _objSO.ElementSymbol;
                _objBE.Flags = _objSO.Flags;
                // Audit values go to the data controller exactly as the caller's object holds
                // them, including on inserts and updates.
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ReportFormat = _objSO.ReportFormat;
                _objBE.ReportFormatPriority = _objSO.ReportFormatPriority;
            }
        }


        #endregion Translate Functions
    }
}
