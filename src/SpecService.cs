/*
 * Turns Spec service objects into data-layer Spec entities and back, and passes create, read,
 * update, delete and search requests to a SpecDataController that each method creates fresh. Every
 * public operation runs inside a try/catch that logs through BVLogger and rethrows the same
 * exception. Two read paths attach child collections. GetManySpecsByField loads limit types,
 * elements and element limits for all returned spec IDs in bulk, plus eight rule collections when
 * loadDetail is true, then filters each collection per spec. The two-argument SpecSearch uses
 * SpecSearchFunction to gather the spec IDs, loads only the child kinds named in extendedItems,
 * and appends each child to its matching spec. The class keeps no state between calls, and the two
 * translate methods copy the same eighteen scalar fields in opposite directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.Utilities;
using BVLogger = BraveNor.Utilities.BVLogger;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Business logical layer class for Spec to handle all it's related operational and DB CRUD operations
    /// </summary>
    public class SpecService
    {
        #region Methods
        /// <summary>
        /// Inser One Spec Service Object into DB
        /// </summary>
        /// <param name="Spec"></param>
        /// <returns></returns>
        public ServiceObjects.SpecSO InsertSpec(ServiceObjects.SpecSO Spec)
        {
            // Translates the caller's object into a new entity and inserts it. Afterwards only
            // CreatedBy, CreatedOn and SpecID are copied back onto the caller's object, so every
            // other field keeps the value the caller sent, whatever the insert returned.
            try
            {
                // Call this method to trasalet from service object to business entity
                BraveNor.LIMS.DAL.BusinessEntities.Spec objBE_Spec = new DAL.BusinessEntities.Spec();
                // The entity must exist before translation because the translate method only fills
                // a non-null object. If Spec is null, the entity stays blank and is still handed
                // to InsertOne, and the later Spec.CreatedBy assignment then throws
                // NullReferenceException, which is logged and rethrown.
                TranslateSpecServiceObjectToBusinessEntity(Spec, ref objBE_Spec);
                // Call the method to insert
                DAL.BusinessEntities.Spec objBE = new DAL.BusinessLogic.SpecDataController().InsertOne(objBE_Spec);
                // Get the inserted values in BE into SO
                Spec.CreatedBy = objBE.CreatedBy;
                Spec.CreatedOn = objBE.CreatedOn;
                // The key comes from the entity returned by the insert, so after the call the
                // caller reads the new SpecID from the object it passed in.
                Spec.SpecID = objBE.SpecID;
            }
            catch (Exception ex)
            {
                // The message passed to the logger is a fixed string, so the exception object is
                // what tells failures in this method apart from failures elsewhere.
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // A bare throw rethrows the original exception with its stack trace intact, so
                // callers see the data-layer failure and not a wrapper.
                throw;
            }
            // This returns the same instance that was passed in, now mutated, and not a new
            // object.
            return Spec;
        }


        /// <summary>
        /// Insert Many Spec Service Objects into DB
        /// </summary>
        /// <param name="Spec"></param>
        /// <returns></returns>
        public List<ServiceObjects.SpecSO> InsertManySpec(List<ServiceObjects.SpecSO> Spec)
        {
            // Unlike InsertSpec, this builds brand-new result objects from the entities the
            // controller returns, so the caller's input objects are left unchanged.
            List<ServiceObjects.SpecSO> Specs = new List<ServiceObjects.SpecSO>();
            try
            {
                // Call this method to trasalet from service object to business entity
                var lstBE = new List<BraveNor.LIMS.DAL.BusinessEntities.Spec>();
                // A null list throws on enumeration, and the exception is logged and rethrown. An
                // empty list still reaches InsertMany with zero entities.
                foreach (var item in Spec)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Spec objBE_Spec = new DAL.BusinessEntities.Spec();
                    // Each input item gets its own entity. A null item leaves its entity blank,
                    // because the translate method skips null sources, and that blank entity is
                    // still inserted.
                    TranslateSpecServiceObjectToBusinessEntity(item, ref objBE_Spec);
                    lstBE.Add(objBE_Spec);
                }
                // Call the method to insert
                var lstbe = new DAL.BusinessLogic.SpecDataController().InsertMany(lstBE);
                // Get the inserted values in BE into SO
                foreach (var item in lstbe)
                {
                    // Each returned entity is fully translated, with all eighteen fields, so the
                    // results carry every value the data layer produced and not only the keys and
                    // creation stamps.
                    ServiceObjects.SpecSO _objSpecSO = new ServiceObjects.SpecSO();
                    TranslateSpecBusinessEntityToServiceObject(item, ref _objSpecSO);
                    Specs.Add(_objSpecSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // The result count and order follow whatever InsertMany returned, not the input list.
            return Specs;
        }

        /// <summary>
        /// Get Spec Service Object for one given id
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ServiceObjects.SpecSO GetSpecBySpecID(int id)
        {
            // Created before the lookup so that a null entity from GetOne gives the caller a blank
            // SpecSO rather than null. The translate step does nothing when its source is null.
            ServiceObjects.SpecSO _objSpecSO = new ServiceObjects.SpecSO();
            try
            {
                // Get all BE for given ID
                BraveNor.LIMS.DAL.BusinessEntities.Spec objBE = new DAL.BusinessLogic.SpecDataController().GetOne(id);
                // Translate BE to SO
                TranslateSpecBusinessEntityToServiceObject(objBE, ref _objSpecSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Callers cannot test for null to detect a missing spec. They get an object whose
            // fields all hold their defaults.
            return _objSpecSO;
        }

        /// <summary>
        /// Get List of Spec Service Object for all given ids
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<ServiceObjects.SpecSO> GetManySpec(List<int> id)
        {
            // The result starts empty, so if GetMany yields nothing the caller gets an empty list,
            // not null.
            List<ServiceObjects.SpecSO> Specs = new List<ServiceObjects.SpecSO>();
            try
            {
                // Get all BEs for given IDs
                var lstBE = new DAL.BusinessLogic.SpecDataController();
                // Each entity that GetMany yields becomes one new SpecSO, in the order yielded.
                foreach (var objBE in lstBE.GetMany(id))
                {
                    // Translate BE to SO
                    ServiceObjects.SpecSO _objSpecSO = new ServiceObjects.SpecSO();
                    TranslateSpecBusinessEntityToServiceObject(objBE, ref _objSpecSO);
                    Specs.Add(_objSpecSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Specs;
        }

        /// <summary>
        /// Get List of Spec Service Object for all given search fields
        /// </summary>
        /// <param name="searchValues"></param>
        /// <param name="searchField"></param>
        /// <returns></returns>
        public List<ServiceObjects.SpecSO> GetManySpecsByField(List<string> searchValues, string searchField, string extraParameter = "", bool loadDetail = false)
        {
            // Flow: fetch matching specs by an XML filter, collect their distinct IDs, load child
            // collections for all of those IDs in one call per kind, then hand each spec the
            // children whose SpecID equals its own.
            try
            {

                // Create a list object
                var lstSpecSO = new List<ServiceObjects.SpecSO>();

                // Call the spec data controller method to get list of spec service objects
                var tempBusinessEntity = new DAL.BusinessLogic.SpecDataController().GetManySpecsByField(HelperMethods.XMLStringBuilder("Spec", searchField, searchValues),
                    searchField, extraParameter);
                // Duplicate spec rows collapse to one ID string, so entities with SpecID 5, 5 and
                // 7 give "5" and "7". The query is lazy, so each ToList call below re-runs Select
                // and Distinct over tempBusinessEntity and yields the same IDs while that
                // collection is unchanged.
                IEnumerable<string> specIDs = tempBusinessEntity.Select(s => s.SpecID.ToString()).Distinct();

                //Get Spec Limit Level Sos
                var specLimitTypeSOs = new SpecLimitTypeService().GetManySpecLimitTypeBySpecID(specIDs.ToList());

                //Get Spec Element Sos
                var specElementSOs = new SpecElementService().GetManySpecElementBySpecID(specIDs.ToList());

                //Get Spec Element Limit Sos
                var specElementLimitSOs = new SpecElementLimitService().GetManySpecElementLimitBySpecID(specIDs.ToList());

                // These eight lists stay null unless loadDetail is true. The per-spec assignment
                // further down reads them only inside the same loadDetail check.
                List<ServiceObjects.SpecGroupRuleSO> specGroupRuleSOs = null;
                List<ServiceObjects.SpecSubGroupRuleSO> specSubGroupRuleSOs = null;
                List<ServiceObjects.SpecElementRuleSO> specElementRuleSOs = null;
                List<ServiceObjects.SpecElementRuleExpressionSO> specElementRuleExpressionSOs = null;
                List<ServiceObjects.SpecElementRuleCommentSO> specElementRuleCommentSOs = null;
                List<ServiceObjects.SpecRuleSO> specRuleSOs = null;
                List<ServiceObjects.SpecSampleCheckRuleSO> specSampleCheckRuleSOs = null;
                List<ServiceObjects.SpecTestItemCheckRuleSO> specTestItemCheckRuleSOs = null;
                // The rule collections cost one extra service call each, so they are fetched only
                // on request. Limit types, elements and element limits are always fetched.
                if (loadDetail)
                {
                    //Get Spec Group Rule Sos
                    specGroupRuleSOs = new SpecGroupRuleService().GetManySpecGroupRuleBySpecID(specIDs.ToList());

                    //Get Spec Subgroup Sos
                    specSubGroupRuleSOs = new SpecSubGroupRuleService().GetManySpecSubGroupRuleBySpecID(specIDs.ToList());

                    //Get Spec Element Rule Sos
                    specElementRuleSOs = new SpecElementRuleService().GetManySpecElementRuleBySpecID(specIDs.ToList());

                    //Get Spec Element Rule Expression Sos
                    specElementRuleExpressionSOs =
                        new SpecElementRuleExpressionService().GetManySpecElementRuleExpressionBySpecID(specIDs.ToList());
                    
                    //Get Spec Element Comment Expression Sos
                    specElementRuleCommentSOs =
                        new SpecElementRuleCommentService().GetManySpecElementRuleCommentBySpecID(specIDs.ToList());

                    //Get Spec Rule Sos
                    specRuleSOs = new SpecRuleService().GetManySpecRuleBySpecID(specIDs.ToList());

                    //Get Sample CheckRule Sos
                    specSampleCheckRuleSOs = new SpecSampleCheckRuleService().GetManySampleCheckRuleBySpecID(specIDs.ToList());

                    //Get Spec TestItem CheckRule Sos
                    specTestItemCheckRuleSOs = new SpecTestItemCheckRuleService().GetManySpecTestItemCheckRuleBySpecID(specIDs.ToList());
                }

                // Loop through each selected item
                foreach (var item in tempBusinessEntity)
                {
                    // Call this method to trasalet from business entity to service object
                    ServiceObjects.SpecSO itemSO = new ServiceObjects.SpecSO();
                    // The spec's own fields are filled first because the filters below compare
                    // against itemSO.SpecID.
                    TranslateSpecBusinessEntityToServiceObject(item, ref itemSO);
                    // Each spec gets its own filtered copy, which is empty when no child matches.
                    // Every spec scans the whole child list, so N specs and M children take N
                    // times M comparisons per child kind.
                    itemSO.SpecLimitTypeSOs = specLimitTypeSOs
                        .Where(s => s.SpecID == itemSO.SpecID).ToList();
                    // Elements are matched to specs only by SpecID, so an element is attached to
                    // every returned spec whose ID matches. With duplicate IDs already removed,
                    // that means one spec.
                    itemSO.SpecElementSOs = specElementSOs
                        .Where(s => s.SpecID == itemSO.SpecID).ToList();
                    itemSO.SpecElementLimitSOs = specElementLimitSOs
                        .Where(s => s.SpecID == itemSO.SpecID).ToList();

                    // When loadDetail is false, the eight rule properties are not assigned here
                    // and keep whatever value a new SpecSO starts with.
                    if (loadDetail)
                    {
                        // If the group-rule service returned null, the property is set to null
                        // rather than to an empty list, and the same pattern holds for the seven
                        // assignments that follow.
                        itemSO.SpecGroupRuleSOs = specGroupRuleSOs != null ? specGroupRuleSOs
                            .Where(s => s.SpecID == itemSO.SpecID).ToList() : null;
                        itemSO.SpecSubGroupRuleSOs = specSubGroupRuleSOs != null ? specSubGroupRuleSOs
                            .Where(s => s.SpecID == itemSO.SpecID).ToList() : null;
                        itemSO.SpecElementRuleSOs = specElementRuleSOs != null ? specElementRuleSOs
                            .Where(s => s.SpecID == itemSO.SpecID).ToList() : null;
                        itemSO.SpecElementRuleExpressionSOs = specElementRuleExpressionSOs != null ? specElementRuleExpressionSOs
                            .Where(s => s.SpecID == itemSO.SpecID).ToList() : null;
                        itemSO.SpecElementRuleCommentSOs = specElementRuleCommentSOs != null ? specElementRuleCommentSOs
                            .Where(s => s.SpecID == itemSO.SpecID).ToList() : null;
                        itemSO.SpecRuleSOs = specRuleSOs != null ? specRuleSOs
                            .Where(s => s.SpecID == itemSO.SpecID).ToList() : null;
                        // The sample check rules are stored under SampleCheckRuleSOs, a property
                        // name that differs from the pattern of the other rule properties.
                        itemSO.SampleCheckRuleSOs = specSampleCheckRuleSOs != null ? specSampleCheckRuleSOs
                            .Where(s => s.SpecID == itemSO.SpecID).ToList() : null;
                        itemSO.SpecTestItemCheckRuleSOs = specTestItemCheckRuleSOs != null ? specTestItemCheckRuleSOs
                            .Where(s => s.SpecID == itemSO.SpecID).ToList() : null;
                    }
                    
                    // Add to list 
                    lstSpecSO.Add(itemSO);
                }
                // Specs come back in the order the data controller returned them, each with its
                // children attached.
                return lstSpecSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        ///  Get all Spec Service Object at once
        /// </summary>
        /// <returns></returns>
        public List<ServiceObjects.SpecSO> GetAllSpec()
        {
            // Loads every spec row in a single call. Only the scalar fields are translated, so no
            // child collections are filled.
            List<ServiceObjects.SpecSO> Specs = new List<ServiceObjects.SpecSO>();
            try
            {
                // Get all the BE
                var lstBE = new DAL.BusinessLogic.SpecDataController();
                // A null entity yielded here would still become a blank SpecSO, because the
                // translate step skips null sources without failing.
                foreach (var objBE in lstBE.GetAll())
                {
                    // Translate the BE to SO
                    ServiceObjects.SpecSO _objSpecSO = new ServiceObjects.SpecSO();
                    TranslateSpecBusinessEntityToServiceObject(objBE, ref _objSpecSO);
                    Specs.Add(_objSpecSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Specs;
        }

        /// <summary>
        /// Search Specs with Selected Relationship
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public List<ServiceObjects.SpecSO> GetSpecsByPreformedHeaderIDsSearch(
            ServiceObjects.WCFSearchParameter domainObject)
        {
            // New Scheme list
            List<ServiceObjects.SpecSO> Specs = new List<ServiceObjects.SpecSO>();
            // The search parameter goes to the controller unchanged. This method only translates
            // the returned entities and attaches no child collections.
            try
            {
                foreach (var schemeBE in new DAL.BusinessLogic.SpecDataController().GetSpecsByPreformedHeaderIDsSearch(domainObject))
                {
                    ServiceObjects.SpecSO specSO = new ServiceObjects.SpecSO();
                    // Each result is translated into a new SpecSO, so the output list never shares
                    // objects with the data layer.
                    TranslateSpecBusinessEntityToServiceObject(schemeBE, ref specSO);
                    Specs.Add(specSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SchemeService Class " +
                                      "SchemeSearch() method-> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return Specs;
        }

        /// <summary>
        /// Search Data from DB with Normal Data using parameter Service Object
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<ServiceObjects.SpecSO> SpecSearch(ServiceObjects.WCFSearchParameter parameter)
        {
            // This overload collects no IDs, so the results carry only scalar fields.
            try
            {
                var items = new Dictionary<string, List<string>>();
                // The dictionary created above is replaced by the out argument, which
                // SpecSearchFunction assigns first. Passing null for IDsRequired leaves that
                // dictionary empty, and it is not used afterwards.
                return SpecSearchFunction(parameter, null, out items);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Search Data from DB with Extended Data using parameter and extended Service Object
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="extendedItems"></param>
        /// <returns></returns>
        public List<ServiceObjects.SpecSO> SpecSearch(ServiceObjects.WCFSearchParameter parameter,
            List<string> extendedItems)
        {
            try
            {
                // The first pass maps every recognised extended-item name to the single key
                // "SpecID", because every child kind here is looked up by spec ID. For example,
                // {"SpecRule","SpecElement","Other"} gives {"SpecID"}, and unrecognised names are
                // ignored.
                List<string> IDsRequired = new List<string>();
                foreach (string item in extendedItems)
                {
                    switch (item)
                    {
                        case "SpecRule":
                        case "SpecLimitType":
                        case "SpecElement":
                        case "SpecElementLimit":
                        case "SpecGroupRule":
                        case "SpecSubGroupRule":
                        case "SpecElementRule":
                        case "SpecElementRuleExpression":
                        case "SpecElementRuleComment":
                        case "SampleCheckRule":
                        case "SpecTestItemCheckRule":
                        case "ResultSpecLimit":
                        case "TemplateSpec":
                            // The Contains check keeps "SpecID" in the list once however many
                            // child kinds are requested, so SpecSearchFunction creates and fills
                            // only one ID list.
                            if (!IDsRequired.Contains("SpecID"))
                                IDsRequired.Add("SpecID");
                            break;
                    }
                }

                var items = new Dictionary<string, List<string>>();
                // After this call, items["SpecID"] holds the ID of every returned spec as a
                // string, in search order, whenever at least one recognised name was requested.
                List<ServiceObjects.SpecSO> _objSpecSOs = SpecSearchFunction(parameter, IDsRequired, out items);

                

                // IDsRequired was created at the start of this method, so this block runs after
                // every successful search. The per-name switch below decides what is actually
                // loaded.
                if (IDsRequired != null)
                {
                    // Each child kind has its own holder, filled only when its name appears in
                    // extendedItems.
                    List<ServiceObjects.SpecLimitTypeSO> _objSpecLimitTypeSOs = null;
                    List<ServiceObjects.SpecRuleSO> _objSpecRuleSOs = null;
                    List<ServiceObjects.SpecElementSO> _objSpecElementSOs = null;
                    List<ServiceObjects.SpecElementLimitSO> _objSpecElementLimitSOs = null;
                    List<ServiceObjects.SpecGroupRuleSO> _objSpecGroupRuleSOs = null;
                    List<ServiceObjects.SpecSubGroupRuleSO> _objSpecSubGroupRuleSOs = null;
                    List<ServiceObjects.SpecElementRuleSO> _objSpecElementRuleSOs = null;
                    List<ServiceObjects.SpecElementRuleExpressionSO> _objSpecElementRuleExpressionSOs = null;
                    List<ServiceObjects.SpecElementRuleCommentSO> _objSpecElementRuleCommentSOs = null;
                    List<ServiceObjects.ResultSpecLimitSO> _objResultSpecLimitSOs = null;
                    List<ServiceObjects.SpecSampleCheckRuleSO> _specSampleCheckRuleSOs = null;
                    List<ServiceObjects.SpecTestItemCheckRuleSO> _specTestItemCheckRuleSOs = null;
                    List<ServiceObjects.LinkTableSO> lstTemplateSpecLinkTableSO = null;
                    List<ServiceObjects.SpecSO> lstTemplateSpecSO = null;
                    string groupName;
                    // The second pass loads each requested child kind for all spec IDs at once and
                    // appends each child to its spec. If a name appears twice in extendedItems,
                    // the same children are loaded and appended twice.
                    foreach (var item in extendedItems)
                    {
                        // Reset for each name, so a stale index from the previous child kind
                        // cannot be reused.
                        int _index = -1;
                        switch (item)
                        {
                            case "SpecRule":
                                // The indexer can read "SpecID" safely here because the first pass
                                // added that key for this same name.
                                if (items["SpecID"] != null)
                                {
                                    _objSpecRuleSOs = new SpecRuleService().GetManySpecRuleBySpecID(items["SpecID"]);
                                }

                                foreach (var specRuleSO in _objSpecRuleSOs)
                                {
                                    // FindIndex returns the first spec whose SpecID matches, or
                                    // -1. Children of unknown specs are therefore dropped, and if
                                    // the search returned one SpecID twice, only the first copy
                                    // receives children.
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID == specRuleSO.SpecID);
                                    if (_index >= 0)
                                    {
                                        // The list is created only when at least one child
                                        // matches. A spec with no children keeps whatever value
                                        // the property had after translation.
                                        if (_objSpecSOs[_index].SpecRuleSOs == null)
                                        {
                                            _objSpecSOs[_index].SpecRuleSOs =
                                                new List<ServiceObjects.SpecRuleSO>();
                                        }

                                        _objSpecSOs[_index].SpecRuleSOs.Add(specRuleSO);
                                    }
                                }
                                break;
                            // Same load-and-append pattern as SpecRule, using the sample check
                            // rule service and the SampleCheckRuleSOs property.
                            case "SampleCheckRule":
                                if (items["SpecID"] != null)
                                {
                                    _specSampleCheckRuleSOs = new SpecSampleCheckRuleService().GetManySampleCheckRuleBySpecID(items["SpecID"]);
                                }

                                foreach (var specRuleSO in _specSampleCheckRuleSOs)
                                {
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID == specRuleSO.SpecID);
                                    if (_index >= 0)
                                    {
                                        if (_objSpecSOs[_index].SampleCheckRuleSOs == null)
                                        {
                                            _objSpecSOs[_index].SampleCheckRuleSOs =
                                                new List<ServiceObjects.SpecSampleCheckRuleSO>();
                                        }

                                        _objSpecSOs[_index].SampleCheckRuleSOs.Add(specRuleSO);
                                    }
                                }
                                break;
                            // Same pattern again for test item check rules, which are appended to
                            // SpecTestItemCheckRuleSOs.
                            case "SpecTestItemCheckRule":
                                if (items["SpecID"] != null)
                                {
                                    _specTestItemCheckRuleSOs = new SpecTestItemCheckRuleService().GetManySpecTestItemCheckRuleBySpecID(items["SpecID"]);
                                }

                                foreach (var specRuleSO in _specTestItemCheckRuleSOs)
                                {
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID == specRuleSO.SpecID);
                                    if (_index >= 0)
                                    {
                                        if (_objSpecSOs[_index].SpecTestItemCheckRuleSOs == null)
                                        {
                                            _objSpecSOs[_index].SpecTestItemCheckRuleSOs =
                                                new List<ServiceObjects.SpecTestItemCheckRuleSO>();
                                        }

                                        _objSpecSOs[_index].SpecTestItemCheckRuleSOs.Add(specRuleSO);
                                    }
                                }
                                break;
                            // Limit types are appended to SpecLimitTypeSOs on the first spec whose
                            // ID matches.
                            case "SpecLimitType":
                                if (items["SpecID"] != null)
                                {
                                    _objSpecLimitTypeSOs = new SpecLimitTypeService().GetManySpecLimitTypeBySpecID(items["SpecID"]);
                                }

                                foreach (var specLimitTypeSO in _objSpecLimitTypeSOs)
                                {
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID == specLimitTypeSO.SpecID);
                                    if (_index >= 0)
                                    {
                                        if (_objSpecSOs[_index].SpecLimitTypeSOs == null)
                                        {
                                            _objSpecSOs[_index].SpecLimitTypeSOs =
                                                new List<ServiceObjects.SpecLimitTypeSO>();
                                        }

                                        _objSpecSOs[_index].SpecLimitTypeSOs.Add(specLimitTypeSO);
                                    }
                                }
                                break;
                            // Elements for every searched spec come from one service call and are
                            // then spread across the specs by SpecID.
                            case "SpecElement":
                                if (items["SpecID"] != null)
                                {
                                    _objSpecElementSOs = new SpecElementService().GetManySpecElementBySpecID(items["SpecID"]);
                                }

                                foreach (var specElementSO in _objSpecElementSOs)
                                {
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID == specElementSO.SpecID);
                                    if (_index >= 0)
                                    {
                                        if (_objSpecSOs[_index].SpecElementSOs == null)
                                        {
                                            _objSpecSOs[_index].SpecElementSOs =
                                                new List<ServiceObjects.SpecElementSO>();
                                        }

                                        _objSpecSOs[_index].SpecElementSOs.Add(specElementSO);
                                    }
                                }
                                break;
                            // Element limits follow the same pattern and land in
                            // SpecElementLimitSOs.
                            case "SpecElementLimit":
                                if (items["SpecID"] != null)
                                {
                                    _objSpecElementLimitSOs = new SpecElementLimitService().GetManySpecElementLimitBySpecID(items["SpecID"]);
                                }

                                foreach (var specElementLimitSO in _objSpecElementLimitSOs)
                                {
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID == specElementLimitSO.SpecID);
                                    if (_index >= 0)
                                    {
                                        if (_objSpecSOs[_index].SpecElementLimitSOs == null)
                                        {
                                            _objSpecSOs[_index].SpecElementLimitSOs =
                                                new List<ServiceObjects.SpecElementLimitSO>();
                                        }

                                        _objSpecSOs[_index].SpecElementLimitSOs.Add(specElementLimitSO);
                                    }
                                }
                                break;
                            // Group rules are appended per spec by SpecID, exactly as in the
                            // SpecRule case.
                            case "SpecGroupRule":
                                if (items["SpecID"] != null)
                                {
                                    _objSpecGroupRuleSOs = new SpecGroupRuleService().GetManySpecGroupRuleBySpecID(items["SpecID"]);
                                }

                                foreach (var specGroupRuleSO in _objSpecGroupRuleSOs)
                                {
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID == specGroupRuleSO.SpecID);
                                    if (_index >= 0)
                                    {
                                        if (_objSpecSOs[_index].SpecGroupRuleSOs == null)
                                        {
                                            _objSpecSOs[_index].SpecGroupRuleSOs =
                                                new List<ServiceObjects.SpecGroupRuleSO>();
                                        }

                                        _objSpecSOs[_index].SpecGroupRuleSOs.Add(specGroupRuleSO);
                                    }
                                }
                                break;
                            // Subgroup rules are loaded in one call and distributed by SpecID.
                            case "SpecSubGroupRule":
                                if (items["SpecID"] != null)
                                {
                                    _objSpecSubGroupRuleSOs = new SpecSubGroupRuleService().GetManySpecSubGroupRuleBySpecID(items["SpecID"]);
                                }

                                foreach (var specSubGroupRuleSO in _objSpecSubGroupRuleSOs)
                                {
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID == specSubGroupRuleSO.SpecID);
                                    if (_index >= 0)
                                    {
                                        if (_objSpecSOs[_index].SpecSubGroupRuleSOs == null)
                                        {
                                            _objSpecSOs[_index].SpecSubGroupRuleSOs =
                                                new List<ServiceObjects.SpecSubGroupRuleSO>();
                                        }

                                        _objSpecSOs[_index].SpecSubGroupRuleSOs.Add(specSubGroupRuleSO);
                                    }
                                }
                                break;
                            // Element rules are loaded for all spec IDs and distributed by SpecID.
                            case "SpecElementRule":
                                if (items["SpecID"] != null)
                                {
                                    _objSpecElementRuleSOs = new SpecElementRuleService()
                                        .GetManySpecElementRuleBySpecID(items["SpecID"]);
                                }

                                foreach (var specElementRuleSO in _objSpecElementRuleSOs)
                                {
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID == specElementRuleSO.SpecID);
                                    if (_index >= 0)
                                    {
                                        if (_objSpecSOs[_index].SpecElementRuleSOs == null)
                                        {
                                            _objSpecSOs[_index].SpecElementRuleSOs =
                                                new List<ServiceObjects.SpecElementRuleSO>();
                                        }

                                        _objSpecSOs[_index].SpecElementRuleSOs.Add(specElementRuleSO);
                                    }
                                }
                                break;
                            // Element rule expressions are loaded in one call for all specs and
                            // appended to SpecElementRuleExpressionSOs.
                            case "SpecElementRuleExpression":
                                if (items["SpecID"] != null)
                                {
                                    _objSpecElementRuleExpressionSOs =
                                        new SpecElementRuleExpressionService().GetManySpecElementRuleExpressionBySpecID(
                                            items["SpecID"]);
                                }

                                foreach (var specElementRuleExpressionSO in _objSpecElementRuleExpressionSOs)
                                {
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID == specElementRuleExpressionSO.SpecID);
                                    if (_index >= 0)
                                    {
                                        if (_objSpecSOs[_index].SpecElementRuleExpressionSOs == null)
                                        {
                                            _objSpecSOs[_index].SpecElementRuleExpressionSOs =
                                                new List<ServiceObjects.SpecElementRuleExpressionSO>();
                                        }

                                        _objSpecSOs[_index].SpecElementRuleExpressionSOs
                                            .Add(specElementRuleExpressionSO);
                                    }
                                }
                                break;
                            // Element rule comments are loaded in bulk and appended to
                            // SpecElementRuleCommentSOs by SpecID.
                            case "SpecElementRuleComment":
                                if (items["SpecID"] != null)
                                {
                                    _objSpecElementRuleCommentSOs =
                                        new SpecElementRuleCommentService().GetManySpecElementRuleCommentBySpecID(
                                            items["SpecID"]);
                                }

                                foreach (var specElementRuleCommentSO in _objSpecElementRuleCommentSOs)
                                {
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID == specElementRuleCommentSO.SpecID);
                                    if (_index >= 0)
                                    {
                                        if (_objSpecSOs[_index].SpecElementRuleCommentSOs == null)
                                        {
                                            _objSpecSOs[_index].SpecElementRuleCommentSOs =
                                                new List<ServiceObjects.SpecElementRuleCommentSO>();
                                        }

                                        _objSpecSOs[_index].SpecElementRuleCommentSOs.Add(
                                            specElementRuleCommentSO);
                                    }
                                }
                                break;
                            // Result spec limits can be attached only through this path.
                            // GetManySpecsByField never loads them.
                            case "ResultSpecLimit":
                                if (items["SpecID"] != null)
                                {
                                    _objResultSpecLimitSOs = new ResultSpecLimitService().GetManyResultSpecLimitBySpecID(items["SpecID"]);
                                }

                                foreach (var resultSpecLimitSO in _objResultSpecLimitSOs)
                                {
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID == resultSpecLimitSO.SpecID);
                                    if (_index >= 0)
                                    {
                                        if (_objSpecSOs[_index].ResultSpecLimitSOs == null)
                                        {
                                            _objSpecSOs[_index].ResultSpecLimitSOs =
                                                new List<ServiceObjects.ResultSpecLimitSO>();
                                        }

                                        _objSpecSOs[_index].ResultSpecLimitSOs.Add(resultSpecLimitSO);
                                    }
                                }
                                break;
                            // Template specs come from link rows whose source is a searched spec.
                            // The linked specs are then loaded in full and attached next to the
                            // link rows.
                            case "TemplateSpec":
                                if (items["SpecID"] != null)
                                {
                                    groupName = "Spec";
                                    // The link rows are found by group "Spec", link kind
                                    // "TemplateSpec" and the searched spec IDs used as source IDs.
                                    lstTemplateSpecLinkTableSO = new DataItemWrapperService().GetLinkTableSOsByParameters(groupName,
                                                                                                                           "TemplateSpec",
                                                                                                                           items["SpecID"]);
                                    if (lstTemplateSpecLinkTableSO != null && lstTemplateSpecLinkTableSO.Count() > 0)
                                    {
                                        // TargetID is passed on as a string list, because
                                        // GetManySpecsByField takes the IDs it matches as strings.
                                        var templateSpecIDs = lstTemplateSpecLinkTableSO.Select(l => l.TargetID);
                                        if (templateSpecIDs != null && templateSpecIDs.Count() > 0)
                                        {
                                            // loadDetail is true, so each template spec carries
                                            // limit types, elements, element limits and all eight
                                            // rule collections. Template specs get no
                                            // ResultSpecLimit or nested TemplateSpec data, because
                                            // GetManySpecsByField does not load those.
                                            lstTemplateSpecSO = GetManySpecsByField(templateSpecIDs.ToList(),
                                                                                    "SpecID",
                                                                                    string.Empty, true);
                                        }
                                    }
                                }
                                // Each link row is matched to a searched spec by comparing
                                // SpecID.ToString() with SourceID as text, so a spec with ID 12
                                // matches "12" but not "012".
                                foreach (var templateSpecLinkTableSO in lstTemplateSpecLinkTableSO)
                                {
                                    _index = _objSpecSOs.FindIndex(p => p.SpecID.ToString() == templateSpecLinkTableSO.SourceID);
                                    if (_index >= 0)
                                    {
                                        if (_objSpecSOs[_index].TemplateSpecLinkTableSOs == null)
                                        {
                                            _objSpecSOs[_index].TemplateSpecLinkTableSOs =
                                                new List<ServiceObjects.LinkTableSO>();
                                        }

                                        // The link row is attached even when its target spec was
                                        // not loaded, so TemplateSpecLinkTableSOs can hold more
                                        // entries than TemplateSpecSOs.
                                        _objSpecSOs[_index].TemplateSpecLinkTableSOs.Add(templateSpecLinkTableSO);
                                        // The null-conditional call gives null when no template
                                        // specs were loaded, and then only the link row is kept
                                        // for this spec.
                                        var _objSpecSO = lstTemplateSpecSO?.Find(t => t.SpecID.ToString() == templateSpecLinkTableSO.TargetID);
                                        if (_objSpecSO != null)
                                        {
                                            if (_objSpecSOs[_index].TemplateSpecSOs == null)
                                            {
                                                _objSpecSOs[_index].TemplateSpecSOs = new List<ServiceObjects.SpecSO>();
                                            }
                                            // Find returns the object held in lstTemplateSpecSO,
                                            // so two searched specs that link the same template
                                            // share one SpecSO instance, and a change made through
                                            // one is seen through the other.
                                            _objSpecSOs[_index].TemplateSpecSOs.Add(_objSpecSO);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
                
                // The returned specs are the same objects SpecSearchFunction produced, now
                // carrying whichever child collections were requested.
                return _objSpecSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary FormTimeLogService Class -> BraveNor.SInspect.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Search Data from DB using parameter Service Object
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="IDsRequired"></param>
        /// <param name="items"></param>
        /// <returns></returns>
        private List<ServiceObjects.SpecSO> SpecSearchFunction(ServiceObjects.WCFSearchParameter parameter,
            List<string> IDsRequired, out Dictionary<string, List<string>> items)
        {
            try
            {
                // The out dictionary is assigned before any other work, as C# requires before a
                // normal return, so callers always receive an instance.
                items = new Dictionary<string, List<string>>();
                // The flag records whether IDs are collected, so the per-result loop skips the
                // collection work when IDsRequired is null.
                bool _addItems = false;
                if (IDsRequired != null)
                {
                    _addItems = true;
                    foreach (string item in IDsRequired)
                    {
                        // ContainsKey prevents the ArgumentException that Dictionary.Add throws
                        // when the same name is listed twice.
                        if (!items.ContainsKey(item))
                        {
                            items.Add(item, new List<string>());
                        }
                    }
                }
                // New Scheme list
                List<ServiceObjects.SpecSO> Specs = new List<ServiceObjects.SpecSO>();
                // Search receives the parameter unchanged. Every entity it yields becomes one
                // SpecSO, in the order yielded.
                foreach (var schemeBE in new DAL.BusinessLogic.SpecDataController().Search(parameter))
                {
                    ServiceObjects.SpecSO specSO = new ServiceObjects.SpecSO();
                    TranslateSpecBusinessEntityToServiceObject(schemeBE, ref specSO);
                    Specs.Add(specSO);
                    if (_addItems)
                    {
                        foreach (string item in IDsRequired)
                        {
                            // Only "SpecID" is filled. Any other name in IDsRequired keeps its
                            // empty list.
                            if (item == "SpecID")
                            {
                                // IDs are stored as strings, in result order, with duplicates
                                // kept. Results with SpecID 3 and 8 give ["3","8"], which the
                                // child services then receive.
                                items[item].Add(specSO.SpecID.ToString());
                            }
                        }
                    }
                }

                // Specs carry only scalar fields here. Child collections are added by the caller.
                return Specs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update One Serive Object
        /// </summary>
        /// <param name="Spec"></param>
        public void UpdateSpec(ServiceObjects.SpecSO Spec)
        {
            // All eighteen fields, including CreatedBy and CreatedOn, are copied into the entity,
            // so the controller receives exactly what the caller's object holds.
            try
            {
                BraveNor.LIMS.DAL.BusinessEntities.Spec objBE_Spec = new DAL.BusinessEntities.Spec();
                TranslateSpecServiceObjectToBusinessEntity(Spec, ref objBE_Spec);
                // The entity is built from the caller's object only, and nothing from the update
                // is copied back.
                new DAL.BusinessLogic.SpecDataController().UpdateOne(objBE_Spec);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Update Many Serive Objects
        /// </summary>
        /// <param name="Spec"></param>
        public void UpdateManySpec(List<ServiceObjects.SpecSO> Spec)
        {
            try
            {
                // All items are sent in one UpdateMany call rather than one call per spec.
                var lstBE = new List<DAL.BusinessEntities.Spec>();
                foreach (var item in Spec)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Spec objBE_Spec = new DAL.BusinessEntities.Spec();
                    // A null item produces a blank entity, because the translate method skips null
                    // sources, and that entity is still included in the update.
                    TranslateSpecServiceObjectToBusinessEntity(item, ref objBE_Spec);
                    lstBE.Add(objBE_Spec);
                }
                new DAL.BusinessLogic.SpecDataController().UpdateMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Update Many Specs by passing XML object
        /// </summary>
        /// <param name="specsXML"></param>
        /// <returns></returns>
        public List<ServiceObjects.SpecSO> UpdateSpecsXML(string specsXML)
        {
            // The result list is created outside the try so that it can be returned after the
            // loop.
            var SpecsSO =  new List<ServiceObjects.SpecSO>();
            try
            {
                // The XML string goes to the controller unchanged, and the entities it returns are
                // translated back to service objects.
                var SpecsBE = new DAL.BusinessLogic.SpecDataController().UpdateSpecsXML(specsXML);
                foreach (var SpecBE in SpecsBE)
                {
                    BraveNor.LIMS.ServiceObjects.SpecSO SpecSO = new ServiceObjects.SpecSO();
                    // Each returned entity becomes a new SpecSO, so the caller sees the values the
                    // data layer reports after the update.
                    TranslateSpecBusinessEntityToServiceObject(SpecBE, ref SpecSO);
                    SpecsSO.Add(SpecSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SpecsSO;
        }
        /// <summary>
        /// Deleta One  Service Object
        /// </summary>
        /// <param name="Spec"></param>
        public void DeleteSpec(ServiceObjects.SpecSO Spec)
        {
            try
            {
                // The whole object is translated even for a delete, so the controller receives
                // every field the caller set, not only SpecID.
                BraveNor.LIMS.DAL.BusinessEntities.Spec objBE_Spec = new DAL.BusinessEntities.Spec();
                TranslateSpecServiceObjectToBusinessEntity(Spec, ref objBE_Spec);
                new DAL.BusinessLogic.SpecDataController().DeleteOne(objBE_Spec);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Delete Many Service Object
        /// </summary>
        /// <param name="Spec"></param>
        public void DeleteManySpec(List<ServiceObjects.SpecSO> Spec)
        {
            try
            {
                // The whole batch is passed to DeleteMany in one call once every item has been
                // translated.
                var lstBE = new List<DAL.BusinessEntities.Spec>();
                foreach (var item in Spec)
                {
                    BraveNor.LIMS.DAL.BusinessEntities.Spec objBE_Spec = new DAL.BusinessEntities.Spec();
                    // Each item gets its own entity. A null item leaves a blank entity in the
                    // batch.
                    TranslateSpecServiceObjectToBusinessEntity(item, ref objBE_Spec);
                    lstBE.Add(objBE_Spec);
                }
                new DAL.BusinessLogic.SpecDataController().DeleteMany(lstBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SpecService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <summary>
        /// Translate BE to SO
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        public void TranslateSpecBusinessEntityToServiceObject(DAL.BusinessEntities.Spec _objBE,
            ref ServiceObjects.SpecSO _objSO)
        {
            // Does nothing when either argument is null, without raising an error. Only scalar
            // fields are copied, so child collections already on _objSO are left untouched, and
            // the reference is never reassigned, so the caller's variable still points at the same
            // object.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SpecID = _objBE.SpecID;
                _objSO.VersionNo = _objBE.VersionNo;
                _objSO.SpecName = _objBE.SpecName;
                _objSO.SpecDescription = _objBE.SpecDescription;
                _objSO.StatusID = _objBE.StatusID;
                _objSO.ParentSpecID = _objBE.ParentSpecID;
                _objSO.Source = _objBE.Source;
                _objSO.ApprovedBy = _objBE.ApprovedBy;
                _objSO.ApprovedOn = _objBE.ApprovedOn;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.GradeID = _objBE.GradeID;
            }
        }

        #endregion

        /// <summary>
        /// Translate SO to BE
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateSpecServiceObjectToBusinessEntity(ServiceObjects.SpecSO _objSO,
            ref DAL.BusinessEntities.Spec _objBE)
        {
            // Mirrors the translation from entity to service object field for field, with the same
            // null guard, so an object sent through both methods keeps all eighteen values.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SpecID = _objSO.SpecID;
                _objBE.VersionNo = _objSO.VersionNo;
                _objBE.SpecName = _objSO.SpecName;
                _objBE.SpecDescription = _objSO.SpecDescription;
                _objBE.StatusID = _objSO.StatusID;
                _objBE.ParentSpecID = _objSO.ParentSpecID;
                _objBE.Source = _objSO.Source;
                _objBE.ApprovedBy = _objSO.ApprovedBy;
                _objBE.ApprovedOn = _objSO.ApprovedOn;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.GradeID = _objSO.GradeID;
            }
        }
    }
}
