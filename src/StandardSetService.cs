/*
 * Maps standard sets between the data layer's StandardSet entities and the StandardSetSO objects
 * returned to callers, and offers get, insert, update, delete, search and save operations over
 * them. Each public method creates its own StandardSetDataController or StandardSetDetailService
 * for the call, so the class holds no state between calls. Data going out passes through
 * TranslateBusinessEntityToServiceObject, and data coming in passes through
 * TranslateServiceObjectToBusinessEntity. Neither copies the detail list, so details are loaded or
 * saved separately through StandardSetDetailService. SaveStandardSetWithDetails ties these
 * together: it saves the set first so its ID is known, then applies detail deletes, updates and
 * inserts, then reloads the details.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using BraveNor.LIMS.DAL;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public class StandardSetService
    {
        #region "Get Methods"

        /// <summary>
        /// Returns a new StandardSetSO filled from the entity fetched by id, without loading its
        /// details. The translation reads every field of the entity it is given, so it needs a
        /// non-null result from GetOne.
        /// </summary>
        public StandardSetSO GetStandardSetByID(int id)
        {
            StandardSetSO standardSetSO = new StandardSetSO();

            try
            {
                StandardSet standardSet = new StandardSetDataController().GetOne(id);
                TranslateBusinessEntityToServiceObject(standardSet, ref standardSetSO);
            }

            catch (Exception ex)
            {
                // Logs with a fixed message and then uses throw without an argument, which
                // rethrows the same exception with its original stack trace. The same pattern
                // recurs in the other catch blocks.
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


            return standardSetSO;
        }

        /// <summary>
        /// Get all the Standard Set based on the IDs
        /// </summary>
        public List<StandardSetSO> GetManyStandardSets(List<int> id)
        {
            List<StandardSetSO> standardSetSOs = new List<StandardSetSO>();

            try
            {
                // Fetches the sets first, then all of their details in a single call keyed by the
                // set IDs as strings, rather than running one detail query per set.
                List<StandardSet> standardSets = new StandardSetDataController().GetMany(id);
                List<string> standardSetIDs = (from s in standardSets select s.StandardSetID.ToString()).ToList();
                List<StandardSetDetailSO> detailSOs = new StandardSetDetailService().GetManyStandardSetDetailsByStandardSetIDs(standardSetIDs);

                foreach (StandardSet stdSet in standardSets)
                {
                    StandardSetSO stdSetSO = new StandardSetSO();
                    TranslateBusinessEntityToServiceObject(stdSet, ref stdSetSO);
                    // Groups details in memory by matching StandardSetID. For sets 3 and 7 with
                    // details belonging to 3, 3 and 7, set 3 gets two details and set 7 gets one.
                    // This scans the whole detail list once per set. If the detail service
                    // returned null, every set gets a null list instead of an empty one.
                    stdSetSO.StandardSetDetailSOs = detailSOs != null ? (from s in detailSOs where s.StandardSetID == stdSet.StandardSetID select s).ToList() : null;
                    standardSetSOs.Add(stdSetSO);
                }
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


            return standardSetSOs;
        }

        /// <summary>
        /// Gets all the Standard Sets
        /// </summary>
        public List<StandardSetSO> GetAllStandardSets()
        {
            List<StandardSetSO> standardSetSOs = new List<StandardSetSO>();

            try
            {
                // Unlike GetManyStandardSets, no details are loaded, so StandardSetDetailSOs keeps
                // whatever value a new StandardSetSO starts with.
                List<StandardSet> standardSets = new StandardSetDataController().GetAll();

                foreach (StandardSet stdSet in standardSets)
                {
                    StandardSetSO stdSetSO = new StandardSetSO();
                    TranslateBusinessEntityToServiceObject(stdSet, ref stdSetSO);
                    standardSetSOs.Add(stdSetSO);
                }
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


            return standardSetSOs;
        }

        #endregion

        #region "Insert Methods"

        /// <summary>
        /// Translates the caller's object into a fresh entity, inserts it, then copies the entity
        /// returned by InsertOne back into the same stdSO instance. The translation sets fields
        /// rather than replacing the object, so the caller's StandardSetSO is updated in place and
        /// is also the return value. Values the data layer assigns, such as the ID, therefore
        /// become visible through it.
        /// </summary>
        public StandardSetSO InsertStandardSet(StandardSetSO stdSO)
        {

            try
            {
                StandardSet standardSetBE = new StandardSet();
                TranslateServiceObjectToBusinessEntity(stdSO, ref standardSetBE);

                StandardSet std = new StandardSetDataController().InsertOne(standardSetBE);
                TranslateBusinessEntityToServiceObject(std, ref stdSO);
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return stdSO;
        }

        /// <summary>
        /// For inserting many Standard Set
        /// </summary>
        /// <param name="listStdSetSO"></param>
        public List<StandardSetSO> InsertManyStandardSets(List<StandardSetSO> listStdSetSO)
        {
            List<StandardSetSO> listResults = new List<StandardSetSO>();
            try
            {
                // Translates every input into a new entity first, then inserts them all in one
                // InsertMany call. The results are built from the entities InsertMany returns, so
                // their count and order follow the data layer rather than the input list, and the
                // input objects are left unchanged.
                List<StandardSet> listStdSetBE = new List<StandardSet>();
                foreach (StandardSetSO stdSetSO in listStdSetSO)
                {
                    StandardSet standardSetBE = new StandardSet();
                    TranslateServiceObjectToBusinessEntity(stdSetSO, ref standardSetBE);
                    listStdSetBE.Add(standardSetBE);
                }
                List<StandardSet> stds = new StandardSetDataController().InsertMany(listStdSetBE);

                foreach (StandardSet std in stds)
                {
                    StandardSetSO stdSO = new StandardSetSO();
                    TranslateBusinessEntityToServiceObject(std, ref stdSO);
                    listResults.Add(stdSO);
                }
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return listResults;
        }

        #endregion

        #region "Update Methods"

        /// <summary>
        /// Hands UpdateOne an entity carrying every translated field, including the CreatedBy and
        /// CreatedOn values the caller supplied. Which of them are written is decided by the data
        /// layer, and details are not touched.
        /// </summary>
        public void UpdateStandardSet(StandardSetSO stdSetSO)
        {
            try
            {
                StandardSet standardSetBE = new StandardSet();
                TranslateServiceObjectToBusinessEntity(stdSetSO, ref standardSetBE);
                new StandardSetDataController().UpdateOne(standardSetBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        public void UpdateManyStandardSets(List<StandardSetSO> stdSets)
        {
            try
            {
                // Translates the whole list before calling UpdateMany once, so an exception during
                // translation means UpdateMany is never called.
                List<StandardSet> standardSetBEs = new List<StandardSet>();
                foreach (StandardSetSO std in stdSets)
                {
                    StandardSet standardSetBE = new StandardSet();
                    TranslateServiceObjectToBusinessEntity(std, ref standardSetBE);
                    standardSetBEs.Add(standardSetBE);
                }
                new StandardSetDataController().UpdateMany(standardSetBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        #region "Delete Methods"

        public void DeleteStandardSet(StandardSetSO stdSetSO)
        {
            try
            {
                // DeleteOne receives a full entity translated from the service object, not just
                // the ID.
                StandardSet standardSetBE = new StandardSet();
                TranslateServiceObjectToBusinessEntity(stdSetSO, ref standardSetBE);
                new StandardSetDataController().DeleteOne(standardSetBE);
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// For deleting many Standard Sets
        /// </summary>
        public void DeleteManyStandardSets(List<StandardSetSO> stdSetSOs)
        {
            try
            {
                // Builds every entity first and then deletes them all in one DeleteMany call.
                List<StandardSet> stds = new List<StandardSet>();
                foreach (StandardSetSO stdSetSO in stdSetSOs)
                {
                    StandardSet standardSetBE = new StandardSet();
                    TranslateServiceObjectToBusinessEntity(stdSetSO, ref standardSetBE);
                    stds.Add(standardSetBE);
                }
                new StandardSetDataController().DeleteMany(stds);
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion

        /// <summary>
        /// Save a StandardSet and its StandardSetDetails in the DB. 
        /// First deletes as indicated, then updates, then inserts. 
        /// Returns the StandardSetSO with (new) ID's filled in the StandardSetDetailSOs
        /// </summary>
        /// <param name="standardSetSO"></param>
        public StandardSetSO SaveStandardSetWithDetails(StandardSetSO standardSetSO, List<StandardSetDetailSO> standardSetDetailSOs)
        {
            try
            {
                // Both branches leave retStandardSetSO pointing to the caller's standardSetSO,
                // because InsertStandardSet updates and returns that same instance. A null
                // standardSetSO skips everything and returns null.
                StandardSetSO retStandardSetSO = null;
                if (standardSetSO != null)
                {
                    // An ID above zero means an existing set to update. Zero or a negative ID
                    // means a new set, whose ID comes back from the insert and is needed below to
                    // link the details.
                    if (standardSetSO.StandardSetID > 0)
                    {
                        UpdateStandardSet(standardSetSO);
                        retStandardSetSO = standardSetSO;
                    }
                    else
                    {
                        retStandardSetSO = InsertStandardSet(standardSetSO);
                    }

                    // With a null or empty detail list the set is still saved, but its
                    // StandardSetDetailSOs is left as the caller passed it.
                    if (standardSetDetailSOs != null && standardSetDetailSOs.Count() > 0)
                    {
                        StandardSetDetailService standardSetDetailService = new StandardSetDetailService();

                        // Deletes are matched on ActionRequired alone, with no ID check, and run
                        // before updates and inserts. The string comparison is exact and
                        // case-sensitive.
                        var deleteSDetailSOs = from s in standardSetDetailSOs where s.ActionRequired == "Delete" select s;
                        if (deleteSDetailSOs != null && deleteSDetailSOs.Count() > 0)
                        {
                            standardSetDetailService.DeleteManyStandardSetDetails(deleteSDetailSOs.ToList());
                        }

                        // Updates need a positive StandardSetDetailID. A detail marked Update with
                        // an ID of zero or less is skipped entirely.
                        var updateSDetailSOs = from s in standardSetDetailSOs where s.ActionRequired == "Update" && s.StandardSetDetailID > 0 select s;

                        if (updateSDetailSOs != null && updateSDetailSOs.Count() > 0)
                        {
                            foreach (StandardSetDetailSO standardSetDetailSO in updateSDetailSOs)
                            {
                                // The query is deferred, so ToList below runs the filter again.
                                // The same objects come back because the filter does not look at
                                // StandardSetID, so the ID assigned here is what gets saved.
                                standardSetDetailSO.StandardSetID = retStandardSetSO.StandardSetID;
                            }
                            standardSetDetailService.UpdateManyStandardSetDetails(updateSDetailSOs.ToList());
                        }
                   
                        // Inserts need a negative StandardSetDetailID, which marks a row not yet
                        // stored; a detail marked Insert with an ID of zero or more is skipped.
                        // For example, details (Delete, 12), (Update, 5), (Insert, -1) and
                        // (Insert, 0) lead to deleting 12, updating 5 and inserting only the -1
                        // row.
                        var insertSDetailSOs = from s in standardSetDetailSOs where s.ActionRequired == "Insert" && s.StandardSetDetailID < 0 select s;
                        if (insertSDetailSOs != null && insertSDetailSOs.Count() > 0)
                        {
                            foreach (StandardSetDetailSO standardSetDetailSO in insertSDetailSOs)
                            {
                                // New details take the set's ID here. For a newly inserted set,
                                // that ID is only known after InsertStandardSet has run above.
                                standardSetDetailSO.StandardSetID = retStandardSetSO.StandardSetID;
                            }
                            standardSetDetailService.InsertManyStandardSetDetails(insertSDetailSOs.ToList());
                        }

                        // Reloads the details from the data layer after all changes, so the
                        // returned list holds the stored rows with their new IDs instead of the
                        // caller's objects.
                        List<StandardSetDetailSO> ssSOs = standardSetDetailService.GetStandardDetailByStandardSetID(retStandardSetSO.StandardSetID);
                        // An existing list is cleared and reused rather than replaced, so a caller
                        // holding a reference to that list sees the reloaded contents.
                        if (retStandardSetSO.StandardSetDetailSOs == null) retStandardSetSO.StandardSetDetailSOs = new List<StandardSetDetailSO>(); else retStandardSetSO.StandardSetDetailSOs.Clear();
                        if (ssSOs != null && ssSOs.Count() > 0)
                        {
                            retStandardSetSO.StandardSetDetailSOs.AddRange(ssSOs.ToList());
                        }
                    }
                }
                return retStandardSetSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the Standard Detail By StandardSetD
        /// </summary>
        /// <param name="standardSetID"></param>
        public List<StandardSetDetailSO> GetStandardDetailByStandardSetID(int standardSetID)
        {
            // Delegates directly to StandardSetDetailService. Unlike the other public methods
            // here, it has no catch block, so exceptions pass through without being logged in this
            // class.
            StandardSetDetailService standardSetDetailService = new StandardSetDetailService();
            return standardSetDetailService.GetStandardDetailByStandardSetID(standardSetID);
        }

        /// <summary>
        /// Add a standard to the Standard Set
        /// </summary>
        /// <param name="standardSetID"></param>
        public void AddStandardToStandardSet(int standardID, int standardSetID, int standardSequence)
        {
            try
            {
                // The three values are passed on unchanged to the data controller; no entity is
                // built or translated.
                StandardSetDataController binder = new StandardSetDataController();
                binder.MapStandardToStandardSet(standardID, standardSetID, standardSequence);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Remove a standard from the Standard Set
        /// </summary>
        /// <param name="standardSetID"></param>
        public void RemoveStandardFromStandardSet(int standardID, int standardSetID)
        {
            try
            {
                // Only the two IDs are passed to the controller; no entity is built or translated.
                StandardSetDataController binder = new StandardSetDataController();
                binder.RemoveStandardToStandardSet(standardID, standardSetID);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Search
        /// </summary>
        /// <param name="parameter"></param>
        public List<StandardSetSO> StandardSetSearch(WCFSearchParameter parameter)
        {
            try
            {
                Dictionary<string, List<string>> items;
                // Passing null for IDsRequired makes the search function skip ID collection, so
                // items comes back empty and is ignored.
                List<StandardSetSO> standardSetSOs = StandardSetSearchFunction(parameter, null, out items);
                return standardSetSOs;
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Search
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="extendedItems"></param>
        public List<StandardSetSO> StandardSetSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                // newList ends up either empty or holding only StandardSetID, which is added when
                // extendedItems contains StandardSetDetail. Other entries in extendedItems have no
                // effect.
                var newList = new List<string>();
                //we'll need the StandardSetIDs, so ensure those are in
                foreach (string i in extendedItems)
                {
                    if (i == "StandardSetDetail" && !newList.Contains("StandardSetID"))
                    {
                        newList.Add("StandardSetID");
                    }
                }

                Dictionary<string, List<string>> items;
                // When newList holds StandardSetID, the search function fills items with the IDs
                // of the matching sets, and the detail lookup below reads them.
                List<StandardSetSO> standardSetSOs =StandardSetSearchFunction(parameter, newList, out items);

                if (newList != null)
                {
                    List<StandardSetDetailSO> standardSetDetailSOs = null;

                    foreach (string i in extendedItems)
                    {
                        int x = -1;
                        if (i == "StandardSetDetail")
                        {
                            if (items["StandardSetID"] != null)
                            {
                                // Fetches the details for all found sets in one call, using the
                                // string IDs the search collected.
                                standardSetDetailSOs = new StandardSetDetailService().GetManyStandardSetDetailsByStandardSetIDs(items["StandardSetID"]);
                            }
                            foreach (StandardSetDetailSO standardSetDetailSO in standardSetDetailSOs)
                            {
                                // Attaches each detail to the first found set with the same ID,
                                // creating the list on first use; details for sets not in the
                                // results are dropped. For example, finding sets 4 and 9 with
                                // details for 4, 4 and 9 gives set 4 two details and set 9 one.
                                // Each StandardSetDetail entry in extendedItems repeats this fetch
                                // and append.
                                x = standardSetSOs.FindIndex(p => p.StandardSetID == standardSetDetailSO.StandardSetID);
                                if (x >= 0)
                                {
                                    if (standardSetSOs[x].StandardSetDetailSOs == null)
                                    { standardSetSOs[x].StandardSetDetailSOs = new List<StandardSetDetailSO>(); }
                                    standardSetSOs[x].StandardSetDetailSOs.Add(standardSetDetailSO);
                                }
                            }
                        }
                    } 
                }

                return standardSetSOs;
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Search function independent of other IDsRequired
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="IDsRequired"></param>
        /// <param name="items"></param>
        private List<StandardSetSO> StandardSetSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // items is assigned before anything else, so the out parameter is set on every
                // return path. It gets one empty list per distinct name in IDsRequired.
                items = new Dictionary<string, List<string>>();
                bool addIDs = false;
                if (IDsRequired != null)
                {
                    addIDs = true;
                    //populate the items dictionary for all those categories (fields) we need
                    foreach (string i in IDsRequired)
                    {
                        if (!items.ContainsKey(i))
                        {
                            items.Add(i, new List<string>());
                        }
                    }
                }

                List<StandardSetSO> standardSetSOs = new List<StandardSetSO>();

                StandardSetDataController binder = new StandardSetDataController();
                // Filtering is done entirely by the controller's Search. This method only
                // translates the results and collects IDs.
                List<StandardSet> standardSetsBE = binder.Search(parameter);

                //with this list, we create the Service Objects
                foreach (StandardSet standardSetBE in standardSetsBE)
                {
                    StandardSetSO standardSetSO = new StandardSetSO();
                    TranslateBusinessEntityToServiceObject(standardSetBE, ref standardSetSO);
                    standardSetSOs.Add(standardSetSO);

                    // An empty IDsRequired list still sets addIDs, but the loop then has nothing
                    // to add.
                    if (addIDs)
                    {
                        foreach (string i in IDsRequired)
                        {
                            // Only the StandardSetID key is filled, and any other requested name
                            // keeps an empty list. IDs are stored as strings to match what
                            // GetManyStandardSetDetailsByStandardSetIDs takes.
                            if (i == "StandardSetID")
                            {
                                items[i].Add(standardSetSO.StandardSetID.ToString());
                            }
                        }
                    }
                }
                return standardSetSOs;
            }

            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }

        #region "Translate Methods"

        /// <summary>
        /// Copies thirteen fields one by one. StandardSetDetailSOs is not among them, so callers
        /// load details themselves. The target object must already exist, because its fields are
        /// set rather than the reference replaced. Standards is assigned as it is, not duplicated
        /// by this method.
        /// </summary>
        private void TranslateBusinessEntityToServiceObject(StandardSet _objBE, ref StandardSetSO _objSO)
        {
            _objSO.RCount = _objBE.RCount;
            _objSO.StandardSetID = _objBE.StandardSetID;
            _objSO.StandardSetName = _objBE.StandardSetName;
            _objSO.StandardTypeID = _objBE.StandardTypeID;
            _objSO.LocationID = _objBE.LocationID;
            _objSO.DivisionID = _objBE.DivisionID;
            _objSO.Active = _objBE.Active;
            _objSO.Flags = _objBE.Flags;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.Standards = _objBE.Standards;
        }


        /// <summary>
        /// Copies the same thirteen fields in the other direction. A field added to only one of the
        /// two translate methods will not survive a round trip.
        /// </summary>
        private void TranslateServiceObjectToBusinessEntity(StandardSetSO _objSO, ref StandardSet _objBE)
        {
            _objBE.RCount = _objSO.RCount;
            _objBE.StandardSetID = _objSO.StandardSetID;
            _objBE.StandardSetName = _objSO.StandardSetName;
            _objBE.StandardTypeID = _objSO.StandardTypeID;
            _objBE.LocationID = _objSO.LocationID;
            _objBE.DivisionID = _objSO.DivisionID;
            _objBE.Active = _objSO.Active;
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.Standards = _objSO.Standards;
        }

        #endregion
    }
}
