/*
 * Converts chart configurations between service objects and business entities and passes them to
 * ChartConfigurationDataController for insert, read, update, delete, search and batch processing.
 * The plain CRUD methods translate the input with
 * TranslateChartConfigurationServiceObjectToBusinessEntity, call the controller, and translate
 * results back with TranslateChartConfigurationBusinessEntityToServiceObject. The search overloads
 * and GetManyByIDsWithDetail then attach related objects fetched from other services: standards,
 * standard sets, instruments, schemes, config items, user groups and test items. They join these
 * through MasterConfigMapping rows whose SourceID is the chart's ID as a string.
 * FinalizeChartConfiguration builds new charts per mapped Standard or StandardSet, copies the
 * draft's children onto them, deletes the draft and rereads the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.Utilities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.ServiceObjects;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields; every method builds its own data controller and helper services, so no state
    /// carries between calls and another instance behaves the same as this one.
    /// </summary>
    public class ChartConfigurationService
    {
        /// <summary>
        /// Inserts one chart and returns the caller's own object, not a new one. Only CreatedBy,
        /// CreatedOn and ChartConfigurationID are copied back from the saved entity; any other
        /// value the store sets is not reflected in the returned object.
        /// </summary>
        public ChartConfigurationSO InsertChartConfiguration(ChartConfigurationSO ChartConfiguration)
        {
            try
            {
                ChartConfiguration _objBE = new ChartConfiguration();
                TranslateChartConfigurationServiceObjectToBusinessEntity(ChartConfiguration, ref _objBE);

                ChartConfigurationDataController obj = new ChartConfigurationDataController();
                // InsertOne returns the saved entity; its key and creation audit fields are the
                // only values read from it below.
                ChartConfiguration _obj = obj.InsertOne(_objBE);

                // These assignments change the argument in place, so the caller sees the new key
                // even if it ignores the return value.
                ChartConfiguration.CreatedBy = _obj.CreatedBy;
                ChartConfiguration.CreatedOn = _obj.CreatedOn;
                ChartConfiguration.ChartConfigurationID = _obj.ChartConfigurationID;
            }
            catch (Exception ex)
            {
                // throw; rethrows the same exception with its original stack trace after logging,
                // so callers still see the failure. The same log-and-rethrow wrapper closes every
                // public method in this class.
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return ChartConfiguration;
        }

        /// <summary>
        /// Returns fresh service objects built from what InsertMany returns, not the input objects,
        /// so count and order follow the controller's result. A null list fails in the foreach and
        /// is logged and rethrown like any other error.
        /// </summary>
        public List<ChartConfigurationSO> InsertManyChartConfiguration(List<ChartConfigurationSO> ChartConfiguration)
        {

            // Created before the try so the method can return it after the block; on an exception
            // nothing is returned because the catch rethrows.
            List<ChartConfigurationSO> _results = new List<ChartConfigurationSO>();

            try
            {
                List<ChartConfiguration> _items = new List<ChartConfiguration>();
                foreach(var i in ChartConfiguration)
                {
                    ChartConfiguration _objBE = new ChartConfiguration();
                    TranslateChartConfigurationServiceObjectToBusinessEntity(i, ref _objBE);
                    _items.Add(_objBE);
                }
                
                ChartConfigurationDataController obj = new ChartConfigurationDataController();
                // The saved entities come back from the controller; they, not the translated
                // inputs, are converted for the caller.
                List<ChartConfiguration> _objs = obj.InsertMany(_items);
                
                foreach(var o in _objs)
                {
                    ChartConfigurationSO s = new ChartConfigurationSO();
                    TranslateChartConfigurationBusinessEntityToServiceObject(o, ref s);
                    _results.Add(s);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _results;
        }

        /// <summary>
        /// Starts from an empty service object and fills it only if GetOne yields an entity.
        /// Because the translator does nothing when its source is null, a missing row gives back an
        /// object with default field values instead of null.
        /// </summary>
        public ChartConfigurationSO GetChartConfigurationByChartConfigurationID(long id)
        {
            ChartConfigurationSO _results = new ChartConfigurationSO();
            try
            {

                ChartConfigurationDataController obj = new ChartConfigurationDataController();
                // No related objects (standards, mappings, test items) are loaded here;
                // GetManyByIDsWithDetail is the reader that attaches them.
                ChartConfiguration _obj = obj.GetOne(id);
                
                TranslateChartConfigurationBusinessEntityToServiceObject(_obj, ref _results);
                
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _results;
        }

        /// <summary>
        /// Plain batch read: one service object per entity GetMany returns, with no related
        /// collections attached.
        /// </summary>
        public List<ChartConfigurationSO> GetManyChartConfiguration(List<long> id)
        {
            List<ChartConfigurationSO> _results = new List<ChartConfigurationSO>();
            try
            {
                ChartConfigurationDataController obj = new ChartConfigurationDataController();
                List<ChartConfiguration> _objs = obj.GetMany(id);
                
                foreach(var o in _objs)
                {
                    ChartConfigurationSO s = new ChartConfigurationSO();
                    TranslateChartConfigurationBusinessEntityToServiceObject(o, ref s);
                    _results.Add(s);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _results;
        }

        /// <summary>
        /// Reads every row through GetAll and converts each one; no related objects are attached
        /// and no filtering is applied here.
        /// </summary>
        public List<ChartConfigurationSO> GetAllChartConfiguration()
        {
            List<ChartConfigurationSO> _results = new List<ChartConfigurationSO>();
            try
            {
                ChartConfigurationDataController obj = new ChartConfigurationDataController();
                List<ChartConfiguration> _objs = obj.GetAll();
                
                foreach(var o in _objs)
                {
                    ChartConfigurationSO s = new ChartConfigurationSO();
                    TranslateChartConfigurationBusinessEntityToServiceObject(o, ref s);
                    _results.Add(s);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _results;
        }

        /// <summary>
        /// Search without extensions: passes null IDsRequired so ChartConfigurationSearchFunction
        /// collects no IDs, and the out dictionary it returns is discarded. Results still carry the
        /// StandardSO, InstrumentSO and SchemeSO that the search function attaches.
        /// </summary>
        public List<ChartConfigurationSO> ChartConfigurationSearch(WCFSearchParameter parameter)
        {
            try
            {
                // The out argument below replaces this dictionary; it only gives the call a
                // variable to write into.
                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                //Get function for Search operations
                return ChartConfigurationSearchFunction(parameter, null, out items);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Runs the search, then decorates each result with the related data named in
        /// extendedItems. The recognised names are "MasterConfigItem", "Standard",
        /// "ChartConfigurationTestItem" and "UserGroup"; other names fall through the switch
        /// without effect. Mappings are fetched once for all results and each switch case resolves
        /// its targets in one batch.
        /// </summary>
        public List<ChartConfigurationSO> ChartConfigurationSearch(WCFSearchParameter parameter, List<string> extendedItems)
        {
            try
            {
                //Set IDs if necessary
                List<string> IDsRequired = new List<string>();
                // Any recognised extension needs the result IDs, and all of them need the same
                // one, so "ChartConfigurationID" is added at most once. Example: ["Standard",
                // "UserGroup"] gives ["ChartConfigurationID"]; ["Foo"] leaves an empty list.
                foreach (string item in extendedItems)
                {
                    if (item == "MasterConfigItem" || item == "Standard" || item == "ChartConfigurationTestItem" || item == "UserGroup")
                    {
                        if (!IDsRequired.Contains("ChartConfigurationID"))
                        {
                            IDsRequired.Add("ChartConfigurationID");
                        }
                    }
                }

                //Get search function
                Dictionary<string, List<string>> items = new Dictionary<string, List<string>>();
                // When IDsRequired holds "ChartConfigurationID", the search fills
                // items["ChartConfigurationID"] with each result's ID as a string, in result
                // order; those strings drive the mapping and test item queries below.
                List<ChartConfigurationSO> objs = ChartConfigurationSearchFunction(parameter, IDsRequired, out items);
                
                // IDsRequired is always created above, so this block runs on every call; with no
                // recognised extension the ID key is absent and the mappings are not fetched.
                if (IDsRequired != null)
                {
                    //Get all Master Config Mapping
                    List<MasterConfigMappingSO> masterConfigMappingSOs = null;
                    // One batch query fetches every mapping whose source is any of the found chart
                    // IDs, selected by the "SourceChartConfigurationID" field name.
                    if (extendedItems != null && extendedItems.Count > 0 && items.ContainsKey("ChartConfigurationID") && items["ChartConfigurationID"] != null)
                    {
                        MasterConfigMappingService service = new MasterConfigMappingService();
                        masterConfigMappingSOs = service.GetManyMasterConfigMappingByIDs(items["ChartConfigurationID"], "SourceChartConfigurationID");
                    }

                    //Set Master Config Mapping for Header
                    foreach (ChartConfigurationSO chartConfigSO in objs)
                    {
                        // Each chart gets a new list that replaces any earlier value, so a chart
                        // with no mappings ends with an empty list rather than null.
                        chartConfigSO.MasterConfigMappingSOs = new List<MasterConfigMappingSO>();

                        // Mappings are matched to a chart by Source "ChartConfiguration" and by
                        // comparing SourceID with the chart ID's string form. Example: chart 42
                        // collects mappings with SourceID "42". The null-conditional operator and
                        // Enumerable.Empty cover the case where mappings were not fetched.
                        var _items = masterConfigMappingSOs?.Where(m => m.Source == "ChartConfiguration" && m.SourceID == chartConfigSO.ChartConfigurationID.ToString());
                        foreach (var item in _items ?? Enumerable.Empty<MasterConfigMappingSO>())
                        {
                            chartConfigSO.MasterConfigMappingSOs.Add(item);
                        }
                    }

                    //Iterate all extendedItems
                    foreach (string addItem in extendedItems)
                    {
                        // Reset for each extension; FindIndex yields -1 when no chart in the
                        // results has the mapping's SourceID, and such mappings are skipped.
                        int index = -1;
                        switch (addItem)
                        {
                            // MasterConfigItem: gathers the TargetIDs of mappings aimed at
                            // "MasterConfigItem", fetches those items in one call, then walks the
                            // same mappings again and adds the item to the chart named by
                            // SourceID. One item mapped from several charts is added to each of
                            // them as the same object.
                            case "MasterConfigItem":
                                //No need to check if mappings is null, otherwise wont run
                                var _items = masterConfigMappingSOs.Where(mapping => mapping.Target.Equals("MasterConfigItem"))?.Select(mapping => mapping.TargetID);
                                List<MasterConfigItemSO> masterConfigItemSOs = null;
                                // _items is a deferred query; Count() and the foreach below each
                                // run it again over masterConfigMappingSOs.
                                if (_items != null && _items.Count() > 0)
                                {
                                    List<long> id = new List<long>();
                                    foreach (string i in _items)
                                    {
                                        long _i = -1;
                                        // TargetIDs that do not parse as long are skipped.
                                        // Example: "17" becomes 17 and "abc" is dropped, so its
                                        // mapping finds no item below and adds nothing.
                                        if (long.TryParse(i, out _i))
                                        {
                                            id.Add(_i);
                                        }
                                    }
                                    MasterConfigItemService serviceMaster = new MasterConfigItemService();
                                    // One batch fetch for all parsed IDs; the lookup below
                                    // compares the item's ID string with TargetID.
                                    masterConfigItemSOs = serviceMaster.GetManyMasterConfigItem(id.ToList());
                                }
                                foreach (var masterConfigMappingSO in masterConfigMappingSOs.Where(m => m.Target == "MasterConfigItem"))
                                {
                                    // Matching is by string equality of the ID, so chart 42
                                    // matches SourceID "42" but not "042".
                                    index = objs.FindIndex(p => p.ChartConfigurationID.ToString() == masterConfigMappingSO.SourceID);
                                    MasterConfigItemSO objFind = masterConfigItemSOs?.FirstOrDefault(m => m.MasterConfigItemID.ToString() == masterConfigMappingSO.TargetID);
                                    // A mapping is used only when both its chart and its target
                                    // were found; the list is created on first use, so a chart
                                    // with no matched item keeps a null MasterConfigItemSOs.
                                    if (index >= 0 && objFind != null)
                                    {
                                        if (objs[index].MasterConfigItemSOs == null)
                                        {
                                            objs[index].MasterConfigItemSOs = new List<MasterConfigItemSO>();
                                        }
                                        objs[index].MasterConfigItemSOs.Add(objFind);
                                    }
                                }
                                break;
                            // Standard: fills StandardSOs from direct "Standard" mappings first,
                            // then handles "StandardSet" mappings, which add the set to
                            // StandardSetSOs and append the set's own standards to StandardSOs.
                            case "Standard":
                                //No need to check if mappings is null, otherwise wont run
                                _items = masterConfigMappingSOs.Where(mapping => mapping.Target.Equals("Standard"))?.Select(mapping => mapping.TargetID);
                                List<StandardSO> standardSOs = null;
                                if (_items != null && _items.Count() > 0)
                                {
                                    StandardService serviceStandard = new StandardService();
                                    // The raw TargetID strings go to the service unparsed,
                                    // selected by the "StandardID" field name.
                                    standardSOs = serviceStandard.GetManyStandardsByFieldName(_items.ToList(), "StandardID");
                                }
                                foreach (var masterConfigMappingSO in masterConfigMappingSOs.Where(m => m.Target == "Standard"))
                                {
                                    index = objs.FindIndex(p => p.ChartConfigurationID.ToString() == masterConfigMappingSO.SourceID);
                                    // The first standard whose ID string equals TargetID is used;
                                    // unmatched mappings add nothing.
                                    StandardSO objFind = standardSOs?.FirstOrDefault(s => s.StandardID.ToString() == masterConfigMappingSO.TargetID);
                                    if (index >= 0 && objFind != null)
                                    {
                                        if (objs[index].StandardSOs == null)
                                        {
                                            objs[index].StandardSOs = new List<StandardSO>();
                                        }
                                        objs[index].StandardSOs.Add(objFind);
                                    }
                                }

                                // Second half of the Standard case: the same mapping list is
                                // filtered for "StandardSet" targets.
                                _items = masterConfigMappingSOs.Where(mapping => mapping.Target.Equals("StandardSet"))?.Select(mapping => mapping.TargetID);
                                // Maps each standard set ID to the standards listed in that set,
                                // so they can be appended to a chart that references the set.
                                Dictionary<int, List<StandardSO>> keyStandardSOs = new Dictionary<int, List<StandardSO>>();
                                List<StandardSetSO> standardSetSOs = null;
                                if (_items != null && _items.Count() > 0)
                                {
                                    List<int> standardSetIDs = new List<int>();
                                    foreach (string i in _items)
                                    {
                                        int _i = -1;
                                        // StandardSet IDs are ints here; a TargetID that does not
                                        // parse is dropped and its mapping later finds no set.
                                        if (int.TryParse(i, out _i))
                                        {
                                            standardSetIDs.Add(_i);
                                        }
                                    }
                                    // The set services are called only when at least one TargetID
                                    // parsed.
                                    if (standardSetIDs.Count > 0)
                                    {
                                        StandardSetService serviceStandardSet = new StandardSetService();
                                        StandardSetDetailService standardSetDetailService = new StandardSetDetailService();
                                        standardSetSOs = serviceStandardSet.GetManyStandardSets(standardSetIDs);
                                        foreach (var standardSetSO in standardSetSOs)
                                        {
                                            // One detail query per set, each with a one-element ID
                                            // list. The indexer assignment means a set listed
                                            // twice is fetched twice and the second result
                                            // replaces the first.
                                            keyStandardSOs[standardSetSO.StandardSetID] = standardSetDetailService.GetStandardSOsByStandardSetIds(new List<string>() { standardSetSO.StandardSetID.ToString() });
                                        }
                                    }
                                }
                                foreach (var masterConfigMappingSO in masterConfigMappingSOs.Where(m => m.Target == "StandardSet"))
                                {
                                    index = objs.FindIndex(p => p.ChartConfigurationID.ToString() == masterConfigMappingSO.SourceID);
                                    StandardSetSO objFind = standardSetSOs?.FirstOrDefault(s => s.StandardSetID.ToString() == masterConfigMappingSO.TargetID);
                                    if (index >= 0 && objFind != null)
                                    {
                                        if (objs[index].StandardSetSOs == null)
                                        {
                                            objs[index].StandardSetSOs = new List<StandardSetSO>();
                                        }
                                        objs[index].StandardSetSOs.Add(objFind);

                                        // Because direct Standard mappings were handled earlier in
                                        // this case, a set's standards are appended after them.
                                        // Example: a chart mapped to Standard 3 and to set 5
                                        // holding standards 7 and 8 ends with StandardSOs [3, 7,
                                        // 8]; entries are not de-duplicated.
                                        if (keyStandardSOs.TryGetValue(objFind.StandardSetID, out List<StandardSO> standardSOs_))
                                        {
                                            if (objs[index].StandardSOs == null)
                                            {
                                                objs[index].StandardSOs = new List<StandardSO>();
                                            }
                                            objs[index].StandardSOs.AddRange(standardSOs_);
                                        }
                                    }
                                }
                                break;
                            // ChartConfigurationTestItem: test items are not reached through
                            // mappings but fetched directly by the found chart IDs, with the
                            // "ChartConfigurationID" field name, in one batch.
                            case "ChartConfigurationTestItem":
                                //Get all Chart Configuration Test Items
                                List<ChartConfigurationTestItemSO> chartConfigurationTestItemSOs = null;
                                if (items.ContainsKey("ChartConfigurationID") && items["ChartConfigurationID"] != null)
                                {
                                    ChartConfigurationTestItemService service = new ChartConfigurationTestItemService();
                                    chartConfigurationTestItemSOs = service.GetManyChartConfigurationTestItemByIDs(items["ChartConfigurationID"], "ChartConfigurationID");
                                }

                                //Set Chart Configuration Test Item
                                if (chartConfigurationTestItemSOs != null && chartConfigurationTestItemSOs.Count() > 0)
                                {
                                    foreach (var chartConfigurationSO in objs)
                                    {
                                        // Items are grouped per chart by comparing
                                        // ChartConfigurationID values, not strings.
                                        var chartConfigurationTestItemSubSOs = chartConfigurationTestItemSOs.Where(c => c.ChartConfigurationID == chartConfigurationSO.ChartConfigurationID);
                                        if (chartConfigurationTestItemSubSOs != null && chartConfigurationTestItemSubSOs.Count() > 0)
                                        {
                                            if (chartConfigurationSO.ChartConfigurationTestItemSOs == null)
                                            {
                                                chartConfigurationSO.ChartConfigurationTestItemSOs = new List<ChartConfigurationTestItemSO>();
                                            }
                                            // Appends to any list the chart already holds; the
                                            // list is created only for charts that have at least
                                            // one item.
                                            chartConfigurationSO.ChartConfigurationTestItemSOs.AddRange(chartConfigurationTestItemSubSOs);
                                        }
                                    }
                                }
                                break;
                            // UserGroup: uses mappings whose Target is "ChartOwnerUserGroup" and
                            // fetches those groups in one call.
                            case "UserGroup":
                                //No need to check if mappings is null, otherwise wont run
                                _items = masterConfigMappingSOs.Where(mapping => mapping.Target.Equals("ChartOwnerUserGroup"))?.Select(mapping => mapping.TargetID);
                                List<UserGroupSO> userGroupSOs = null;
                                if (_items != null && _items.Count() > 0)
                                {
                                    UserGroupService serviceUserGroup = new UserGroupService();
                                    userGroupSOs = serviceUserGroup.GetUserGroupByManyUserGroupIDs(_items.ToList(),true);
                                }
                                foreach (var masterConfigMappingSO in masterConfigMappingSOs.Where(m => m.Target == "ChartOwnerUserGroup"))
                                {
                                    index = objs.FindIndex(p => p.ChartConfigurationID.ToString() == masterConfigMappingSO.SourceID);
                                    // Where, not FirstOrDefault: every returned group with that ID
                                    // is added. The result is non-null whenever groups were
                                    // fetched, so a matched chart can end with an empty
                                    // UserGroupSOs list rather than null.
                                    IEnumerable<UserGroupSO> objFind = userGroupSOs?.Where(s => s.UserGroupID.ToString() == masterConfigMappingSO.TargetID);
                                    if (index >= 0 && objFind != null)
                                    {
                                        if (objs[index].UserGroupSOs == null)
                                        {
                                            objs[index].UserGroupSOs = new List<UserGroupSO>();
                                        }
                                        objs[index].UserGroupSOs.AddRange(objFind);
                                    }
                                }
                                break;
                        }
                    }
                }
                // The same objects the search produced are returned, now carrying the requested
                // collections.
                return objs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Core search: runs dal.Search, fetches standards with their certificates and CRM
        /// defaults, instruments and schemes for all results in batches, then builds one service
        /// object per row with those attached. When IDsRequired is non-null, items gets one key per
        /// requested name, and only "ChartConfigurationID" is filled with values.
        /// </summary>
        public List<ChartConfigurationSO> ChartConfigurationSearchFunction(WCFSearchParameter parameter, List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // Assigned before any other step, which C# requires of an out parameter on every
                // path that returns normally.
                items = new Dictionary<string, List<string>>();
                bool isIDsRequired = false;

                // Null means no ID collection at all; repeated names are added once because of the
                // ContainsKey check.
                if (IDsRequired != null)
                {
                    isIDsRequired = true;
                    foreach (string id in IDsRequired)
                    {
                        if (!items.ContainsKey(id))
                        {
                            items.Add(id, new List<string>());
                        }
                    }
                }

                List<ChartConfigurationSO> objs = new List<ChartConfigurationSO>();
                ChartConfigurationDataController dal = new ChartConfigurationDataController();
                List<ChartConfiguration> _objs = dal.Search(parameter);

                List<StandardSO> standardSOs = null;
                List<StandardCertSO> standardCertSOs = null;
                List<StandardCRMDefaultSO> standardCRMDefaultSOs = null;
                List<InstrumentSO> instrumentSOs = null;
                List<SchemeSO> schemeSOs = null;

                // Related lookups run only when the search returned rows; with none, all lookup
                // lists stay null and the loop below adds nothing.
                if (_objs != null && _objs.Count > 0)
                {
                    // IDs that are null or not positive are dropped, and duplicates are kept.
                    // Example: StandardIDs [3, null, 0, 3] give [3, 3]. The same filter is used
                    // for instruments and schemes below.
                    List<int> standardIDs = _objs.Where(o => (o.StandardID ?? 0) > 0).Select(o => (int)o.StandardID).ToList();
                    if (standardIDs != null && standardIDs.Count > 0)
                    {
                        List<string> _standardIDs = new List<string>();
                        // The certificate and CRM default services take string IDs, so a string
                        // copy of the list is built alongside the int list.
                        _standardIDs.AddRange(standardIDs.Select(s => s.ToString()));

                        StandardService standardService = new StandardService();
                        standardSOs = standardService.GetManyStandards(standardIDs);

                        StandardCertService standardCertService = new StandardCertService();
                        // Certificates and CRM defaults are fetched only when at least one
                        // standard ID exists, and later matched to a standard by StandardID.
                        standardCertSOs = standardCertService.GetManyStandardCertByStandardID(_standardIDs);

                        StandardCRMDefaultService standardCRMDefaultService = new StandardCRMDefaultService();
                        standardCRMDefaultSOs = standardCRMDefaultService.GetManyStandardCRMDefaultByStandardID(_standardIDs);
                    }

                    List<int> instrumentIDs = _objs.Where(o => (o.InstrumentID ?? 0) > 0).Select(o => (int)o.InstrumentID).ToList();
                    if (instrumentIDs != null && instrumentIDs.Count > 0)
                    {
                        InstrumentService instrumentService = new InstrumentService();
                        instrumentSOs = instrumentService.GetManyInstrument(instrumentIDs);
                    }

                    List<int> schemeIDs = _objs.Where(o => (o.SchemeID ?? 0) > 0).Select(o => (int)o.SchemeID).ToList();
                    if (schemeIDs != null && schemeIDs.Count > 0)
                    {
                        SchemeService schemeService = new SchemeService();
                        // The scheme service takes one comma-joined string. Example: IDs [4, 9]
                        // are sent as "4,9".
                        schemeSOs = schemeService.GetManySchemesBySchemeIDs(string.Join(",", schemeIDs));
                    }
                }

                foreach (ChartConfiguration obj in _objs)
                {
                    ChartConfigurationSO objSO = new ChartConfigurationSO();
                    TranslateChartConfigurationBusinessEntityToServiceObject(obj, ref objSO);

                    if ((objSO.StandardID ?? 0) > 0 && standardSOs != null)
                    {
                        // FirstOrDefault returns the same StandardSO instance for every chart with
                        // that StandardID, so what is attached to it below is shared by all those
                        // charts in the result.
                        StandardSO standardSO = standardSOs.FirstOrDefault(s => s.StandardID == (int)objSO.StandardID);
                        if (standardSO != null)
                        {
                            // Only the first certificate found for the standard is attached; a
                            // standard with none keeps its existing StandardCertSO.
                            StandardCertSO standardCertSO = standardCertSOs?.FirstOrDefault(s => s.StandardID == standardSO.StandardID);
                            if (standardCertSO != null)
                            {
                                standardSO.StandardCertSO = standardCertSO;
                            }
                            
                            // All CRM defaults for the standard are appended to its list, which is
                            // created only when there is at least one.
                            IEnumerable<StandardCRMDefaultSO> standardCRMDefaultSubSOs = standardCRMDefaultSOs?.Where(s => s.StandardID == standardSO.StandardID);
                            if (standardCRMDefaultSubSOs != null && standardCRMDefaultSubSOs.Count() > 0)
                            {
                                if (standardSO.StandardCRMDefaultSOs == null)
                                {
                                    standardSO.StandardCRMDefaultSOs = new List<StandardCRMDefaultSO>();
                                }
                                standardSO.StandardCRMDefaultSOs.AddRange(standardCRMDefaultSubSOs);
                            }

                            // Attached only when the standard was found; otherwise StandardSO
                            // stays as translation left it.
                            objSO.StandardSO = standardSO;
                        }
                    }

                    // Instrument and scheme are attached the same way: positive ID, list loaded,
                    // first match by ID.
                    if ((objSO.InstrumentID ?? 0) > 0 && instrumentSOs != null)
                    {
                        InstrumentSO instrumentSO = instrumentSOs.FirstOrDefault(s => s.InstrumentID == (int)objSO.InstrumentID);
                        if (instrumentSO != null)
                        {
                            objSO.InstrumentSO = instrumentSO;
                        }
                    }

                    if ((objSO.SchemeID ?? 0) > 0 && schemeSOs != null)
                    {
                        SchemeSO schemeSO = schemeSOs.FirstOrDefault(s => s.SchemeID == (int)objSO.SchemeID);
                        if (schemeSO != null)
                        {
                            objSO.SchemeSO = schemeSO;
                        }
                    }

                    objs.Add(objSO);
                    // Each chart's ID string is added in result order, so
                    // items["ChartConfigurationID"] lines up with the returned list.
                    if (isIDsRequired)
                    {
                        foreach (string id in IDsRequired)
                        {
                            // Only this name collects values; any other requested name keeps the
                            // empty list created above.
                            if (id == "ChartConfigurationID")
                            {
                                items[id].Add(objSO.ChartConfigurationID.ToString());
                            }
                        }
                    }
                }
                return objs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        //GetManyByIDsWithDetail includes, gets Standard
        public List<ChartConfigurationSO> GetManyByIDsWithDetail(List<long> ids)
        {
            // Reads the charts for ids, then attaches MasterConfigItemSOs, StandardSOs and
            // StandardSetSOs from the mappings along with each used mapping, the chart's test
            // items, and StandardSO. Unlike the extended search, MasterConfigMappingSOs holds only
            // mappings whose target was found, and a StandardSet mapping adds the set but not its
            // standards.
            List<ChartConfigurationSO> results = new List<ChartConfigurationSO>();
            try
            {
                ChartConfigurationDataController obj = new ChartConfigurationDataController();
                // A requested ID with no row yields no result, but it still takes part in the
                // mapping and test item queries below.
                List<ChartConfiguration> _objs = obj.GetMany(ids);
                
                foreach(var o in _objs)
                {
                    ChartConfigurationSO s = new ChartConfigurationSO();
                    TranslateChartConfigurationBusinessEntityToServiceObject(o, ref s);
                    results.Add(s);
                }

                List<MasterConfigMappingSO> masterConfigMappings = null;
                List<MasterConfigItemSO> masterConfigItemSOs = null;
                List<StandardSO> standardSOs = null;
                List<StandardSetSO> standardSetSOs = null;
                List<ChartConfigurationTestItemSO> chartConfigurationTestItemSOs = null;

                // The input IDs, not the returned charts, become the string keys for the mapping
                // and test item queries; mappings of missing charts are skipped later because
                // FindIndex gives -1.
                List<string> chartConfigurationIDs = new List<string>();
                foreach (long i in ids)
                {
                    chartConfigurationIDs.Add(i.ToString());
                }

                MasterConfigMappingService service = new MasterConfigMappingService();
                // All mappings of the requested charts in one query; the sections below each
                // filter it by Target.
                masterConfigMappings = service.GetManyMasterConfigMappingByIDs(chartConfigurationIDs, "SourceChartConfigurationID");

                IEnumerable<string> _items;
                // Shared by all the matching loops; each assignment from FindIndex overwrites it.
                int index = -1;

                _items = masterConfigMappings.Where(mapping => mapping.Target.Equals("MasterConfigItem"))?.Select(mapping => mapping.TargetID);
                if (_items != null && _items.Count() > 0)
                {
                    List<long> id = new List<long>();
                    foreach (string i in _items)
                    {
                        long _i = -1;
                        // TargetIDs that do not parse as long are dropped before the batch fetch.
                        if (long.TryParse(i, out _i))
                        {
                            id.Add(_i);
                        }
                    }
                    MasterConfigItemService serviceMaster = new MasterConfigItemService();
                    masterConfigItemSOs = serviceMaster.GetManyMasterConfigItem(id.ToList());
                }

                foreach (var masterConfigMappingSO in masterConfigMappings.Where(m => m.Target == "MasterConfigItem"))
                {
                    // Chart and target are matched by ID string; the mapping is recorded on the
                    // chart only when both were found.
                    index = results.FindIndex(p => p.ChartConfigurationID.ToString() == masterConfigMappingSO.SourceID);
                    MasterConfigItemSO objFind = masterConfigItemSOs?.FirstOrDefault(m => m.MasterConfigItemID.ToString() == masterConfigMappingSO.TargetID);
                    if (index >= 0 && objFind != null)
                    {
                        if (results[index].MasterConfigMappingSOs == null)
                        {
                            results[index].MasterConfigMappingSOs = new List<MasterConfigMappingSO>();
                        }
                        results[index].MasterConfigMappingSOs.Add(masterConfigMappingSO);

                        if (results[index].MasterConfigItemSOs == null)
                        {
                            results[index].MasterConfigItemSOs = new List<MasterConfigItemSO>();
                        }
                        results[index].MasterConfigItemSOs.Add(objFind);
                    }
                }


                _items = masterConfigMappings.Where(mapping => mapping.Target.Equals("Standard"))?.Select(mapping => mapping.TargetID);
                if (_items != null && _items.Count() > 0)
                {
                    StandardService serviceStandard = new StandardService();
                    // Standards are fetched by their raw TargetID strings; this list also feeds
                    // the StandardSO assignment at the end of the method.
                    standardSOs = serviceStandard.GetManyStandardsByFieldName(_items.ToList(), "StandardID");
                }
                foreach (var masterConfigMappingSO in masterConfigMappings.Where(m => m.Target == "Standard"))
                {
                    // Same matching as for config items: the mapping and the standard are added to
                    // the chart only when both the chart and the standard were found.
                    index = results.FindIndex(p => p.ChartConfigurationID.ToString() == masterConfigMappingSO.SourceID);
                    StandardSO objFind = standardSOs?.FirstOrDefault(m => m.StandardID.ToString() == masterConfigMappingSO.TargetID);
                    if (index >= 0 && objFind != null)
                    {
                        if (results[index].MasterConfigMappingSOs == null)
                        {
                            results[index].MasterConfigMappingSOs = new List<MasterConfigMappingSO>();
                        }
                        results[index].MasterConfigMappingSOs.Add(masterConfigMappingSO);

                        if (results[index].StandardSOs == null)
                        {
                            results[index].StandardSOs = new List<StandardSO>();
                        }
                        results[index].StandardSOs.Add(objFind);
                    }
                }

                // Set IDs must parse as int; the set service is called only when at least one
                // does.
                _items = masterConfigMappings.Where(mapping => mapping.Target.Equals("StandardSet"))?.Select(mapping => mapping.TargetID);
                if (_items != null && _items.Count() > 0)
                {
                    List<int> standardSetIDs = new List<int>();
                    foreach (string i in _items)
                    {
                        int _i = -1;
                        if (int.TryParse(i, out _i))
                        {
                            standardSetIDs.Add(_i);
                        }
                    }
                    if (standardSetIDs.Count > 0)
                    {
                        StandardSetService serviceStandardSet = new StandardSetService();
                        standardSetSOs = serviceStandardSet.GetManyStandardSets(standardSetIDs);
                    }
                }
                foreach (var masterConfigMappingSO in masterConfigMappings.Where(m => m.Target == "StandardSet"))
                {
                    index = results.FindIndex(p => p.ChartConfigurationID.ToString() == masterConfigMappingSO.SourceID);
                    // Only the set object is attached here; its standards are not added to
                    // StandardSOs in this method.
                    StandardSetSO objFind = standardSetSOs?.FirstOrDefault(m => m.StandardSetID.ToString() == masterConfigMappingSO.TargetID);
                    if (index >= 0 && objFind != null)
                    {
                        if (results[index].MasterConfigMappingSOs == null)
                        {
                            results[index].MasterConfigMappingSOs = new List<MasterConfigMappingSO>();
                        }
                        results[index].MasterConfigMappingSOs.Add(masterConfigMappingSO);

                        if (results[index].StandardSetSOs == null)
                        {
                            results[index].StandardSetSOs = new List<StandardSetSO>();
                        }
                        results[index].StandardSetSOs.Add(objFind);
                    }
                }

                ChartConfigurationTestItemService chartConfigurationTestItemService = new ChartConfigurationTestItemService();
                // Test items are fetched for all requested IDs in one batch and grouped per chart
                // by ChartConfigurationID.
                chartConfigurationTestItemSOs = chartConfigurationTestItemService.GetManyChartConfigurationTestItemByIDs(chartConfigurationIDs, "ChartConfigurationID");

                if (chartConfigurationTestItemSOs != null && chartConfigurationTestItemSOs.Count() > 0)
                {
                    foreach (var chartConfigurationSO in results)
                    {
                        var chartConfigurationTestItemSubSOs = chartConfigurationTestItemSOs.Where(c => c.ChartConfigurationID == chartConfigurationSO.ChartConfigurationID);
                        if (chartConfigurationTestItemSubSOs != null && chartConfigurationTestItemSubSOs.Count() > 0)
                        {
                            if (chartConfigurationSO.ChartConfigurationTestItemSOs == null)
                            {
                                chartConfigurationSO.ChartConfigurationTestItemSOs = new List<ChartConfigurationTestItemSO>();
                            }
                            chartConfigurationSO.ChartConfigurationTestItemSOs.AddRange(chartConfigurationTestItemSubSOs);
                        }
                    }
                }

                //Get Standard, only 1 row
                foreach (var chartConfigurationSO in results.Where(s => s.StandardID.HasValue))
                {
                    // The standard is looked up among those reached through "Standard" mappings,
                    // not fetched by the chart's StandardID. A chart whose StandardID has no
                    // matching mapping gets a null StandardSO, replacing any earlier value.
                    chartConfigurationSO.StandardSO = standardSOs?.FirstOrDefault(s => s.StandardID == (int)chartConfigurationSO.StandardID);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return results;
        }

        /// <summary>
        /// Translates the service object and updates one row; nothing is returned, so fields the
        /// store changes are not sent back.
        /// </summary>
        public void UpdateChartConfiguration(ChartConfigurationSO ChartConfiguration)
        {

            try
            {
                ChartConfiguration _objBE = new ChartConfiguration();
                TranslateChartConfigurationServiceObjectToBusinessEntity(ChartConfiguration, ref _objBE);
                ChartConfigurationDataController obj = new ChartConfigurationDataController();
                obj.UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates every item, then sends them in one UpdateMany call; a null list fails in the
        /// foreach and is logged and rethrown.
        /// </summary>
        public void UpdateManyChartConfiguration(List<ChartConfigurationSO> ChartConfiguration)
        {

            try
            {
                List<ChartConfiguration> _items = new List<ChartConfiguration>();
                foreach(var i in ChartConfiguration)
                {
                    ChartConfiguration _objBE = new ChartConfiguration();
                    TranslateChartConfigurationServiceObjectToBusinessEntity(i, ref _objBE);
                    _items.Add(_objBE);
                }
                ChartConfigurationDataController obj = new ChartConfigurationDataController();
                obj.UpdateMany(_items);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        
        /// <summary>
        /// Sends translated rows to the controller's ProcessManyChartConfigurationXML and returns
        /// service objects built from the rows it returns. ActionRequired is copied by the
        /// translator, and FinalizeChartConfiguration sets it to "Insert" or "Update" before
        /// calling the controller method of the same name.
        /// </summary>
        public List<ChartConfigurationSO> ProcessManyChartConfigurationXML(List<ChartConfigurationSO> items)
        {
            List<ChartConfigurationSO> _results = new List<ChartConfigurationSO>();
            try
            {
                List<ChartConfiguration> _items = new List<ChartConfiguration>();
                foreach (var item in items)
                {
                    ChartConfiguration _obj = new ChartConfiguration();
                    TranslateChartConfigurationServiceObjectToBusinessEntity(item, ref _obj);
                    _items.Add(_obj);
                }
                ChartConfigurationDataController service = new ChartConfigurationDataController();
                List<ChartConfiguration> _objs = service.ProcessManyChartConfigurationXML(_items);
                foreach (var o in _objs)
                {
                    ChartConfigurationSO s = new ChartConfigurationSO();
                    TranslateChartConfigurationBusinessEntityToServiceObject(o, ref s);
                    _results.Add(s);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _results;
        }

        /// <summary>
        /// Passes the whole translated entity to DeleteOne, not just the key.
        /// </summary>
        public void DeleteChartConfiguration(ChartConfigurationSO ChartConfiguration)
        {

            try
            {
                ChartConfiguration _objBE = new ChartConfiguration();
                TranslateChartConfigurationServiceObjectToBusinessEntity(ChartConfiguration, ref _objBE);
                ChartConfigurationDataController obj = new ChartConfigurationDataController();
                obj.DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Translates all items first and deletes them in one DeleteMany call.
        /// </summary>
        public void DeleteManyChartConfiguration(List<ChartConfigurationSO> ChartConfiguration)
        {

            try
            {
                List<ChartConfiguration> _items = new List<ChartConfiguration>();
                foreach (var i in ChartConfiguration)
                {
                    ChartConfiguration _objBE = new ChartConfiguration();
                    TranslateChartConfigurationServiceObjectToBusinessEntity(i, ref _objBE);
                    _items.Add(_objBE);
                }
                ChartConfigurationDataController obj = new ChartConfigurationDataController();
                obj.DeleteMany(_items);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        
        /// <summary>
        /// Copies the scalar fields from an entity onto an existing service object in place; when
        /// either argument is null it does nothing. Related collections such as StandardSO or
        /// MasterConfigMappingSOs are not touched and are filled by callers. A field added to the
        /// entity must be added here and in the reverse translator.
        /// </summary>
        private void TranslateChartConfigurationBusinessEntityToServiceObject(ChartConfiguration _objBE, ref ChartConfigurationSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {
                // RCount and ActionRequired travel with the data, so row counts and per-row
                // actions survive both directions of translation.
                _objSO.RCount = _objBE.RCount;
                _objSO.ChartConfigurationID = _objBE.ChartConfigurationID;
                _objSO.Name = _objBE.Name;
                _objSO.Description = _objBE.Description;
                _objSO.InstrumentID = _objBE.InstrumentID;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.Owners = _objBE.Owners;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.StandardID = _objBE.StandardID;
                _objSO.StandardSetID = _objBE.StandardSetID;
                _objSO.ChartValue = _objBE.ChartValue;
                _objSO.AlphaTCritical = _objBE.AlphaTCritical;
                _objSO.AlphaFCritical = _objBE.AlphaFCritical;
                _objSO.ChartTypeID = _objBE.ChartTypeID;
                _objSO.ControlStrategyID = _objBE.ControlStrategyID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.Active = _objBE.Active;
                _objSO.Flags = _objBE.Flags;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }
        
        /// <summary>
        /// Reverse of the entity-to-service copy with the same field list; the target entity is
        /// filled in place, and a null argument makes it a no-op.
        /// </summary>
        private void TranslateChartConfigurationServiceObjectToBusinessEntity(ChartConfigurationSO _objSO, ref ChartConfiguration _objBE)
        {
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.ChartConfigurationID = _objSO.ChartConfigurationID;
                _objBE.Name = _objSO.Name;
                _objBE.Description = _objSO.Description;
                _objBE.InstrumentID = _objSO.InstrumentID;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.Owners = _objSO.Owners;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.StandardID = _objSO.StandardID;
                _objBE.StandardSetID = _objSO.StandardSetID;
                _objBE.ChartValue = _objSO.ChartValue;
                _objBE.AlphaTCritical = _objSO.AlphaTCritical;
                _objBE.AlphaFCritical = _objSO.AlphaFCritical;
                _objBE.ChartTypeID = _objSO.ChartTypeID;
                _objBE.ControlStrategyID = _objSO.ControlStrategyID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.Active = _objSO.Active;
                _objBE.Flags = _objSO.Flags;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }

        #region Finalize
        //Old Method  
        public List<ChartConfigurationSO> FinalizeChartConfiguration_Old(ChartConfigurationSO chartConfigurationSO, int hasFinalizedFlag, string finalizedBy, DateTime? finalizedOn)
        {
            // Earlier finalize variant. It merges direct Standards and the standards of mapped
            // StandardSets into one list. With one standard the draft is updated in place; with
            // more, the draft keeps the first standard and new charts are inserted for the rest.
            // Test items are moved to the new charts and config items copied. The result is reread
            // with details.
            List<ChartConfigurationSO> chartConfigurationSOs = new List<ChartConfigurationSO>();

            //Our Assumptions:
            //From UI, chartConfigurationSO:
            //1. For Plained Chart, Standard and StandardSet should be null
            //2. For QC Test, either Standard or StandardSet will have data, cannot be both.
            //   So Either Standard or StandardSet mappings will have data.
            try
            {
                MasterConfigMappingService masterConfigMappingService = new MasterConfigMappingService();
                List<string> chartConfigurationIDs = new List<string>();
                chartConfigurationIDs.Add(chartConfigurationSO.ChartConfigurationID.ToString());
                // The draft's mappings are fetched once; they drive the standard list and, later,
                // the mapping changes.
                var masterConfigMappings = masterConfigMappingService.GetManyMasterConfigMappingByIDs(chartConfigurationIDs, "SourceChartConfigurationID");
                List<MasterConfigItemSO> masterConfigItems = new List<MasterConfigItemSO>();
                List<StandardSO> standardSOs = null;
                List<StandardSetSO> standardSetSOs = null;

                //1. Check if MasterConfigItems has more than 1 row or not
                IEnumerable<string> items = masterConfigMappings.Where(mapping => mapping.Target.Equals("MasterConfigItem"))?.Select(mapping => mapping.TargetID);
                // Mapped config items are fetched only when such mappings exist; otherwise the
                // empty list makes the copy loops below run zero times.
                if (items != null && items.Count() > 0)
                {
                    List<long> ids = new List<long>();
                    foreach (string i in items)
                    {
                        long _i = -1;
                        if (long.TryParse(i, out _i))
                        {
                            ids.Add(_i);
                        }
                    }
                    MasterConfigItemService serviceMaster = new MasterConfigItemService();
                    masterConfigItems = serviceMaster.GetManyMasterConfigItem(ids.ToList());
                }

                //1.5. Get Standards in 1 list
                List<string> standardIDs = new List<string>();
                // Direct Standard TargetIDs are kept as strings for the field-name lookup.
                items = masterConfigMappings.Where(mapping => mapping.Target.Equals("Standard"))?.Select(mapping => mapping.TargetID);
                if (items != null && items.Count() > 0)
                {
                    foreach (string i in items)
                    {
                        standardIDs.Add(i);
                    }
                }
                items = masterConfigMappings.Where(mapping => mapping.Target.Equals("StandardSet"))?.Select(mapping => mapping.TargetID);
                List<int> standardSetIDs = new List<int>();
                if (items != null && items.Count() > 0)
                {
                    foreach (string i in items)
                    {
                        int _i = -1;
                        if (int.TryParse(i, out _i))
                        {
                            standardSetIDs.Add(_i);
                        }
                    }

                    //2. StandardSet needs to be queried first, because no way to check cardinality by SQL SP
                    //beside we cannot pass a table valued parameter through a DALUtil
                    //so we get all Standard IDs in a list and send a list to SP
                    StandardSetService serviceStandardSet = new StandardSetService();
                    // Each set's detail rows add their StandardIDs to the same list, so sets are
                    // flattened into standards. Example: a mapping to Standard "3" plus set 5
                    // holding 7 and 8 gives ["3", "7", "8"].
                    standardSetSOs = serviceStandardSet.GetManyStandardSets(standardSetIDs);
                    if (standardSetSOs != null && standardSetSOs.Count() > 0)
                    {
                        foreach (var s in standardSetSOs)
                        {
                            if (s.StandardSetDetailSOs != null && s.StandardSetDetailSOs.Count() > 0)
                            {
                                foreach (var sd in s.StandardSetDetailSOs)
                                {
                                    standardIDs.Add(sd.StandardID.ToString());
                                }
                            }
                        }
                    }
                }
                if (standardIDs != null && standardIDs.Count() > 0)
                {
                    StandardService serviceStandard = new StandardService();
                    // One batch fetch of all collected standards; its count chooses the branch
                    // below.
                    standardSOs = serviceStandard.GetManyStandardsByFieldName(standardIDs.ToList(), "StandardID");
                }

                /////////////////////////
                /// In StandardSO, since we have concrete object instead of just ID, we don have queried multiple StandardIDs in one go
                /// So we need to do awkward loops, which involves multiple DB queries
                /// Also, we need to do a multiple ID collection query before set the key
                /// But because we need a star, SP is out of question.
                /// Have to use DALUtil here (... and in StandardSetSO
                /////////////////////////

                //Approach: If record = 0, pass-through
                //If record = 1, use standard, update the row
                //If record > 1, insert multiple rows for multiple standards
                if (standardSOs != null)
                {
                    //(Insert, Update) -> Update
                    //(Insert, Insert) -> Insert
                    if (standardSOs.Count == 1)
                    {
                        // Single standard: the draft itself takes the standard, so no new chart is
                        // created.
                        chartConfigurationSO.StandardID = standardSOs.First().StandardID;
                        chartConfigurationSO.LastUpdatedBy = finalizedBy;
                        chartConfigurationSO.LastUpdatedOn = finalizedOn;
                        // Existing flags are kept and the finalized flag is ORed in, with null
                        // treated as 0. Example: Flags 2 with hasFinalizedFlag 4 gives 6.
                        chartConfigurationSO.Flags = (chartConfigurationSO.Flags ?? 0) | hasFinalizedFlag;

                        UpdateChartConfiguration(chartConfigurationSO);

                        chartConfigurationSOs.Add(chartConfigurationSO);
                    }
                    else if (standardSOs.Count > 1)
                    {
                        ChartConfigurationTestItemService chartConfigurationTestItemService = new ChartConfigurationTestItemService();
                        // The draft's test items are loaded only when the draft has to be split.
                        var chartConfigurationTestItems = chartConfigurationTestItemService.GetManyChartConfigurationTestItemByIDs(chartConfigurationIDs, "ChartConfigurationID");
                        
                        List<ChartConfiguration> chartConfigurationBEs = new List<ChartConfiguration>();
                        for (int i = 0; i < standardSOs.Count(); i++)
                        {
                            StandardSO standardSO = standardSOs[i];
                            // The first standard reuses the draft's key with "Update"; every later
                            // standard becomes a new row with "Insert".
                            if (i == 0)
                            {
                                //Just update the master configItem
                                ChartConfiguration chartConfigurationBE = new ChartConfiguration();
                                TranslateChartConfigurationServiceObjectToBusinessEntity(chartConfigurationSO, ref chartConfigurationBE);

                                // Setting StandardID on the service object as well matters later,
                                // where Standard mappings are compared with it to decide which
                                // ones to move.
                                chartConfigurationSO.StandardID = standardSO.StandardID;
                                // Each chart name gets the standard's name appended. Example: "pH
                                // Chart" with standard "Buffer 7" becomes "pH Chart-Buffer 7".
                                chartConfigurationBE.Name = string.Format("{0}-{1}", chartConfigurationSO.Name, standardSO.StandardName);
                                chartConfigurationBE.StandardID = standardSO.StandardID;
                                chartConfigurationBE.Flags = (chartConfigurationBE.Flags ?? 0) | hasFinalizedFlag;
                                chartConfigurationBE.LastUpdatedBy = finalizedBy;
                                chartConfigurationBE.LastUpdatedOn = finalizedOn;
                                chartConfigurationBE.ActionRequired = "Update";

                                chartConfigurationBEs.Add(chartConfigurationBE);
                            }

                            else
                            {
                                ChartConfiguration chartConfigurationBE = new ChartConfiguration();
                                TranslateChartConfigurationServiceObjectToBusinessEntity(chartConfigurationSO, ref chartConfigurationBE);

                                //Key
                                chartConfigurationBE.ChartConfigurationID = -1;

                                //Get from the other queries, this is an insert
                                chartConfigurationBE.Name = string.Format("{0}-{1}", chartConfigurationSO.Name, standardSO.StandardName);
                                chartConfigurationBE.StandardID = standardSO.StandardID;
                                // Inserted rows take only the finalized flag; the draft's other
                                // flag bits are not carried over, unlike the updated first row.
                                chartConfigurationBE.Flags = hasFinalizedFlag;
                                chartConfigurationBE.CreatedOn = finalizedOn;
                                chartConfigurationBE.CreatedBy = finalizedBy;
                                chartConfigurationBE.ActionRequired = "Insert";

                                chartConfigurationBEs.Add(chartConfigurationBE);
                            }
                        }

                        if (chartConfigurationBEs.Count > 0)
                        {
                            // Inserts and the update go in one batch; the code then uses the keys
                            // on the returned rows to link children.
                            List<ChartConfiguration> _chartConfigurations = new ChartConfigurationDataController().ProcessManyChartConfigurationXML(chartConfigurationBEs);
                            List<ChartConfigurationTestItem> chartConfigurationTestItemSOs = new List<ChartConfigurationTestItem>();
                            List<MasterConfigItem> masterConfigItemSOs = new List<MasterConfigItem>();
                            List<MasterConfigMapping> masterConfigMappingSOs = new List<MasterConfigMapping>();
                            MasterConfigItemService serviceMasterConfigItem = new MasterConfigItemService();
                            MasterConfigMappingService serviceMasterConfigMapping = new MasterConfigMappingService();

                            // Every returned row, including the updated draft, goes into the
                            // result list that is reread at the end.
                            foreach (var _chartConfiguration in _chartConfigurations)
                            {
                                ChartConfigurationSO chartConfigurationSO_ = new ChartConfigurationSO();
                                TranslateChartConfigurationBusinessEntityToServiceObject(_chartConfiguration, ref chartConfigurationSO_);
                                chartConfigurationSOs.Add(chartConfigurationSO_);
                            }

                            // The draft's own row is excluded by ID, so only the inserted charts
                            // receive test items and config item copies.
                            foreach (var flattenChartConfiguration in _chartConfigurations.Where(c => c.ChartConfigurationID != chartConfigurationSO.ChartConfigurationID))
                            {
                                var flattenChartConfigurationTestItems = chartConfigurationTestItems?.Where(c => c.StandardID == flattenChartConfiguration.StandardID);
                                if (flattenChartConfigurationTestItems != null && flattenChartConfigurationTestItems.Count() > 0)
                                {
                                    foreach (var flattenChartConfigurationTestItem in flattenChartConfigurationTestItems)
                                    {
                                        ChartConfigurationTestItem _chartConfigurationTestItem = new ChartConfigurationTestItem();
                                        // The test item keeps its own key and is marked "Update"
                                        // with the new chart's ID, so the draft's row is
                                        // reassigned to that chart rather than copied.
                                        chartConfigurationTestItemService.TranslateChartConfigurationTestItemServiceObjectToBusinessEntity(flattenChartConfigurationTestItem, ref _chartConfigurationTestItem);

                                        _chartConfigurationTestItem.ChartConfigurationID = flattenChartConfiguration.ChartConfigurationID;
                                        _chartConfigurationTestItem.ActionRequired = "Update";

                                        chartConfigurationTestItemSOs.Add(_chartConfigurationTestItem);
                                    }
                                }

                                // Every inserted chart gets one copy of each mapped config item.
                                // Example: 2 new charts and 3 items give 6 insert rows.
                                foreach (var masterConfigItem in masterConfigItems)
                                {
                                    MasterConfigItem _masterConfigItem = new MasterConfigItem();
                                    serviceMasterConfigItem.TranslateMasterConfigItemServiceObjectToBusinessEntity(masterConfigItem, ref _masterConfigItem);

                                    _masterConfigItem.MasterConfigItemID = -1;
                                    _masterConfigItem.ActionRequired = "Insert";

                                    masterConfigItemSOs.Add(_masterConfigItem);
                                }
                            }

                            if (chartConfigurationTestItemSOs.Count > 0)
                            {
                                new ChartConfigurationTestItemDataController().ProcessManyChartConfigurationTestItemXML(chartConfigurationTestItemSOs);
                            }

                            if (masterConfigItemSOs.Count > 0)
                            {
                                // The saved copies come back with their keys; they are linked to
                                // charts below.
                                List<MasterConfigItem> _masterConfigItemSOs = new MasterConfigItemDataController().ProcessManyMasterConfigItemXML(masterConfigItemSOs);
                                if (_masterConfigItemSOs != null && _masterConfigItemSOs.Count() > 0)
                                {
                                    var flattenedChartConfigurations = _chartConfigurations.Where(c => c.ChartConfigurationID != chartConfigurationSO.ChartConfigurationID);
                                    foreach (var masterConfigItem in masterConfigItems)
                                    {
                                        // The copies of one original item are found by comparing
                                        // five fields with it, since the copies have new keys.
                                        var _masterConfigItemSubSOs = _masterConfigItemSOs.Where(m => m.Name == masterConfigItem.Name
                                                                                            && m.Description == masterConfigItem.Description
                                                                                            && m.MasterConfigTypeID == masterConfigItem.MasterConfigTypeID
                                                                                            && m.MasterConfigDataCategory == masterConfigItem.MasterConfigDataCategory
                                                                                            && m.MasterConfigDataType == masterConfigItem.MasterConfigDataType);
                                        //MasterConfigItem either should be the same, or could have a case missing
                                        if (_masterConfigItemSubSOs != null && flattenedChartConfigurations != null && _masterConfigItemSubSOs.Count() == flattenedChartConfigurations.Count())
                                        {
                                            //flattenedChartConfigurations, _masterConfigItemSubSOs should have same number of rows, both are the chartConfigurations for flattened standards
                                            for (int j = 0; j < flattenedChartConfigurations.Count(); j++)
                                            {
                                                // Copies and charts are paired by position, only
                                                // when their counts match, so the j-th copy is
                                                // linked to the j-th inserted chart. Example: charts
                                                // A and B with copies X1 and X2 give A→X1 and B→X2.
                                                MasterConfigItem _masterConfigItemSubSO = _masterConfigItemSubSOs.ToList()[j];
                                                ChartConfiguration _chartConfigurationSubSO = flattenedChartConfigurations.ToList()[j];
                                                MasterConfigMapping masterConfigMappingSO = new MasterConfigMapping()
                                                {
                                                    Source = "ChartConfiguration",
                                                    SourceID = (_chartConfigurationSubSO.ChartConfigurationID).ToString(),
                                                    Target = "MasterConfigItem",
                                                    TargetID = (_masterConfigItemSubSO.MasterConfigItemID).ToString(),
                                                    ActionRequired = "Insert"
                                                };
                                                masterConfigMappingSOs.Add(masterConfigMappingSO);
                                            }
                                        }
                                    }
                                }
                            }

                            // Standard mappings that no longer point at the draft's standard are
                            // moved: the old mapping is marked "Delete" and a new mapping from the
                            // inserted chart with that standard is added.
                            foreach (var masterConfigMapping in masterConfigMappings.Where(m => m.Target == "Standard"))
                            {
                                // A null StandardID compares as "-1" through GetValueOrDefault, so
                                // the comparison never throws.
                                if (masterConfigMapping.TargetID != chartConfigurationSO.StandardID.GetValueOrDefault(-1).ToString())
                                {
                                    ChartConfiguration objFind = _chartConfigurations.FirstOrDefault(c => c.StandardID.GetValueOrDefault(-1).ToString() == masterConfigMapping.TargetID);
                                    if (objFind != null)
                                    {
                                        MasterConfigMapping deletedMasterConfigMapping = new MasterConfigMapping();
                                        // This marks the object in masterConfigMappings itself
                                        // before it is translated into the batch.
                                        masterConfigMapping.ActionRequired = "Delete";
                                        serviceMasterConfigMapping.TranslateMasterConfigMappingServiceObjectToBusinessEntity(masterConfigMapping, ref deletedMasterConfigMapping);
                                        masterConfigMappingSOs.Add(deletedMasterConfigMapping);

                                        MasterConfigMapping masterConfigMappingSO = new MasterConfigMapping()
                                        {
                                            Source = "ChartConfiguration",
                                            SourceID = (objFind.ChartConfigurationID).ToString(),
                                            Target = "Standard",
                                            TargetID = objFind.StandardID.GetValueOrDefault(-1).ToString(),
                                            ActionRequired = "Insert"
                                        };
                                        masterConfigMappingSOs.Add(masterConfigMappingSO);
                                    }
                                }
                            }

                            if (masterConfigMappingSOs.Count() > 0)
                            {
                                MasterConfigMappingDataController masterConfigMappingDataController = new MasterConfigMappingDataController();
                                // Mapping inserts and deletes are sent in one batch.
                                masterConfigMappingDataController.ProcessManyMasterConfigMappingXML(masterConfigMappingSOs);
                            }
                        }
                    }
                }

                // Every result is reread by ID so callers get the mappings, items and standards
                // attached by GetManyByIDsWithDetail.
                chartConfigurationSOs = GetManyByIDsWithDetail(chartConfigurationSOs.Select(f => f.ChartConfigurationID).ToList());
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return chartConfigurationSOs;
        }

        /// <summary>
        /// Finalizing splits a draft chart into new charts, one for each Standard mapped to it and
        /// one for each StandardSet mapped to it. Every new chart is inserted with its own key, and
        /// the test items and config items are copied onto it. After that the draft, its test
        /// items, its mappings and its config items are deleted. The method returns the new charts,
        /// read back with their details. A draft mapped to neither is kept and returned as it is.
        /// </summary>
        public List<ChartConfigurationSO> FinalizeChartConfiguration(ChartConfigurationSO chartConfigurationSO, int hasFinalizedFlag, string finalizedBy, DateTime? finalizedOn)
        {
            // Collects the inserted charts from both branches below; its contents decide whether
            // the draft is deleted.
            List<ChartConfigurationSO> chartConfigurationSOs = new List<ChartConfigurationSO>();

            //Our Assumptions:
            //From UI, chartConfigurationSO:
            //1. For Plained Chart, Standard and StandardSet should be null
            //2. For QC Test, either Standard or StandardSet will have data, cannot be both.
            //   So Either Standard or StandardSet mappings will have data.
            try
            {
                ChartConfigurationTestItemService chartConfigurationTestItemService = new ChartConfigurationTestItemService();
                List<string> chartConfigurationIDs = new List<string>();
                chartConfigurationIDs.Add(chartConfigurationSO.ChartConfigurationID.ToString());
                // The draft's test items are loaded once: copies are made from them, and the same
                // list is deleted at the end.
                var chartConfigurationTestItems = chartConfigurationTestItemService.GetManyChartConfigurationTestItemByIDs(chartConfigurationIDs, "ChartConfigurationID");

                MasterConfigMappingService masterConfigMappingService = new MasterConfigMappingService();
                // The full mapping list is read once; the end of the method deletes exactly these
                // rows.
                var masterConfigMappings = masterConfigMappingService.GetManyMasterConfigMappingByIDs(chartConfigurationIDs, "SourceChartConfigurationID");
                // Starts empty so that, with no config item mappings, the copy loops run zero
                // times and the final delete receives an empty list.
                List<MasterConfigItemSO> masterConfigItems = new List<MasterConfigItemSO>();
                List<StandardSO> standardSOs = null;
                List<StandardSetSO> standardSetSOs = null;

                //1. Check if MasterConfigItems has more than 1 row or not
                IEnumerable<string> items = masterConfigMappings.Where(mapping => mapping.Target.Equals("MasterConfigItem"))?.Select(mapping => mapping.TargetID);
                if (items != null && items.Count() > 0)
                {
                    List<long> ids = new List<long>();
                    foreach (string i in items)
                    {
                        long _i = -1;
                        // TargetIDs that do not parse as long are dropped before fetching the
                        // items.
                        if (long.TryParse(i, out _i))
                        {
                            ids.Add(_i);
                        }
                    }
                    MasterConfigItemService serviceMaster = new MasterConfigItemService();
                    masterConfigItems = serviceMaster.GetManyMasterConfigItem(ids.ToList());
                }

                //1.5. Get Standards in 1 list
                List<string> standardIDs = new List<string>();
                // Direct Standard targets only; in this version a set's standards are not merged
                // into this list but produce their own chart.
                items = masterConfigMappings.Where(mapping => mapping.Target.Equals("Standard"))?.Select(mapping => mapping.TargetID);
                if (items != null && items.Count() > 0)
                {
                    foreach (string i in items)
                    {
                        standardIDs.Add(i);
                    }
                }
                if (standardIDs != null && standardIDs.Count() > 0)
                {
                    StandardService serviceStandard = new StandardService();
                    // Fetched only when Standard mappings exist; otherwise standardSOs stays null
                    // and the Standard branch is skipped.
                    standardSOs = serviceStandard.GetManyStandardsByFieldName(standardIDs.ToList(), "StandardID");
                }
                items = masterConfigMappings.Where(mapping => mapping.Target.Equals("StandardSet"))?.Select(mapping => mapping.TargetID);
                List<int> standardSetIDs = new List<int>();
                if (items != null && items.Count() > 0)
                {
                    foreach (string i in items)
                    {
                        int _i = -1;
                        // Set IDs must parse as int; the set service is called whenever at least
                        // one set mapping exists.
                        if (int.TryParse(i, out _i))
                        {
                            standardSetIDs.Add(_i);
                        }
                    }

                    StandardSetService serviceStandardSet = new StandardSetService();
                    standardSetSOs = serviceStandardSet.GetManyStandardSets(standardSetIDs);
                }

                /////////////////////////
                /// In StandardSO, since we have concrete object instead of just ID, we don have queried multiple StandardIDs in one go
                /// So we need to do awkward loops, which involves multiple DB queries
                /// Also, we need to do a multiple ID collection query before set the key
                /// But because we need a star, SP is out of question.
                /// Have to use DALUtil here (... and in StandardSetSO
                /////////////////////////

                ChartConfigurationService serviceChartConfigurationService = new ChartConfigurationService();
                // Used both to translate config items for copying and to delete the draft's items
                // at the end.
                MasterConfigItemService serviceMasterConfigItem = new MasterConfigItemService();

                //Approach: If record = 0, pass-through
                //If record = 1, use standard, insert one row
                //If record > 1, insert multiple rows for multiple standards
                if (standardSOs != null && standardSOs.Count > 0)
                {
                    // One new chart row per standard, each copied from the draft and then
                    // overridden.
                    List<ChartConfiguration> chartConfigurationBEs = new List<ChartConfiguration>();
                    for (int i = 0; i < standardSOs.Count(); i++)
                    {
                        StandardSO standardSO = standardSOs[i];
                        ChartConfiguration chartConfigurationBE = new ChartConfiguration();
                        // The translator copies every draft field, including audit fields; only
                        // the fields set below differ on the new row.
                        TranslateChartConfigurationServiceObjectToBusinessEntity(chartConfigurationSO, ref chartConfigurationBE);

                        //Key
                        chartConfigurationBE.ChartConfigurationID = -1;

                        //Get from the other queries, this is an insert
                        chartConfigurationBE.Name = string.Format("{0}-{1}", chartConfigurationSO.Name, standardSO.StandardName);
                        chartConfigurationBE.StandardID = standardSO.StandardID;
                        // Cleared so that a standard chart never carries the draft's set.
                        chartConfigurationBE.StandardSetID = null;
                        // Flags are replaced, not merged. Example: draft Flags 6 with
                        // hasFinalizedFlag 1 gives the new chart Flags 1.
                        chartConfigurationBE.Flags = hasFinalizedFlag;
                        chartConfigurationBE.CreatedOn = finalizedOn;
                        chartConfigurationBE.CreatedBy = finalizedBy;
                        chartConfigurationBE.ActionRequired = "Insert";

                        chartConfigurationBEs.Add(chartConfigurationBE);
                    }

                    if (chartConfigurationBEs.Count > 0)
                    {
                        // All standard charts are inserted in one batch; the returned rows carry
                        // the keys used to link test items, config items and mappings.
                        List<ChartConfiguration> _chartConfigurations = new ChartConfigurationDataController().ProcessManyChartConfigurationXML(chartConfigurationBEs);
                        List<ChartConfigurationTestItem> chartConfigurationTestItemSOs = new List<ChartConfigurationTestItem>();
                        List<MasterConfigItem> masterConfigItemSOs = new List<MasterConfigItem>();
                        List<MasterConfigMapping> masterConfigMappingSOs = new List<MasterConfigMapping>();
                        foreach (var _chartConfiguration in _chartConfigurations)
                        {
                            ChartConfigurationSO chartConfigurationSO_ = new ChartConfigurationSO();
                            TranslateChartConfigurationBusinessEntityToServiceObject(_chartConfiguration, ref chartConfigurationSO_);
                            chartConfigurationSOs.Add(chartConfigurationSO_);
                        }

                        foreach (var processChartConfiguration in _chartConfigurations)
                        {
                            // Only the draft's test items whose StandardID equals this chart's
                            // standard are copied; items for other standards go to their own
                            // chart.
                            var flattenChartConfigurationTestItems = chartConfigurationTestItems?.Where(c => c.StandardID == processChartConfiguration.StandardID);
                            if (flattenChartConfigurationTestItems != null && flattenChartConfigurationTestItems.Count() > 0)
                            {
                                foreach (var flattenChartConfigurationTestItem in flattenChartConfigurationTestItems)
                                {
                                    ChartConfigurationTestItem _chartConfigurationTestItem = new ChartConfigurationTestItem();
                                    chartConfigurationTestItemService.TranslateChartConfigurationTestItemServiceObjectToBusinessEntity(flattenChartConfigurationTestItem, ref _chartConfigurationTestItem);

                                    // Key -1 with "Insert" makes each copy a new row, so the
                                    // draft's original items stay until the final delete.
                                    _chartConfigurationTestItem.ChartConfigurationTestItemID = -1;
                                    _chartConfigurationTestItem.ChartConfigurationID = processChartConfiguration.ChartConfigurationID;
                                    _chartConfigurationTestItem.ActionRequired = "Insert";

                                    chartConfigurationTestItemSOs.Add(_chartConfigurationTestItem);
                                }
                            }

                            // Every new chart gets one copy of each mapped config item. Example: 3
                            // charts and 2 items give 6 insert rows.
                            foreach (var masterConfigItem in masterConfigItems)
                            {
                                MasterConfigItem _masterConfigItem = new MasterConfigItem();
                                serviceMasterConfigItem.TranslateMasterConfigItemServiceObjectToBusinessEntity(masterConfigItem, ref _masterConfigItem);

                                _masterConfigItem.MasterConfigItemID = -1;
                                _masterConfigItem.ActionRequired = "Insert";

                                masterConfigItemSOs.Add(_masterConfigItem);
                            }
                        }

                        if (chartConfigurationTestItemSOs.Count > 0)
                        {
                            new ChartConfigurationTestItemDataController().ProcessManyChartConfigurationTestItemXML(chartConfigurationTestItemSOs);
                        }

                        if (masterConfigItemSOs.Count > 0)
                        {
                            // Saved copies come back with their keys and are matched to charts
                            // below.
                            List<MasterConfigItem> savedMasterConfigItems = new MasterConfigItemDataController().ProcessManyMasterConfigItemXML(masterConfigItemSOs);
                            if (savedMasterConfigItems != null && savedMasterConfigItems.Count() > 0)
                            {
                                foreach (var masterConfigItem in masterConfigItems)
                                {
                                    // Copies of one original are recognised by equal Name,
                                    // Description, MasterConfigTypeID, MasterConfigDataCategory
                                    // and MasterConfigDataType, since their keys are new.
                                    var _masterConfigItemSubSOs = savedMasterConfigItems.Where(m => m.Name == masterConfigItem.Name
                                                                                        && m.Description == masterConfigItem.Description
                                                                                        && m.MasterConfigTypeID == masterConfigItem.MasterConfigTypeID
                                                                                        && m.MasterConfigDataCategory == masterConfigItem.MasterConfigDataCategory
                                                                                        && m.MasterConfigDataType == masterConfigItem.MasterConfigDataType);
                                    //MasterConfigItem either should be the same, or could have a case missing
                                    if (_masterConfigItemSubSOs != null && _chartConfigurations != null && _masterConfigItemSubSOs.Count() == _chartConfigurations.Count())
                                    {
                                        //_chartConfigurations, _masterConfigItemSubSOs should have same number of rows, both are the chartConfigurations for flattened standards
                                        for (int j = 0; j < _chartConfigurations.Count(); j++)
                                        {
                                            // Copies and charts are paired by position, only when
                                            // their counts match, so the j-th copy is linked to
                                            // the j-th chart. Example: charts A and B with copies
                                            // X1 and X2 give A→X1 and B→X2.
                                            MasterConfigItem _masterConfigItemSubSO = _masterConfigItemSubSOs.ToList()[j];
                                            ChartConfiguration _chartConfigurationSubSO = _chartConfigurations.ToList()[j];
                                            MasterConfigMapping masterConfigMappingSO = new MasterConfigMapping()
                                            {
                                                Source = "ChartConfiguration",
                                                SourceID = (_chartConfigurationSubSO.ChartConfigurationID).ToString(),
                                                Target = "MasterConfigItem",
                                                TargetID = (_masterConfigItemSubSO.MasterConfigItemID).ToString(),
                                                ActionRequired = "Insert"
                                            };
                                            masterConfigMappingSOs.Add(masterConfigMappingSO);
                                        }
                                    }
                                }
                            }
                        }
                        // Each original Standard mapping is re-created from the new chart that has
                        // that standard; the originals are not changed here but removed by the
                        // final delete.
                        foreach (var masterConfigMapping in masterConfigMappings.Where(m => m.Target == "Standard"))
                        {
                            // A null StandardID becomes "-1" through GetValueOrDefault before the
                            // string comparison.
                            ChartConfiguration objFind = _chartConfigurations.FirstOrDefault(c => c.StandardID.GetValueOrDefault(-1).ToString() == masterConfigMapping.TargetID);
                            if (objFind != null)
                            {
                                MasterConfigMapping masterConfigMappingSO = new MasterConfigMapping()
                                {
                                    Source = "ChartConfiguration",
                                    SourceID = (objFind.ChartConfigurationID).ToString(),
                                    Target = "Standard",
                                    TargetID = objFind.StandardID.GetValueOrDefault(-1).ToString(),
                                    ActionRequired = "Insert"
                                };
                                masterConfigMappingSOs.Add(masterConfigMappingSO);
                            }
                        }

                        if (masterConfigMappingSOs.Count() > 0)
                        {
                            MasterConfigMappingDataController masterConfigMappingDataController = new MasterConfigMappingDataController();
                            // All config item and standard mappings of this branch are sent in one
                            // batch.
                            masterConfigMappingDataController.ProcessManyMasterConfigMappingXML(masterConfigMappingSOs);
                        }
                    }
                }

                // Runs independently of the Standard branch; if a draft has both kinds of mapping,
                // charts from both branches are returned.
                if (standardSetSOs != null && standardSetSOs.Count > 0)
                {
                    // One new chart per mapped standard set, built from the draft like the
                    // standard charts.
                    List<ChartConfiguration> flattenChartConfigurations = new List<ChartConfiguration>();
                    for (int i = 0; i < standardSetSOs.Count(); i++)
                    {
                        StandardSetSO standardSetSO = standardSetSOs[i];
                        //Copy all other rows
                        ChartConfiguration flattenChartConfiguration = new ChartConfiguration();
                        TranslateChartConfigurationServiceObjectToBusinessEntity(chartConfigurationSO, ref flattenChartConfiguration);

                        //Key
                        flattenChartConfiguration.ChartConfigurationID = -1;

                        //Get from the other queries, this is an insert
                        flattenChartConfiguration.Name = string.Format("{0}-{1}", chartConfigurationSO.Name, standardSetSO.StandardSetName);
                        // A set chart carries only its StandardSetID; StandardID is cleared.
                        flattenChartConfiguration.StandardID = null;
                        flattenChartConfiguration.StandardSetID = standardSetSO.StandardSetID;
                        flattenChartConfiguration.Flags = hasFinalizedFlag;
                        flattenChartConfiguration.CreatedOn = finalizedOn;
                        flattenChartConfiguration.CreatedBy = finalizedBy;
                        flattenChartConfiguration.ActionRequired = "Insert";

                        flattenChartConfigurations.Add(flattenChartConfiguration);
                    }

                    if (flattenChartConfigurations.Count > 0)
                    {
                        // All set charts are inserted in one batch; the returned keys drive the
                        // child rows below.
                        List<ChartConfiguration> _chartConfigurations = new ChartConfigurationDataController().ProcessManyChartConfigurationXML(flattenChartConfigurations);
                        List<ChartConfigurationTestItem> chartConfigurationTestItemSOs = new List<ChartConfigurationTestItem>();
                        List<MasterConfigItem> masterConfigItemSOs = new List<MasterConfigItem>();
                        List<MasterConfigMapping> masterConfigMappingSOs = new List<MasterConfigMapping>();

                        foreach (var _chartConfiguration in _chartConfigurations)
                        {
                            ChartConfigurationSO chartConfigurationSO_ = new ChartConfigurationSO();
                            TranslateChartConfigurationBusinessEntityToServiceObject(_chartConfiguration, ref chartConfigurationSO_);
                            chartConfigurationSOs.Add(chartConfigurationSO_);
                        }

                        foreach (var processChartConfiguration in _chartConfigurations)
                        {
                            // Finds the set behind each new chart so its detail rows can select
                            // which test items to copy.
                            StandardSetSO standardSetSO = standardSetSOs?.FirstOrDefault(s => s.StandardSetID == processChartConfiguration.StandardSetID);
                            if (standardSetSO != null)
                            {
                                // Test items for every standard in the set are copied onto the
                                // set's chart. Example: a set holding standards 7 and 8 receives
                                // the draft's test items with StandardID 7 or 8.
                                foreach (StandardSetDetailSO standardSetDetail in standardSetSO.StandardSetDetailSOs)
                                {
                                    var flattenChartConfigurationTestItems = chartConfigurationTestItems?.Where(c => c.StandardID == standardSetDetail.StandardID);
                                    if (flattenChartConfigurationTestItems != null && flattenChartConfigurationTestItems.Count() > 0)
                                    {
                                        foreach (var flattenChartConfigurationTestItem in flattenChartConfigurationTestItems)
                                        {
                                            ChartConfigurationTestItem _chartConfigurationTestItem = new ChartConfigurationTestItem();
                                            chartConfigurationTestItemService.TranslateChartConfigurationTestItemServiceObjectToBusinessEntity(flattenChartConfigurationTestItem, ref _chartConfigurationTestItem);

                                            _chartConfigurationTestItem.ChartConfigurationTestItemID = -1;
                                            _chartConfigurationTestItem.ChartConfigurationID = processChartConfiguration.ChartConfigurationID;
                                            _chartConfigurationTestItem.ActionRequired = "Insert";

                                            chartConfigurationTestItemSOs.Add(_chartConfigurationTestItem);
                                        }
                                    }
                                }
                            }

                            // Config items are copied once per set chart, as in the Standard
                            // branch.
                            foreach (var masterConfigItem in masterConfigItems)
                            {
                                MasterConfigItem _masterConfigItem = new MasterConfigItem();
                                serviceMasterConfigItem.TranslateMasterConfigItemServiceObjectToBusinessEntity(masterConfigItem, ref _masterConfigItem);

                                _masterConfigItem.MasterConfigItemID = -1;
                                _masterConfigItem.ActionRequired = "Insert";

                                masterConfigItemSOs.Add(_masterConfigItem);
                            }
                        }

                        if (chartConfigurationTestItemSOs.Count > 0)
                        {
                            new ChartConfigurationTestItemDataController().ProcessManyChartConfigurationTestItemXML(chartConfigurationTestItemSOs);
                        }

                        if (masterConfigItemSOs.Count > 0)
                        {
                            // This branch saves and matches its own copies, so copies made in the
                            // Standard branch cannot be counted here.
                            List<MasterConfigItem> _savedMasterConfigItems = new MasterConfigItemDataController().ProcessManyMasterConfigItemXML(masterConfigItemSOs);
                            if (_savedMasterConfigItems != null && _savedMasterConfigItems.Count() > 0)
                            {
                                foreach (var masterConfigItem in masterConfigItems)
                                {
                                    var _masterConfigItemSubSOs = _savedMasterConfigItems.Where(m => m.Name == masterConfigItem.Name
                                                                                        && m.Description == masterConfigItem.Description
                                                                                        && m.MasterConfigTypeID == masterConfigItem.MasterConfigTypeID
                                                                                        && m.MasterConfigDataCategory == masterConfigItem.MasterConfigDataCategory
                                                                                        && m.MasterConfigDataType == masterConfigItem.MasterConfigDataType);
                                    //MasterConfigItem either should be the same, or could have a case missing
                                    if (_masterConfigItemSubSOs != null && _chartConfigurations != null && _masterConfigItemSubSOs.Count() == _chartConfigurations.Count())
                                    {
                                        //_chartConfigurations, _masterConfigItemSubSOs should have same number of rows, both are the chartConfigurations for flattened standardsets
                                        for (int j = 0; j < _chartConfigurations.Count(); j++)
                                        {
                                            // Pairing by position again, only when the copy count
                                            // equals this branch's chart count.
                                            MasterConfigItem _masterConfigItemSubSO = _masterConfigItemSubSOs.ToList()[j];
                                            ChartConfiguration _chartConfigurationSubSO = _chartConfigurations.ToList()[j];
                                            MasterConfigMapping masterConfigMappingSO = new MasterConfigMapping()
                                            {
                                                Source = "ChartConfiguration",
                                                SourceID = (_chartConfigurationSubSO.ChartConfigurationID).ToString(),
                                                Target = "MasterConfigItem",
                                                TargetID = (_masterConfigItemSubSO.MasterConfigItemID).ToString(),
                                                ActionRequired = "Insert"
                                            };
                                            masterConfigMappingSOs.Add(masterConfigMappingSO);
                                        }
                                    }
                                }
                            }
                        }

                        // Each original StandardSet mapping is re-created from the new chart
                        // holding that set; a null StandardSetID compares as "-1".
                        foreach (var masterConfigMapping in masterConfigMappings.Where(m => m.Target == "StandardSet"))
                        {
                            ChartConfiguration objFind = _chartConfigurations.FirstOrDefault(c => c.StandardSetID.GetValueOrDefault(-1).ToString() == masterConfigMapping.TargetID);
                            if (objFind != null)
                            {
                                MasterConfigMapping masterConfigMappingSO = new MasterConfigMapping()
                                {
                                    Source = "ChartConfiguration",
                                    SourceID = (objFind.ChartConfigurationID).ToString(),
                                    Target = "StandardSet",
                                    TargetID = objFind.StandardSetID.GetValueOrDefault(-1).ToString(),
                                    ActionRequired = "Insert"
                                };
                                masterConfigMappingSOs.Add(masterConfigMappingSO);
                            }
                        }

                        if (masterConfigMappingSOs.Count() > 0)
                        {
                            MasterConfigMappingDataController masterConfigMappingDataController = new MasterConfigMappingDataController();
                            // This branch's mappings are sent in their own batch.
                            masterConfigMappingDataController.ProcessManyMasterConfigMappingXML(masterConfigMappingSOs);
                        }
                    }
                }

                // A draft with no Standard or StandardSet mappings passes through: no chart replaces
                // it, so it is kept and returned as it is.
                if (chartConfigurationSOs.Count == 0)
                {
                    // The caller's own object is returned, and it is reread by its ID below.
                    chartConfigurationSOs.Add(chartConfigurationSO);
                }
                else
                {
                    //Get ready to delete the chartConfigurationSO, and all the mappings, since we found we have to flatten
                    chartConfigurationTestItemService.DeleteManyChartConfigurationTestItem(chartConfigurationTestItems);
                    // The deletes run only after all inserts, and the chart itself is deleted
                    // last, after the test items, mappings and config items that reference its ID.
                    // An exception part way is logged and rethrown; batches already sent are not
                    // undone by this method.
                    masterConfigMappingService.DeleteManyMasterConfigMapping(masterConfigMappings);
                    serviceMasterConfigItem.DeleteManyMasterConfigItem(masterConfigItems);
                    // A second instance is used, which behaves the same as this one because the
                    // class holds no state.
                    serviceChartConfigurationService.DeleteChartConfiguration(chartConfigurationSO);
                }

                // The result is reread by the IDs of the inserted charts, or of the kept draft, so
                // callers get them with mappings, items and standards attached.
                chartConfigurationSOs = GetManyByIDsWithDetail(chartConfigurationSOs.Select(f => f.ChartConfigurationID).ToList());
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ChartConfigurationService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return chartConfigurationSOs;
        }
        #endregion
    }
}
