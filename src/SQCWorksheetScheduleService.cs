/*
 * Converts SQCWorksheetScheduleSO service objects to and from SQCWorksheetSchedule business
 * entities and passes them to SQCWorksheetScheduleDataController to insert, read, search, update,
 * bulk-process and delete schedules. Every public method first turns its input into entities with
 * the private copy helpers, calls the data controller, then turns the returned entities back into
 * service objects. Reads by ID, the extended search and UpdateSQCWorksheetScheduleWithDetails also
 * attach related MasterConfigMapping and MasterConfigItem records. These come from
 * MasterConfigMappingService and MasterConfigItemService and are matched to schedules by comparing
 * the schedule ID as a decimal string. No state is kept between calls, and errors are logged
 * through BVLogger and rethrown, except in UpdateSQCWorksheetScheduleWithDetails, which rethrows
 * without logging.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields. Each call creates its own data controller or related service, so separate
    /// calls and instances share nothing.
    /// </summary>
    public class SQCWorksheetScheduleService
    {
        #region - SQCWorksheetSchedule Methods -

        /// <summary>
        /// Saves one new schedule and writes the values the data layer assigned back onto the
        /// object the caller passed in, which is also the return value.
        /// </summary>
        public SQCWorksheetScheduleSO InsertSQCWorksheetSchedule(SQCWorksheetScheduleSO sqcWorksheetSchedule)
        {
            try
            {
                SQCWorksheetSchedule _objBE = new SQCWorksheetSchedule();

                TranslateSQCWorksheetScheduleServiceObjectToBusinessEntity(sqcWorksheetSchedule, ref _objBE);

                // InsertOne's returned entity replaces the local one, so the values copied back
                // below are the ones the data layer produced, not the ones sent.
                _objBE = new SQCWorksheetScheduleDataController().InsertOne(_objBE);

                // Only the creator, creation time and new ID are copied back. Any other field the
                // data layer might change stays as the caller sent it on the returned object.
                sqcWorksheetSchedule.CreatedBy = _objBE.CreatedBy;
                sqcWorksheetSchedule.CreatedOn = _objBE.CreatedOn;
                sqcWorksheetSchedule.SQCWorksheetScheduleID = _objBE.SQCWorksheetScheduleID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetScheduleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw rethrows the logged exception with its original stack trace.
                // Every method below with this pattern does the same.
                throw;
            }

            return sqcWorksheetSchedule;
        }

        /// <summary>
        /// Inserts a list of schedules in one data-controller call. It returns new service objects
        /// built from InsertMany's result rather than the input objects. A null list fails in the
        /// first loop and is logged and rethrown. An empty list still reaches InsertMany.
        /// </summary>
        public List<SQCWorksheetScheduleSO> InsertManySQCWorksheetSchedule(List<SQCWorksheetScheduleSO> sqcWorksheetSchedule)
        {
            List<SQCWorksheetScheduleSO> lstSQCWorksheetSchedule = new List<SQCWorksheetScheduleSO>();
            try
            {
                List<SQCWorksheetSchedule> lstBE = new List<SQCWorksheetSchedule>();

                foreach (SQCWorksheetScheduleSO _objSO in sqcWorksheetSchedule)
                {
                    SQCWorksheetSchedule _objBESQCWorksheetSchedule = new SQCWorksheetSchedule();

                    TranslateSQCWorksheetScheduleServiceObjectToBusinessEntity(_objSO, ref _objBESQCWorksheetSchedule);

                    lstBE.Add(_objBESQCWorksheetSchedule);
                }

                // The returned list replaces the one sent, so the count and order of the result
                // come from InsertMany.
                lstBE = new SQCWorksheetScheduleDataController().InsertMany(lstBE);

                foreach (SQCWorksheetSchedule _objBESQCWorksheetSchedule in lstBE)
                {
                    SQCWorksheetScheduleSO objSQCWorksheetSchedule = new SQCWorksheetScheduleSO();

                    TranslateSQCWorksheetScheduleBusinessEntityToServiceObject(_objBESQCWorksheetSchedule, ref objSQCWorksheetSchedule);

                    lstSQCWorksheetSchedule.Add(objSQCWorksheetSchedule);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetScheduleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSQCWorksheetSchedule;
        }

        /// <summary>
        /// Reads one schedule and attaches its mappings and mapped config items. If GetOne returns
        /// null, the translate helper copies nothing, and the lookups below run with the ID a new
        /// SQCWorksheetScheduleSO starts with.
        /// </summary>
        public SQCWorksheetScheduleSO GetSQCWorksheetScheduleBySQCWorksheetScheduleID(long sqcWorksheetScheduleID)
        {
            SQCWorksheetScheduleSO objSQCWorksheetScheduleSO = new SQCWorksheetScheduleSO();

            try
            {
                SQCWorksheetSchedule _objBESQCWorksheetSchedule = new SQCWorksheetScheduleDataController().GetOne(sqcWorksheetScheduleID);
                TranslateSQCWorksheetScheduleBusinessEntityToServiceObject(_objBESQCWorksheetSchedule, ref objSQCWorksheetScheduleSO);

                // Mappings are looked up by the schedule ID as text, under the key
                // "SourceSQCWorksheetScheduleID". For example, ID 15 is passed as the single-item
                // list {"15"}.
                objSQCWorksheetScheduleSO.MasterConfigMappingSOs = new MasterConfigMappingService().GetManyMasterConfigMappingByIDs(new List<string>() { objSQCWorksheetScheduleSO.SQCWorksheetScheduleID.ToString() }, "SourceSQCWorksheetScheduleID");
                // Cleared so the result has no config items unless at least one mapping targets a
                // MasterConfigItem.
                objSQCWorksheetScheduleSO.MasterConfigItemSOs = null;

                if (objSQCWorksheetScheduleSO.MasterConfigMappingSOs != null && objSQCWorksheetScheduleSO.MasterConfigMappingSOs.Count > 0)
                {
                    // Keeps only the TargetID strings of mappings whose Target is
                    // "MasterConfigItem". Mappings to other targets stay in MasterConfigMappingSOs
                    // but load no items.
                    IEnumerable<string> seMappingMasterConfigIDs = objSQCWorksheetScheduleSO.MasterConfigMappingSOs.Where(mapping => mapping.Target.Equals("MasterConfigItem")).Select(mapping => mapping.TargetID);
                    List<long> masterConfigIDs = new List<long>();
                    if (seMappingMasterConfigIDs != null && seMappingMasterConfigIDs.Count() > 0)
                    {
                        foreach (string id in seMappingMasterConfigIDs)
                        {
                            long masterConfigID = -1;
                            // TargetIDs that are not valid longs are skipped. For example, {"7",
                            // "x"} yields {7}. If every ID is skipped, GetManyMasterConfigItem is
                            // still called, with an empty list.
                            if (long.TryParse(id, out masterConfigID))
                            {
                                masterConfigIDs.Add(masterConfigID);
                            }
                        }

                        objSQCWorksheetScheduleSO.MasterConfigItemSOs = new MasterConfigItemService().GetManyMasterConfigItem(masterConfigIDs.ToList());
                    }
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetScheduleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return objSQCWorksheetScheduleSO;
        }

        /// <summary>
        /// Returns whatever GetMany finds for the given IDs, translated in the same order. No
        /// mappings or config items are attached.
        /// </summary>
        public List<SQCWorksheetScheduleSO> GetManySQCWorksheetSchedule(List<long> id)
        {
            List<SQCWorksheetScheduleSO> lstSQCWorksheetSchedule = new List<SQCWorksheetScheduleSO>();

            try
            {
                List<SQCWorksheetSchedule> lstBE = new SQCWorksheetScheduleDataController().GetMany(id);

                foreach (SQCWorksheetSchedule _objBESQCWorksheetSchedule in lstBE)
                {
                    SQCWorksheetScheduleSO _objSQCWorksheetScheduleSO = new SQCWorksheetScheduleSO();
                    TranslateSQCWorksheetScheduleBusinessEntityToServiceObject(_objBESQCWorksheetSchedule, ref _objSQCWorksheetScheduleSO);
                    lstSQCWorksheetSchedule.Add(_objSQCWorksheetScheduleSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetScheduleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSQCWorksheetSchedule;
        }

        /// <summary>
        /// Same as GetManySQCWorksheetSchedule but for every schedule GetAll returns. No related
        /// records are attached.
        /// </summary>
        public List<SQCWorksheetScheduleSO> GetAllSQCWorksheetSchedule()
        {
            List<SQCWorksheetScheduleSO> lstSQCWorksheetSchedule = new List<SQCWorksheetScheduleSO>();

            try
            {
                List<SQCWorksheetSchedule> lstBE = new SQCWorksheetScheduleDataController().GetAll();

                foreach (SQCWorksheetSchedule _objBESQCWorksheetSchedule in lstBE)
                {
                    SQCWorksheetScheduleSO _objSQCWorksheetScheduleSO = new SQCWorksheetScheduleSO();
                    TranslateSQCWorksheetScheduleBusinessEntityToServiceObject(_objBESQCWorksheetSchedule, ref _objSQCWorksheetScheduleSO);
                    lstSQCWorksheetSchedule.Add(_objSQCWorksheetScheduleSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetScheduleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return lstSQCWorksheetSchedule;
        }

        /// <summary>
        /// Runs a plain search. Passing null for the required IDs makes the search function collect
        /// no IDs, so the dictionary declared here is simply replaced by an empty one through the
        /// out parameter.
        /// </summary>
        public List<SQCWorksheetScheduleSO> SQCWorksheetScheduleSearch(WCFSearchParameter parameter)
        {
            try
            {
                Dictionary<string, List<string>> searchReturn = new Dictionary<string, List<string>>();
                return SQCWorksheetScheduleSearchFunction(parameter, null, out searchReturn);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs a search and attaches related records named in extendedItems. Only
        /// "MasterConfigItem" is acted on. A null extendedItems throws in the first loop before any
        /// search runs.
        /// </summary>
        public List<SQCWorksheetScheduleSO> SQCWorksheetScheduleSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                List<string> IDsRequired = new List<string>();

                //Add Ids which are required
                foreach (string type in extendedItems)
                {
                    // The Contains check asks for the schedule IDs only once, even if
                    // "MasterConfigItem" appears more than once in extendedItems.
                    if (type == "MasterConfigItem" && !IDsRequired.Contains("SQCWorksheetScheduleID"))
                    {
                        IDsRequired.Add("SQCWorksheetScheduleID");
                    }
                }

                //Get Data
                Dictionary<string, List<string>> searchReturn = new Dictionary<string, List<string>>();
                // With {"MasterConfigItem"}, searchReturn comes back holding
                // "SQCWorksheetScheduleID" mapped to the ID strings of every schedule found, for
                // example {"15", "22"}.
                List<SQCWorksheetScheduleSO> sqcWorksheetSchedules = SQCWorksheetScheduleSearchFunction(parameter, IDsRequired, out searchReturn);
                // IDsRequired is created a few lines above and is never null, so this block always
                // runs.
                if (IDsRequired != null)
                {
                    List<MasterConfigMappingSO> mappingMasterConfigItems = null;
                    List<MasterConfigItemSO> masterConfigItems = null;

                    if (extendedItems != null && extendedItems.Count > 0)
                    {
                        // One call fetches the mappings for all found schedules. When
                        // extendedItems is empty or the key is absent, mappingMasterConfigItems
                        // stays null.
                        if (searchReturn.ContainsKey("SQCWorksheetScheduleID") && searchReturn["SQCWorksheetScheduleID"] != null)
                            mappingMasterConfigItems = new MasterConfigMappingService().GetManyMasterConfigMappingByIDs(searchReturn["SQCWorksheetScheduleID"], "SourceSQCWorksheetScheduleID");
                    }

                    // Every schedule gets a new, possibly empty mapping list. The ?? fallback lets
                    // this loop run when no mappings were fetched.
                    foreach (SQCWorksheetScheduleSO sqcWorksheetScheduleSO in sqcWorksheetSchedules)
                    {
                        sqcWorksheetScheduleSO.MasterConfigMappingSOs = new List<MasterConfigMappingSO>();
                        // A mapping belongs to a schedule only if its Source is
                        // "SQCWorksheetSchedule" and its SourceID equals the ID text exactly. For
                        // example, ID 15 matches "15" but not "015".
                        foreach (MasterConfigMappingSO masterConfigMappingItem in mappingMasterConfigItems?.Where(m => m.Source == "SQCWorksheetSchedule" && m.SourceID == sqcWorksheetScheduleSO.SQCWorksheetScheduleID.ToString()) ?? Enumerable.Empty<MasterConfigMappingSO>())
                        {
                            sqcWorksheetScheduleSO.MasterConfigMappingSOs.Add(masterConfigMappingItem);
                        }
                    }

                    // Each occurrence of "MasterConfigItem" in extendedItems runs the branch below
                    // again and appends the matching items again.
                    foreach (string type in extendedItems)
                    {
                        // Holds the position in sqcWorksheetSchedules of the schedule that owns
                        // the current mapping, or -1 when none does.
                        int index = -1;

                        //Set Related MasterConfigItems
                        if (type == "MasterConfigItem")
                        {
                            // Collects target IDs across the mappings of all found schedules, so
                            // the config items load in one batch rather than one call per
                            // schedule.
                            IEnumerable<string> mappingMasterConfigIDs = mappingMasterConfigItems?.Where(mapping => mapping.Target.Equals("MasterConfigItem")).Select(mapping => mapping.TargetID);
                            if (mappingMasterConfigIDs != null && mappingMasterConfigIDs.Count() > 0)
                            {
                                List<long> masterConfigIDs = new List<long>();
                                foreach (string id in mappingMasterConfigIDs)
                                {
                                    long masterConfigID = -1;
                                    if (long.TryParse(id, out masterConfigID))
                                    {
                                        masterConfigIDs.Add(masterConfigID);
                                    }
                                }

                                // Left null when no mapping targets a config item, so the lookups
                                // below then find nothing.
                                masterConfigItems = new MasterConfigItemService().GetManyMasterConfigItem(masterConfigIDs.ToList());
                            }

                            // Unlike the loop at 211, this one does not check Source. It joins
                            // each item mapping to its schedule by SourceID and to its loaded item
                            // by TargetID.
                            foreach (MasterConfigMappingSO masterConfigMappingSO in mappingMasterConfigItems?.Where(m => m.Target == "MasterConfigItem"))
                            {
                                // FindIndex returns -1 when no found schedule has this SourceID.
                                // The check below then skips the mapping.
                                index = sqcWorksheetSchedules.FindIndex(p => p.SQCWorksheetScheduleID.ToString() == masterConfigMappingSO.SourceID);
                                // Takes the first loaded item whose ID, written as text, equals
                                // TargetID. For example, item 7 matches TargetID "7".
                                MasterConfigItemSO masterConfigItemSO = masterConfigItems?.FirstOrDefault(m => m.MasterConfigItemID.ToString() == masterConfigMappingSO.TargetID);

                                if (index >= 0 && masterConfigItemSO != null)
                                {
                                    // The list is created only when the first item is matched. A
                                    // schedule with no matched item keeps whatever a new
                                    // SQCWorksheetScheduleSO holds there.
                                    if (sqcWorksheetSchedules[index].MasterConfigItemSOs == null)
                                    {
                                        sqcWorksheetSchedules[index].MasterConfigItemSOs = new List<MasterConfigItemSO>();
                                    }

                                    sqcWorksheetSchedules[index].MasterConfigItemSOs.Add(masterConfigItemSO);
                                }
                            }
                        }
                    }
                }

                return sqcWorksheetSchedules;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the data-controller search and translates each result. For each name in IDsRequired
        /// it also returns a list of values gathered from the results through items. A null
        /// IDsRequired gives an empty dictionary.
        /// </summary>
        public List<SQCWorksheetScheduleSO> SQCWorksheetScheduleSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                items = new Dictionary<string, List<string>>();
                bool idsRequired = false;

                if (IDsRequired != null)
                {
                    idsRequired = true;
                    foreach (string item in IDsRequired)
                    {
                        // Each distinct name gets one empty list. Names other than
                        // "SQCWorksheetScheduleID" keep that empty list because nothing below
                        // fills them.
                        if (!items.ContainsKey(item))
                            items.Add(item, new List<string>());
                    }
                }

                List<SQCWorksheetScheduleSO> lstSQCWorksheetSchedulesSO = new List<SQCWorksheetScheduleSO>();
                List<SQCWorksheetSchedule> lstBE = new SQCWorksheetScheduleDataController().Search(parameter);

                foreach (SQCWorksheetSchedule _objBESQCWorksheetSchedule in lstBE)
                {
                    SQCWorksheetScheduleSO _objSQCWorksheetScheduleSO = new SQCWorksheetScheduleSO();
                    TranslateSQCWorksheetScheduleBusinessEntityToServiceObject(_objBESQCWorksheetSchedule, ref _objSQCWorksheetScheduleSO);
                    lstSQCWorksheetSchedulesSO.Add(_objSQCWorksheetScheduleSO);

                    // The loop walks IDsRequired, not the dictionary's keys. So a name listed
                    // twice adds each schedule ID to its list twice.
                    if (idsRequired)
                    {
                        foreach (string item in IDsRequired)
                        {
                            if (item == "SQCWorksheetScheduleID")
                            {
                                // IDs are stored as decimal text, for example 15 as "15". This is
                                // the form the extended search compares against mapping SourceIDs.
                                items[item].Add(_objSQCWorksheetScheduleSO.SQCWorksheetScheduleID.ToString());
                            }
                        }
                    }
                }

                return lstSQCWorksheetSchedulesSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Sends every field of the object to UpdateOne, including the creation fields. Nothing is
        /// copied back onto the caller's object.
        /// </summary>
        public void UpdateSQCWorksheetSchedule(SQCWorksheetScheduleSO sqcWorksheetSchedule)
        {
            try
            {
                SQCWorksheetSchedule _objBE = new SQCWorksheetSchedule();

                TranslateSQCWorksheetScheduleServiceObjectToBusinessEntity(sqcWorksheetSchedule, ref _objBE);

                new SQCWorksheetScheduleDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetScheduleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the whole list and updates it in one call. A null list throws in the loop. An
        /// empty list still reaches UpdateMany.
        /// </summary>
        public void UpdateManySQCWorksheetSchedule(List<SQCWorksheetScheduleSO> sqcWorksheetSchedule)
        {
            try
            {
                List<SQCWorksheetSchedule> lstBE = new List<SQCWorksheetSchedule>();

                foreach (SQCWorksheetScheduleSO _objSO in sqcWorksheetSchedule)
                {
                    SQCWorksheetSchedule _objBESQCWorksheetSchedule = new SQCWorksheetSchedule();

                    TranslateSQCWorksheetScheduleServiceObjectToBusinessEntity(_objSO, ref _objBESQCWorksheetSchedule);

                    lstBE.Add(_objBESQCWorksheetSchedule);
                }

                new SQCWorksheetScheduleDataController().UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetScheduleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates all items and hands them to the data controller's
        /// ProcessManySQCWorksheetScheduleXML in one call. It returns new service objects built
        /// from that call's result, not the inputs.
        /// </summary>
        public List<SQCWorksheetScheduleSO> ProcessManySQCWorksheetScheduleXML(List<SQCWorksheetScheduleSO> items)
        {
            List<SQCWorksheetScheduleSO> items2 = new List<SQCWorksheetScheduleSO>();
            try
            {
                List<SQCWorksheetSchedule> lstBE = new List<SQCWorksheetSchedule>();
                foreach (SQCWorksheetScheduleSO _objSO in items)
                {
                    SQCWorksheetSchedule _objBE = new SQCWorksheetSchedule();
                    TranslateSQCWorksheetScheduleServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    lstBE.Add(_objBE);
                }
                lstBE = new SQCWorksheetScheduleDataController().ProcessManySQCWorksheetScheduleXML(lstBE);
                foreach (SQCWorksheetSchedule _objBE in lstBE)
                {
                    SQCWorksheetScheduleSO _objSO = new SQCWorksheetScheduleSO();
                    TranslateSQCWorksheetScheduleBusinessEntityToServiceObject(_objBE, ref _objSO);
                    items2.Add(_objSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return items2;
        }

        /// <summary>
        /// Saves a schedule together with its config items and mappings, then reloads its mappings
        /// and items. A negative ID means a new record: -1 inserts, while 0 or 5 updates. A null
        /// schedule returns null and ignores the other arguments.
        /// </summary>
        public SQCWorksheetScheduleSO UpdateSQCWorksheetScheduleWithDetails(SQCWorksheetScheduleSO sqcWorksheetSchedule, List<MasterConfigMappingSO> masterConfigMappings, List<MasterConfigItemSO> masterConfigItems)
        {
            try
            {
                // Both variables point at the caller's object. InsertSQCWorksheetSchedule returns
                // that same object, so the caller's instance ends up with the new ID.
                SQCWorksheetScheduleSO sqcWorksheetScheduleSO = sqcWorksheetSchedule;

                if (sqcWorksheetSchedule != null)
                {
                    if (sqcWorksheetSchedule.SQCWorksheetScheduleID < 0)
                    {
                        sqcWorksheetScheduleSO = InsertSQCWorksheetSchedule(sqcWorksheetSchedule);
                    }
                    else
                    {
                        // An update leaves the ID unchanged, so the mapping steps below use the ID
                        // the caller supplied.
                        UpdateSQCWorksheetSchedule(sqcWorksheetScheduleSO);
                    }

                    // Stays null when no items are given. In that case temporary item IDs in the
                    // mappings cannot be resolved below.
                    List<MasterConfigItemSO> resultMasterConfigItems = null;
                    // Update or Insert MasterConfigItems
                    if (masterConfigItems != null && masterConfigItems.Count > 0)
                        resultMasterConfigItems = new MasterConfigItemService().ProcessManyMasterConfigItemXML(masterConfigItems);

                    // Update or Insert Mappings Mapping
                    if (masterConfigMappings != null && masterConfigMappings.Count > 0)
                    {
                        // Points the caller's schedule-sourced mappings at the saved ID. This
                        // replaces a temporary negative ID after an insert and must happen before
                        // the mappings are saved.
                        foreach (MasterConfigMappingSO masterConfigMapping in masterConfigMappings.Where(p => p.Source == "SQCWorksheetSchedule"))
                        {
                            masterConfigMapping.SourceID = sqcWorksheetScheduleSO.SQCWorksheetScheduleID.ToString();
                        }

                        // Mappings whose TargetID parses as a negative int refer to items that did
                        // not exist before this call. Positive, non-numeric or out-of-int-range
                        // TargetIDs are left unchanged.
                        foreach (MasterConfigMappingSO masterConfigMappingItem in masterConfigMappings.Where(p => p.Target == "MasterConfigItem"))
                        {
                            int mappingMasterConfigItemID;
                            if (int.TryParse(masterConfigMappingItem.TargetID, out mappingMasterConfigItemID) && mappingMasterConfigItemID < 0)
                            {
                                // Finds the submitted item carrying that temporary ID. For
                                // example, TargetID "-3" finds the item with MasterConfigItemID
                                // -3.
                                MasterConfigItemSO originalSE = masterConfigItems?.Find(s => s.MasterConfigItemID == mappingMasterConfigItemID);
                                if (originalSE != null)
                                {
                                    // The saved copy is found by matching six field values, not by
                                    // ID. If two submitted items share all six values, both
                                    // resolve to the first saved one found.
                                    MasterConfigItemSO newMCI = resultMasterConfigItems?.Find(s => s.Name == originalSE.Name && s.Description == originalSE.Description && s.MasterConfigTypeID == originalSE.MasterConfigTypeID && s.MasterConfigDataCategory == originalSE.MasterConfigDataCategory && s.MasterConfigDataType == originalSE.MasterConfigDataType && s.Active == originalSE.Active);
                                    if (newMCI != null)
                                    {
                                        // When no saved copy matches, TargetID keeps its negative
                                        // value and the mapping is saved with it.
                                        masterConfigMappingItem.TargetID = newMCI.MasterConfigItemID.ToString();
                                    }
                                }
                            }
                        }

                        // The mappings are saved only after their source and target IDs are
                        // rewritten above, which is why the schedule and items are saved first.
                        new MasterConfigMappingService().ProcessManyMasterConfigMappingXML(masterConfigMappings);
                    }

                    // Get the new version of the item and return it
                    sqcWorksheetScheduleSO.MasterConfigMappingSOs = new MasterConfigMappingService().GetManyMasterConfigMappingByIDs(new List<string>() { sqcWorksheetScheduleSO.SQCWorksheetScheduleID.ToString() }, "SourceSQCWorksheetScheduleID");
                    // Cleared so config items are present only when reloaded mappings point at
                    // them, as in GetSQCWorksheetScheduleBySQCWorksheetScheduleID.
                    sqcWorksheetScheduleSO.MasterConfigItemSOs = null;

                    if (sqcWorksheetScheduleSO.MasterConfigMappingSOs != null && sqcWorksheetScheduleSO.MasterConfigMappingSOs.Count > 0)
                    {
                        IEnumerable<string> seMappingMasterConfigIDs = sqcWorksheetScheduleSO.MasterConfigMappingSOs.Where(mapping => mapping.Target.Equals("MasterConfigItem")).Select(mapping => mapping.TargetID);
                        List<long> masterConfigIDs = new List<long>();
                        if (seMappingMasterConfigIDs != null && seMappingMasterConfigIDs.Count() > 0)
                        {
                            foreach (string id in seMappingMasterConfigIDs)
                            {
                                long masterConfigID = -1;
                                // Non-numeric target IDs are dropped, as in the read-by-ID method.
                                if (long.TryParse(id, out masterConfigID))
                                {
                                    masterConfigIDs.Add(masterConfigID);
                                }
                            }

                            sqcWorksheetScheduleSO.MasterConfigItemSOs = new MasterConfigItemService().GetManyMasterConfigItem(masterConfigIDs.ToList());
                        }
                    }
                }

                // Returns the caller's own object, now carrying the saved ID and the freshly
                // loaded mappings and items.
                return sqcWorksheetScheduleSO;
            }
            catch
            {
                // Rethrows without logging, unlike the other public methods.
                throw;
            }
        }

        /// <summary>
        /// Translates the whole object and passes it to DeleteOne. Which fields the data controller
        /// uses to find the record is decided there.
        /// </summary>
        public void DeleteSQCWorksheetSchedule(SQCWorksheetScheduleSO sqcWorksheetSchedule)
        {
            try
            {
                SQCWorksheetSchedule _objBE = new SQCWorksheetSchedule();

                TranslateSQCWorksheetScheduleServiceObjectToBusinessEntity(sqcWorksheetSchedule, ref _objBE);

                new SQCWorksheetScheduleDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetScheduleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Translates the list and deletes it in one call. A null list throws in the loop. An empty
        /// list still reaches DeleteMany.
        /// </summary>
        public void DeleteManySQCWorksheetSchedule(List<SQCWorksheetScheduleSO> sqcWorksheetSchedule)
        {
            try
            {
                List<SQCWorksheetSchedule> lstBE = new List<SQCWorksheetSchedule>();

                foreach (SQCWorksheetScheduleSO _objSO in sqcWorksheetSchedule)
                {
                    SQCWorksheetSchedule _objBESQCWorksheetSchedule = new SQCWorksheetSchedule();

                    TranslateSQCWorksheetScheduleServiceObjectToBusinessEntity(_objSO, ref _objBESQCWorksheetSchedule);

                    lstBE.Add(_objBESQCWorksheetSchedule);
                }

                new SQCWorksheetScheduleDataController().DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SQCWorksheetScheduleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #endregion - SQCWorksheetSchedule Methods -

        #region - SQCWorksheetSchedule TranslateServices -

        /// <summary>
        /// Copies the thirteen stored fields from entity to service object, changing the object in
        /// place. It does not touch the mapping or config-item lists. If either argument is null,
        /// nothing is copied.
        /// </summary>
        private void TranslateSQCWorksheetScheduleBusinessEntityToServiceObject(SQCWorksheetSchedule _objBE, ref SQCWorksheetScheduleSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SQCWorksheetScheduleID = _objBE.SQCWorksheetScheduleID;
                _objSO.Name = _objBE.Name;
                _objSO.Description = _objBE.Description;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;


            }
        }

        /// <summary>
        /// Mirror of the helper above, copying the same thirteen fields the other way. A field
        /// added to one helper must be added to the other, or it will be lost on a save or a read.
        /// </summary>
        private void TranslateSQCWorksheetScheduleServiceObjectToBusinessEntity(SQCWorksheetScheduleSO _objSO, ref SQCWorksheetSchedule _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SQCWorksheetScheduleID = _objSO.SQCWorksheetScheduleID;
                _objBE.Name = _objSO.Name;
                _objBE.Description = _objSO.Description;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;


            }
        }

        #endregion - SQCWorksheetSchedule TranslateServices -
    }
}
