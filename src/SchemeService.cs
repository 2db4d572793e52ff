/*
 * Maps schemes and scheme elements between the service objects (SO) used by callers and the
 * business entities used by SchemeDataController and SchemeElementDataController. Reads turn each
 * returned entity into a new SO. Writes copy an SO onto a fresh entity and copy generated values,
 * such as IDs and creation stamps, back onto the caller's object. UpdateSchemeWithDetails saves a
 * scheme and then its dependent records in a fixed order, replacing negative IDs of unsaved
 * records with the saved IDs before each dependent service is called. Most scheme element reads
 * pass through ConvertToSOs, which attaches equations, additional units, precision data and
 * referenced elements using batched lookups.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using DralaNo;
using S2Reports;
using S2ReportsWCF;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields. Every method creates the data controllers and helper services it needs for
    /// that call, so an instance carries no state from one call to the next and can be created
    /// freely, as GetTestMethodDetailsByPreFormedHeaderID does.
    /// </summary>
    public class SchemeService
    {
        /// <summary>
        /// Get All Schemes
        /// </summary>
        /// <returns>List SchemeSO</returns>
        public List<SchemeSO> GetAllSchemes()
        {
            // Each entity returned by GetAll becomes a new SchemeSO, in the same order. An empty
            // result gives an empty list. The catch only rethrows with throw;, so data-layer
            // exceptions reach the caller with their stack trace intact.
            try
            {
                List<SchemeSO> items = new List<SchemeSO>();
                List<Scheme> schemes = new SchemeDataController().GetAll();
                foreach (Scheme objScheme in schemes)
                {
                    SchemeSO schemeSO = new SchemeSO();
                    TranslateSchemeBOToSO(objScheme, ref schemeSO);

                    items.Add(schemeSO);
                }
                return items;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get All Schemes by ClientID
        /// </summary>
        /// <returns>List SchemeSO</returns>
        public List<SchemeSO> GetAllSchemesByClientID(int clientID)
        {
            try
            {
                List<SchemeSO> items = new List<SchemeSO>();
                List<Scheme> schemes = new SchemeDataController().GetAll();
                foreach (Scheme objScheme in schemes)
                {
                    SchemeSO schemeSO = new SchemeSO();
                    TranslateSchemeBOToSO(objScheme, ref schemeSO);

                    items.Add(schemeSO);
                }
                return items;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get Scheme By ID
        /// </summary>
        /// <param name="schemeID"></param>
        /// <returns>SchemeSO object</returns>
        public SchemeSO GetSchemeByID(int schemeID)
        {
            try
            {
                // If GetOne finds no scheme, this newly constructed SchemeSO is returned
                // untranslated instead of null. Callers therefore get an object with default field
                // values, not a null, for a missing ID.
                SchemeSO schemeSO = new SchemeSO();
                Scheme objScheme = new SchemeDataController().GetOne(schemeID);
                if (objScheme != null)
                {
                    TranslateSchemeBOToSO(objScheme, ref schemeSO);
                }
                return schemeSO;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Insert new Scheme
        /// </summary>
        /// <param name="schemeSO"></param>
        /// <returns>SchemeSO object</returns>
        public SchemeSO InsertScheme(SchemeSO schemeSO)
        {
            try
            {
                Scheme objScheme = new Scheme();
                // A null argument is returned as null without reaching the data layer. Otherwise
                // the SO is copied onto a new entity, InsertOne returns the stored entity, and
                // only SchemeID, CreatedOn and CreatedBy are copied back onto the caller's own
                // object, which is the object returned.
                if (schemeSO != null)
                {
                    // TranslateSchemeSOToBO reads schemeSO.DigestSO field by field, so the SO
                    // passed in must carry a DigestSO.
                    TranslateSchemeSOToBO(schemeSO, ref objScheme);
                    objScheme = new SchemeDataController().InsertOne(objScheme);
                    schemeSO.SchemeID = objScheme.SchemeID;
                    schemeSO.CreatedOn = objScheme.CreatedOn;
                    schemeSO.CreatedBy = objScheme.CreatedBy;
                }
                return schemeSO;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Update Scheme by ID
        /// </summary>
        /// <param name="schemeSO"></param>
        public void UpdateScheme(SchemeSO schemeSO)
        {
            try
            {
                Scheme objScheme = new Scheme();
                // A null SO is ignored. Otherwise a full entity is rebuilt from the SO, including
                // the nested digest fields, and passed to UpdateOne; nothing comes back to the
                // caller.
                if (schemeSO != null)
                {
                    TranslateSchemeSOToBO(schemeSO, ref objScheme);
                    new SchemeDataController().UpdateOne(objScheme);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Delete Scheme by ID
        /// </summary>
        /// <param name="schemeSO"></param>
        public void DeleteScheme(SchemeSO schemeSO)
        {
            try
            {
                Scheme objScheme = new Scheme();
                // Delete also rebuilds the whole entity, digest fields included, before passing it
                // to DeleteOne. A null SO is ignored.
                if (schemeSO != null)
                {
                    TranslateSchemeSOToBO(schemeSO, ref objScheme);
                    new SchemeDataController().DeleteOne(objScheme);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Search with key value pair list
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns>List SchemeSO</returns>
        public List<SchemeSO> SchemeSearch(WCFSearchParameter domainObject)
        {
            // The list is created before the try so it can be returned after it. The search
            // parameter goes to the data controller unchanged, and the result is empty when no
            // rows match.
            List<SchemeSO> items = new List<SchemeSO>();
            try
            {
                List<Scheme> schemes = new SchemeDataController().Search(domainObject);
                foreach (Scheme objScheme in schemes)
                {
                    SchemeSO schemeSO = new SchemeSO();
                    TranslateSchemeBOToSO(objScheme, ref schemeSO);
                    items.Add(schemeSO);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return items;
        }

        public List<SchemeSO> GetSchemeByPreformedHeaderIDSearch(WCFSearchParameter domainObject, DbTransaction dbTransaction = null)
        {
            // Works like SchemeSearch but runs the header-ID query. The optional DbTransaction
            // defaults to null and is passed straight to the data controller.
            List<SchemeSO> items = new List<SchemeSO>();
            try
            {
                List<Scheme> schemes = new SchemeDataController().GetSchemeByPreformedHeaderIDSearch(domainObject, dbTransaction);
                foreach (Scheme objScheme in schemes)
                {
                    SchemeSO schemeSO = new SchemeSO();
                    TranslateSchemeBOToSO(objScheme, ref schemeSO);
                    items.Add(schemeSO);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return items;
        }

        /// <summary>
        /// Get Scheme by Preformed Header IDs
        /// </summary>
        /// <param name="workitemIds">List of preformed header IDs</param>
        /// <param name="active">active flag</param>
        /// <returns>List SchemeSO</returns>
        public List<SchemeSO> GetSchemeByPreformedHeaderIDs(List<int> workitemIds, bool? active)
        {
            try
            {
                List<SchemeSO> items = new List<SchemeSO>();
                // One data controller serves every query in the loop. Each ID gets its own query,
                // so n header IDs cost n round trips. An empty ID list returns an empty list.
                SchemeDataController schemeDataController = new SchemeDataController();
                foreach (int workitemId in workitemIds)
                {
                    WCFSearchParameter domainObject = new WCFSearchParameter();
                    // Each query's parameter has the header ID as its only SearchInts entry and
                    // the active filter as its only SearchObjects entry, so a null active is
                    // passed on as a null object.
                    domainObject.SearchInts = new int?[1] { workitemId };
                    domainObject.SearchObjects = new object[1] { active };
                    List<Scheme> schemes = schemeDataController.GetSchemeByPreformedHeaderIDSearch(domainObject, null);
                    foreach (Scheme objScheme in schemes)
                    {
                        SchemeSO schemeSO = new SchemeSO();
                        TranslateSchemeBOToSO(objScheme, ref schemeSO);
                        // The header ID is stamped on every result. A scheme linked to two of the
                        // given headers therefore appears twice, as two separate SOs that differ
                        // in PreformedHeaderID.
                        schemeSO.PreformedHeaderID = workitemId;
                        items.Add(schemeSO);
                    }
                }
                return items;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Get Many Schemes by SchemeIDs
        /// </summary>
        /// <param name="schemeIDs">List of Scheme IDs</param>
        /// <returns>List SchemeSO</returns>
        public List<SchemeSO> GetManySchemesBySchemeIDs(string schemeIDs)
        {
            List<SchemeSO> items = new List<SchemeSO>();
            try
            {
                SchemeDataController objSchemeDataController = new SchemeDataController();
                // schemeIDs is passed as it stands, as a comma-separated list such as "12,15",
                // which is how GetTestMethodDetailsByPreFormedHeaderID builds it with string.Join.
                // The second argument is a null transaction.
                List<Scheme> schemes = objSchemeDataController.GetManySchemesBySchemeIDs(schemeIDs, null);
                foreach (Scheme objScheme in schemes)
                {
                    SchemeSO schemeSO = new SchemeSO();
                    TranslateSchemeBOToSO(objScheme, ref schemeSO);
                    items.Add(schemeSO);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return items;
        }

        /// <summary>
        /// Process Many Scheme XML
        /// </summary>
        /// <param name="items">List SchemeSO</param>
        /// <returns>List SchemeSO</returns>
        public List<SchemeSO> ProcessManySchemeXML(List<SchemeSO> items)
        {
            List<SchemeSO> _items = new List<SchemeSO>();
            try
            {
                List<Scheme> _objBEs = new List<Scheme>();
                // Every input SO is translated before anything is saved, and all of them go to the
                // data controller in one batch.
                foreach (SchemeSO _objSO in items)
                {
                    Scheme _objBE = new Scheme();
                    TranslateSchemeSOToBO(_objSO, ref _objBE);
                    _objBEs.Add(_objBE);
                }
                SchemeDataController objSchemeDataController = new SchemeDataController();
                List<Scheme> schemes = objSchemeDataController.ProcessManySchemeXML(_objBEs);
                // The returned entities are translated back, not the inputs, so the length and
                // order of the result follow what the data controller returns.
                foreach (Scheme objScheme in schemes)
                {
                    SchemeSO schemeSO = new SchemeSO();
                    TranslateSchemeBOToSO(objScheme, ref schemeSO);
                    _items.Add(schemeSO);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return _items;
        }

        /// <summary>
        /// Update the Scheme with Scheme elements and caveats
        /// </summary>
        /// <param name="scheme"></param>
        /// <param name="schemeElementsToProcess"></param>
        /// <param name="caveatsToProcess"></param>
        /// <returns></returns>
        public SchemeSO UpdateSchemeWithDetails(SchemeSO scheme, List<SchemeElementSO> schemeElementsToProcess, List<ObjectToCaveatSO> caveatsToProcess,
            List<SchemeToLocationSO> schemeToLocationsToProcess, List<NoteSO> notesToProcess, List<DocumentSO> documentsToProcess,
            List<ObjectToCostItemSO> variantPricingsToProcess, List<PrecisionParameterSO> precisionParametersToProcess,
            List<PrecisionParameterSettingSO> precisionParameterSettingsToProcess, List<ElementAdditionalUnitSO> elementAdditionalUnitsToProcess,
            int? locationID, DigestSO digest = null, List<SchemeToStandardRevisionSO> schemeToStandardRevisionsToProcess = null,
            List<HazardObjectSO> hazardObjectsToProcess = null)
        {
            try
            {
                // add update scheme
                SchemeSO updatedSchemeSO = scheme; ;
                // Negative IDs mark records not yet saved. The scheme is saved first so its real
                // SchemeID exists. Each dependent list is then pointed at that ID and passed to
                // its own service. Elements are saved before caveats, pricing, precision data and
                // units, because those records may name a new element by its negative ID. Each
                // block is skipped when its list is null or empty. An exception from any step
                // stops the steps after it and reaches the caller.
                string variantBelongsTo = "TestMethodVariant";
                string testMethodBelongsTo = "TestMethod";
                // A null scheme skips all processing, including every dependent list, and null is
                // returned.
                if (scheme != null)
                {
                    bool InsertCostItem = false;
                    // Recorded before the save so the unsaved ID can later be found and replaced
                    // in note and document BelongsTo strings. For an existing scheme it already
                    // equals the saved ID, and those replacements change nothing.
                    int oldSchemeID = scheme.SchemeID;
                    if (scheme.SchemeID < 0)
                    {
                        // InsertScheme writes the generated SchemeID back into the same object it
                        // was given, so both carry the saved ID from here on; oldSchemeID keeps
                        // the negative value.
                        updatedSchemeSO = InsertScheme(scheme);
                        // Set only for a newly created scheme. Variable pricing items are added
                        // automatically further down only when this flag is set.
                        InsertCostItem = true;
                    }
                    else
                    {
                        // For an existing scheme, updatedSchemeSO is the caller's own object. It
                        // is the object enriched and returned at the end.
                        UpdateScheme(updatedSchemeSO);
                    }
                    #region Additional Updates
                    // add/update scheme elements
                    List<SchemeElementSO> updatedSchemeElements = null;
                    // Elements are saved only when some were sent. Otherwise updatedSchemeElements
                    // stays null, every later SchemeElement remap finds nothing, and the negative
                    // RecordIDs in those lists remain as they are.
                    if (schemeElementsToProcess != null && schemeElementsToProcess.Count > 0)
                    {
                        foreach (var se in schemeElementsToProcess)
                        {
                            // Only negative scheme IDs are replaced. An element that already
                            // points at a saved scheme keeps its SchemeID.
                            if (se.SchemeID < 0)
                            {
                                se.SchemeID = updatedSchemeSO.SchemeID;
                            }
                        }
                        // The returned list holds the saved elements with their real IDs. Later
                        // blocks pair an unsaved element with its saved copy by DigestCode and
                        // ElementSymbol, because its negative SchemeElementID does not survive the
                        // save.
                        updatedSchemeElements = ProcessManySchemeElementXML(schemeElementsToProcess);
                    }
                    // add/update caveats
                    if (caveatsToProcess != null && caveatsToProcess.Count > 0)
                    {
                        // BelongsTo is compared exactly and case-sensitively. Every Scheme-level
                        // caveat takes the saved scheme ID as a string, whatever RecordID it held
                        // before.
                        foreach (var caveat in caveatsToProcess.Where(c => c.BelongsTo == "Scheme"))
                        {
                            caveat.RecordID = updatedSchemeSO.SchemeID.ToString();
                        }
                        foreach (var caveat in caveatsToProcess.Where(c => c.BelongsTo == "SchemeElement"))
                        {
                            int _oldSchemeElementID = 0;
                            // Only numeric, negative RecordIDs are remapped. Example: a caveat
                            // with RecordID "-4" finds the input element whose SchemeElementID is
                            // -4, then the saved element with the same DigestCode and
                            // ElementSymbol, say ID 812, and takes "812". If either lookup fails,
                            // the caveat keeps "-4".
                            if (int.TryParse(caveat.RecordID, out _oldSchemeElementID) && _oldSchemeElementID < 0)
                            {
                                var originalSE = schemeElementsToProcess?.Find(s => s.SchemeElementID == _oldSchemeElementID);
                                if (originalSE != null)
                                {
                                    var updatedSE = updatedSchemeElements?.Find(s => s.DigestCode == originalSE.DigestCode && s.ElementSymbol == originalSE.ElementSymbol);
                                    if (updatedSE != null)
                                    {
                                        caveat.RecordID = updatedSE.SchemeElementID.ToString();
                                    }
                                }
                            }
                        }
                        // The whole caveat list is sent in one batch, including entries whose
                        // BelongsTo is neither Scheme nor SchemeElement; those pass through
                        // unchanged.
                        new ObjectToCaveatService().ProcessManyObjectToCaveatXML(caveatsToProcess);
                    }
                    // add/update scheme to location
                    if (schemeToLocationsToProcess != null && schemeToLocationsToProcess.Count > 0)
                    {
                        SchemeToLocationService _Service = new SchemeToLocationService();
                        foreach (var scheToLoc in schemeToLocationsToProcess)
                        {
                            // Every location link gets the saved SchemeID, overwriting whatever
                            // value it carried.
                            scheToLoc.SchemeID = updatedSchemeSO.SchemeID;
                        }
                        // A link is acted on only when its ID sign agrees with its ActionRequired:
                        // negative for Insert, positive for Update or Delete. Any other
                        // combination, such as Insert with a positive ID or any entry with ID 0,
                        // is skipped silently. Inserts run before updates, and updates before
                        // deletes.
                        var SchemeToLocationToInsertList = schemeToLocationsToProcess.Where(s => s.SchemeToLocationID < 0 && s.ActionRequired == "Insert");
                        if (SchemeToLocationToInsertList != null && SchemeToLocationToInsertList.Count() > 0)
                        {
                            _Service.InsertManySchemeToLocation(SchemeToLocationToInsertList.ToList());
                        }
                        var SchemeToLocationToUpdateList = schemeToLocationsToProcess.Where(s => s.SchemeToLocationID > 0 && s.ActionRequired == "Update");
                        if (SchemeToLocationToUpdateList != null && SchemeToLocationToUpdateList.Count() > 0)
                        {
                            _Service.UpdateManySchemeToLocation(SchemeToLocationToUpdateList.ToList());
                        }
                        var SchemeToLocationToDeleteList = schemeToLocationsToProcess.Where(s => s.SchemeToLocationID > 0 && s.ActionRequired == "Delete");
                        if (SchemeToLocationToDeleteList != null && SchemeToLocationToDeleteList.Count() > 0)
                        {
                            _Service.DeleteManySchemeToLocation(SchemeToLocationToDeleteList.ToList());
                        }
                    }
                    // add/update notes
                    if (notesToProcess != null && notesToProcess.Count > 0)
                    {
                        foreach (var note in notesToProcess)
                        {
                            // Only BelongsTo values that start with TestMethodVariant or
                            // TestMethod and contain the old scheme ID text are rewritten.
                            // Example: with oldSchemeID -7 and saved ID 120, "TestMethod-7"
                            // becomes "TestMethod120". Values with other prefixes are sent
                            // unchanged.
                            if (!string.IsNullOrEmpty(note.BelongsTo))
                            {
                                if (note.BelongsTo.StartsWith(variantBelongsTo) || note.BelongsTo.StartsWith(testMethodBelongsTo))
                                {
                                    if (note.BelongsTo.Contains(oldSchemeID.ToString()))
                                    {
                                        note.BelongsTo = note.BelongsTo.Replace(oldSchemeID.ToString(), updatedSchemeSO.SchemeID.ToString());
                                    }
                                }
                            }
                        }
                        NoteService _noteService = new NoteService();
                        // Notes go to the service in a single batch call with a null second
                        // argument. No insert, update or delete split is made here, unlike
                        // documents and location links.
                        _noteService.ProcessManyNoteXML(notesToProcess, null);
                    }
                    // add/update documents
                    if (documentsToProcess != null && documentsToProcess.Count > 0)
                    {
                        // Documents get the same BelongsTo rewrite as notes. Their SchemeID is not
                        // set here.
                        foreach (var document in documentsToProcess)
                        {
                            if (!string.IsNullOrEmpty(document.BelongsTo))
                            {
                                if (document.BelongsTo.StartsWith(variantBelongsTo) || document.BelongsTo.StartsWith(testMethodBelongsTo))
                                {
                                    if (document.BelongsTo.Contains(oldSchemeID.ToString()))
                                    {
                                        document.BelongsTo = document.BelongsTo.Replace(oldSchemeID.ToString(), updatedSchemeSO.SchemeID.ToString());
                                    }
                                }
                            }
                        }
                        DocumentService objDocumentService = new DocumentService();
                        // As with location links, each document is acted on only when its ID sign
                        // matches its ActionRequired; mismatched entries are skipped.
                        var docToInsertList = documentsToProcess.Where(d => d.DocumentID < 0 && d.ActionRequired == "Insert");
                        if (docToInsertList != null && docToInsertList.Count() > 0)
                        {
                            objDocumentService.InsertManyDocument(docToInsertList.ToList());
                        }
                        var docToUpdateList = documentsToProcess.Where(d => d.DocumentID > 0 && d.ActionRequired == "Update");
                        if (docToUpdateList != null && docToUpdateList.Count() > 0)
                        {
                            objDocumentService.UpdateManyDocument(docToUpdateList.ToList());
                        }
                        var docToDeleteList = documentsToProcess.Where(d => d.DocumentID > 0 && d.ActionRequired == "Delete");
                        if (docToDeleteList != null && docToDeleteList.Count() > 0)
                        {
                            objDocumentService.DeleteManyDocument(docToDeleteList.ToList());
                        }
                    }
                    // add/update variant pricing
                    if (variantPricingsToProcess != null && variantPricingsToProcess.Count > 0)
                    {
                        ObjectToCostItemService variantPricingsService = new ObjectToCostItemService();
                        // Pricing items are remapped exactly as caveats are. Scheme items take the
                        // saved scheme ID, and SchemeElement items with a negative numeric
                        // RecordID take the ID of the saved element that has the same DigestCode
                        // and ElementSymbol.
                        foreach (var item in variantPricingsToProcess.Where(c => c.BelongsTo == "Scheme"))
                        {
                            item.RecordID = updatedSchemeSO.SchemeID.ToString();
                        }
                        foreach (var item in variantPricingsToProcess.Where(c => c.BelongsTo == "SchemeElement"))
                        {
                            int _oldSchemeElementID = 0;
                            if (int.TryParse(item.RecordID, out _oldSchemeElementID) && _oldSchemeElementID < 0)
                            {
                                var originalSE = schemeElementsToProcess?.Find(s => s.SchemeElementID == _oldSchemeElementID);
                                if (originalSE != null)
                                {
                                    var updatedSE = updatedSchemeElements?.Find(s => s.DigestCode == originalSE.DigestCode && s.ElementSymbol == originalSE.ElementSymbol);
                                    if (updatedSE != null)
                                    {
                                        item.RecordID = updatedSE.SchemeElementID.ToString();
                                    }
                                }
                            }
                        }
                        // The insert, update and delete split follows the same sign-and-action
                        // rule as location links and documents.
                        var variantPricingToInsertList = variantPricingsToProcess.Where(o => o.ObjectToCostItemID < 0 && o.ActionRequired == "Insert");
                        if (variantPricingToInsertList != null && variantPricingToInsertList.Count() > 0)
                        {
                            variantPricingsService.InsertManyObjectToCostItem(variantPricingToInsertList.ToList());
                        }
                        var variantPricingToUpdateList = variantPricingsToProcess.Where(o => o.ObjectToCostItemID > 0 && o.ActionRequired == "Update");
                        if (variantPricingToUpdateList != null && variantPricingToUpdateList.Count() > 0)
                        {
                            variantPricingsService.UpdateManyObjectToCostItem(variantPricingToUpdateList.ToList());
                        }
                        var variantPricingToDeleteList = variantPricingsToProcess.Where(o => o.ObjectToCostItemID > 0 && o.ActionRequired == "Delete");
                        if (variantPricingToDeleteList != null && variantPricingToDeleteList.Count() > 0)
                        {
                            variantPricingsService.DeleteManyObjectToCostItem(variantPricingToDeleteList.ToList());
                        }
                    }
                    // Runs after the explicit pricing above has been saved. The existing-items
                    // query below therefore already includes those rows, so a cost item sent by
                    // the caller is not added a second time automatically.
                    if (InsertCostItem)
                    {
                        // Tests the AutoAddVariablePricing bit of the scheme's flags. A null Flags
                        // counts as 0, so no items are added.
                        if ((scheme.Flags.GetValueOrDefault(0) & (int)CommonEnums.SchemeFlag.AutoAddVariablePricing) == (int)CommonEnums.SchemeFlag.AutoAddVariablePricing)
                        {
                            List<NameValueSetDetailSO> _customVariablePricingList =
                                new NameValueSetService().GetNameValueSetDetailByNameValueTypeAndName((int)CommonEnums.NameValueSetType.VariableCostItems, null, locationID);
                            if (_customVariablePricingList.Count > 0)
                            {
                                List<ObjectToCostItemSO> objectToCostItemsToInsert = new List<ObjectToCostItemSO>();
                                // Check for existing variable pricing
                                var currentCostItems = new ObjectToCostItemService().GetObjectToCostItemsByBelongsToAndRecordID("Scheme", updatedSchemeSO.SchemeID.ToString());
                                // updatedSchemeElements is null when no elements were passed with
                                // this call. The new scheme then has no elements, so an empty list
                                // stands in for it and no candidate that names elements qualifies.
                                foreach (var costCodeID in GetVariablePricingCostItems(updatedSchemeElements ?? new List<SchemeElementSO>(), currentCostItems, updatedSchemeSO.DigestCode, _customVariablePricingList))
                                {
                                    ObjectToCostItemSO vpItem = new ObjectToCostItemSO();
                                    vpItem.BelongsTo = "Scheme";
                                    vpItem.RecordID = updatedSchemeSO.SchemeID.ToString();
                                    vpItem.CostItemID = costCodeID;
                                    // A second check against the existing items that also matches
                                    // RecordID, so a cost item already linked to this scheme is
                                    // never queued, even if the helper returned it.
                                    if (currentCostItems.Where(ob => ob.RecordID == updatedSchemeSO.SchemeID.ToString() && ob.CostItemID == costCodeID).Count() == 0)
                                    {
                                        objectToCostItemsToInsert.Add(vpItem);

                                    }
                                }
                                if (objectToCostItemsToInsert.Count > 0)
                                {
                                    // All new links go in one insert call. If no candidate
                                    // qualifies, nothing is written.
                                    new ObjectToCostItemService().InsertManyObjectToCostItem(objectToCostItemsToInsert.ToList());
                                }
                            }
                        }
                    }
                    // add/update precision parameters
                    if (precisionParametersToProcess != null && precisionParametersToProcess.Count > 0)
                    {
                        // Precision parameters are remapped in the same two passes as caveats:
                        // scheme rows take the saved scheme ID, and element rows with a negative
                        // numeric RecordID take the saved element's ID.
                        foreach (var paramItem in precisionParametersToProcess.Where(p => p.BelongsTo == "Scheme"))
                        {
                            paramItem.RecordID = updatedSchemeSO.SchemeID.ToString();
                        }
                        foreach (var paramItem in precisionParametersToProcess.Where(p => p.BelongsTo == "SchemeElement"))
                        {
                            int _oldSchemeElementID = 0;
                            if (int.TryParse(paramItem.RecordID, out _oldSchemeElementID) && _oldSchemeElementID < 0)
                            {
                                var originalSE = schemeElementsToProcess?.Find(s => s.SchemeElementID == _oldSchemeElementID);
                                if (originalSE != null)
                                {
                                    var updatedSE = updatedSchemeElements?.Find(s => s.DigestCode == originalSE.DigestCode && s.ElementSymbol == originalSE.ElementSymbol);
                                    if (updatedSE != null)
                                    {
                                        paramItem.RecordID = updatedSE.SchemeElementID.ToString();
                                    }
                                }
                            }
                        }
                        PrecisionParameterService _Service = new PrecisionParameterService();
                        // ToList sends a new list that holds the same SO objects rewritten above.
                        _Service.ProcessManyPrecisionParameterXML(precisionParametersToProcess.ToList());
                    }
                    // add/update precision parameter settings
                    if (precisionParameterSettingsToProcess != null && precisionParameterSettingsToProcess.Count > 0)
                    {
                        // Precision parameter settings follow the same remap as precision
                        // parameters, and the whole list is then sent in one batch.
                        foreach (var paramSettingItem in precisionParameterSettingsToProcess.Where(p => p.BelongsTo == "Scheme"))
                        {
                            paramSettingItem.RecordID = updatedSchemeSO.SchemeID.ToString();
                        }
                        foreach (var paramSettingItem in precisionParameterSettingsToProcess.Where(p => p.BelongsTo == "SchemeElement"))
                        {
                            int _oldSchemeElementID = 0;
                            if (int.TryParse(paramSettingItem.RecordID, out _oldSchemeElementID) && _oldSchemeElementID < 0)
                            {
                                var originalSE = schemeElementsToProcess?.Find(s => s.SchemeElementID == _oldSchemeElementID);
                                if (originalSE != null)
                                {
                                    var updatedSE = updatedSchemeElements?.Find(s => s.DigestCode == originalSE.DigestCode && s.ElementSymbol == originalSE.ElementSymbol);
                                    if (updatedSE != null)
                                    {
                                        paramSettingItem.RecordID = updatedSE.SchemeElementID.ToString();
                                    }
                                }
                            }
                        }
                        PrecisionParameterSettingService _Service = new PrecisionParameterSettingService();
                        _Service.ProcessManyPrecisionParameterSettingXML(precisionParameterSettingsToProcess.ToList());
                    }
                    // add/update element additional units
                    if (elementAdditionalUnitsToProcess != null && elementAdditionalUnitsToProcess.Count > 0)
                    {
                        foreach (var unitItem in elementAdditionalUnitsToProcess.Where(c => c.BelongsTo == "Scheme"))
                        {
                            // Here RecordID is a nullable int rather than a string, so the scheme
                            // ID is assigned directly with no ToString.
                            unitItem.RecordID = updatedSchemeSO.SchemeID; // scheme ID
                        }
                        foreach (var elementAdditionalUnit in elementAdditionalUnitsToProcess.Where(c => c.BelongsTo == "SchemeElement"))
                        {
                            // A null RecordID is left as it is. Only negative values are remapped
                            // through the saved elements; positive ones already name saved
                            // elements.
                            if (elementAdditionalUnit.RecordID.HasValue)
                            {
                                if (elementAdditionalUnit.RecordID.Value < 0)
                                {
                                    var originalSE = schemeElementsToProcess?.Find(s => s.SchemeElementID == elementAdditionalUnit.RecordID.Value);
                                    if (originalSE != null)
                                    {
                                        var updatedSE = updatedSchemeElements?.Find(s => s.DigestCode == originalSE.DigestCode && s.ElementSymbol == originalSE.ElementSymbol);
                                        if (updatedSE != null)
                                        {
                                            elementAdditionalUnit.RecordID = updatedSE.SchemeElementID;
                                        }
                                    }
                                }
                            }
                        }
                        ElementAdditionalUnitService _Service = new ElementAdditionalUnitService();
                        _Service.ProcessManyElementAdditionalUnitXML(elementAdditionalUnitsToProcess.ToList());
                    }
                    // add/update digest
                    if (digest != null)
                    {
                        // The digest is written only when ActionRequired is Insert or Update. Any
                        // other value leaves it unsaved.
                        if (digest.ActionRequired == "Insert")
                        {
                            new DigestService().InsertDigest(digest);
                        }
                        else if (digest.ActionRequired == "Update")
                        {
                            new DigestService().UpdateDigest(digest);
                        }
                    }
                    // add/update SchemeToStandardRevision
                    if (schemeToStandardRevisionsToProcess != null && schemeToStandardRevisionsToProcess.Count > 0)
                    {
                        foreach (var schemeToStandardRevision in schemeToStandardRevisionsToProcess)
                        {
                            // Only negative SchemeIDs are replaced; rows already tied to a saved
                            // scheme keep theirs.
                            if (schemeToStandardRevision.SchemeID < 0)
                            {
                                schemeToStandardRevision.SchemeID = updatedSchemeSO.SchemeID;
                            }
                        }
                        SchemeToStandardRevisionService _Service = new SchemeToStandardRevisionService();
                        _Service.ProcessManySchemeToStandardRevisionXML(schemeToStandardRevisionsToProcess);
                    }
                    // add/update HazardObject
                    if (hazardObjectsToProcess != null && hazardObjectsToProcess.Count > 0)
                    {
                        HazardObjectService _Service = new HazardObjectService();
                        // Hazard objects are passed on as received, with no ID rewriting in this
                        // method.
                        _Service.ProcessManyHazardObjectXML(hazardObjectsToProcess);
                    }

                    if (updatedSchemeSO != null && (!string.IsNullOrEmpty(updatedSchemeSO.DigestCode))) //Use the new digest code
                    {
                        // Reloads the digest by the scheme's code, so the returned scheme carries
                        // the digest as stored after any insert or update above. With an empty
                        // DigestCode, DigestSO keeps whatever it held.
                        updatedSchemeSO.DigestSO = new DigestService().GetDigestByCode(updatedSchemeSO.DigestCode);
                    }

                    // Elements are reread from the store instead of taken from the element save.
                    // The result therefore holds every element of the scheme, not only those sent
                    // in, together with the equations, units, precision data and references that
                    // ConvertToSOs attaches.
                    updatedSchemeSO.SchemeElementSOs = GetAllSchemeElementsBySchemeID(updatedSchemeSO.SchemeID);
                    #endregion Additional Updates
                }
                return updatedSchemeSO;
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Get all test method variable pricing cost items
        /// </summary>
        /// <param name="currentSchemeElements"></param>
        /// <param name="existingCostItems"></param>
        /// <param name="strMethodCode"></param>
        /// <param name="customVariableCostItesms"></param>
        /// <returns></returns>
        private List<int> GetVariablePricingCostItems(List<SchemeElementSO> currentSchemeElements, List<ObjectToCostItemSO> existingCostItems, string strMethodCode, List<NameValueSetDetailSO> customVariableCostItesms)
        {
            List<int> costItemsToInsert = new List<int>();
            // Candidate rows match when Value2 equals the scheme's digest code, ignoring case. In
            // these rows Value3 lists element symbols separated by semicolons and Value4 holds the
            // cost item ID.
            List<NameValueSetDetailSO> uniqueList = customVariableCostItesms.Where(x => x.Value2.Equals(strMethodCode, StringComparison.OrdinalIgnoreCase)).ToList();
            if (uniqueList.Count > 0)
            {
                int _costItemID = 0;
                bool add = false;
                foreach (var _item in uniqueList)
                {
                    // add is reset for each candidate, so one candidate's outcome never carries
                    // over to the next.
                    string[] elements = _item.Value3.Split(';');
                    add = false;
                    // A candidate qualifies only when every listed symbol is among the current
                    // elements, ignoring case. The first missing symbol clears add and ends the
                    // scan. Example: with elements Cu, Zn and Pb, "Cu;Zn" qualifies and "Cu;Ni"
                    // does not.
                    foreach (string strElement in elements)
                    {
                        if (currentSchemeElements.Where(x => x.ElementSymbol.Equals(strElement, StringComparison.OrdinalIgnoreCase)).Count() >= 1)
                        {
                            add = true;
                        }
                        else
                        {
                            add = false;
                            break;
                        }
                    }
                    // A non-numeric Value4 drops the candidate. The ID is also skipped when an
                    // existing item already has it, or when an earlier candidate already added it,
                    // so the result holds no duplicates.
                    if (add && int.TryParse(_item.Value4, out _costItemID))
                    {
                        if (existingCostItems.Where(ob => ob.CostItemID == _costItemID).Count() == 0)
                        {
                            if (costItemsToInsert.Where(ob => ob == _costItemID).Count() == 0)
                            {
                                costItemsToInsert.Add(_costItemID);
                            }
                        }
                    }
                }
            }
            // Empty when no candidate matches the digest code or none passes the element test.
            return costItemsToInsert;
        }


        /// <summary>
        /// Update the Scheme Structure Change in DB for a Test Method Variant
        /// </summary>
        /// <param name="schemeID"></param>
        /// <param name="schemeElementIDs"></param>
        /// <param name="changeMethod"></param>
        /// <returns></returns>
        public void UpdateVariantStructureChange(int schemeID, List<int> schemeElementIDs, string changeMethod)
        {
            try
            {
                // Passes the scheme ID, element IDs and change method to the data controller
                // unchanged and returns nothing.
                new SchemeDataController().UpdateVariantStructureChange(schemeID, schemeElementIDs, changeMethod);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get the test method details by preformed HeaderID associated with preformed
        /// </summary>
        /// <param name="preFormedHeaderID"></param>
        /// <returns>List SchemeSO</returns>
        public List<SchemeSO> GetTestMethodDetailsByPreFormedHeaderID(int preFormedHeaderID)
        {
            // Builds the test method list for one preformed header. Schemes and their elements are
            // loaded in batches from the header's detail rows. Elements the header marks as
            // removed are dropped, and the header's Reported values replace the stored ones. A
            // variant whose parent is a different scheme is replaced in the result by that parent,
            // whose matching elements take the variant's Reported values. Other variants, and
            // master schemes, are returned as they are.
            List<SchemeSO> testMethods = new List<SchemeSO>();
            try
            {
                List<PreFormedHeaderDetailSO> preFormedHeaderDetails = new PreFormedHeaderDetailService().GetPreFormedHeaderDetailsByPreformedHeaderID(preFormedHeaderID);
                // The RecordID of each Scheme detail row is a scheme ID. The sequence is deferred,
                // and each string.Join below enumerates it into a comma list such as "12,15".
                IEnumerable<int> schemeIDs = preFormedHeaderDetails.Where(x => x.BelongsTo == "Scheme").Select(x => x.RecordID);
                List<SchemeSO> schemes = new SchemeService().GetManySchemesBySchemeIDs(string.Join(",", schemeIDs));
                // Elements come through GetManySchemesElementsBySchemeIDs and so are already
                // enriched by ConvertToSOs.
                List<SchemeElementSO> schemeElements = new SchemeService().GetManySchemesElementsBySchemeIDs(string.Join(",", schemeIDs));
                // The header's per-element rows are matched later by SchemeID and ElementSymbol.
                // They carry the IsRemoved and Reported overrides.
                List<PreformaDetailSchemeElementSO> preformaDetailSchemeElements = new PreformaDetailSchemeElementService().GetPreformaDetailSchemeElementsByPreformedHeaderIDs(preFormedHeaderID.ToString());
                // Keyed by the SchemeSO instance found in schemes. Find returns the same instance
                // for the same ID each time, so all kept elements of one scheme land in one list.
                Dictionary<SchemeSO, List<SchemeElementSO>> testMethodDictionary = new Dictionary<SchemeSO, List<SchemeElementSO>>();
                List<int> variantSchemeIDs = new List<int>();

                // Detail rows are visited in SequenceNo order and each scheme's elements in
                // ReportOrder order. This decides the order in which elements are added to each
                // list.
                foreach (PreFormedHeaderDetailSO preformedHeaderDetail in preFormedHeaderDetails?.Where(x => x.BelongsTo == "Scheme").OrderBy(l => l.SequenceNo))
                {
                    foreach (SchemeElementSO schemeElement in schemeElements?.Where(s => s.SchemeID == preformedHeaderDetail.RecordID).OrderBy(s => s.ReportOrder))
                    {
                        PreformaDetailSchemeElementSO preformaDetailSchemeElement = preformaDetailSchemeElements?.Find(s => s.SchemeID == schemeElement.SchemeID && s.ElementSymbol == schemeElement.ElementSymbol);
                        // A null IsRemoved counts as false, and an element with no header row is
                        // kept.
                        if (preformaDetailSchemeElement != null && preformaDetailSchemeElement.IsRemoved.GetValueOrDefault(false))
                        {
                            continue; // skip removed scheme elements
                        }
                        SchemeSO scheme = schemes?.Find(s => s.SchemeID == schemeElement.SchemeID);
                        if (scheme != null)
                        {
                            // For a Variation-flagged scheme whose parent is a different scheme,
                            // the parent ID is collected so that all parents can be loaded in one
                            // batch below.
                            if ((scheme.Flags.GetValueOrDefault(0) & (int)CommonEnums.SchemeFlag.Variation) == (int)CommonEnums.SchemeFlag.Variation)
                            {
                                if (scheme.ParentID != null) //variation scheme + parent exists
                                {
                                    if (scheme.ParentID != null && scheme.ParentID != scheme.SchemeID)
                                    {
                                        variantSchemeIDs.Add(scheme.ParentID.Value);
                                    }
                                }
                            }
                            if (!testMethodDictionary.ContainsKey(scheme))
                            {
                                testMethodDictionary.Add(scheme, new List<SchemeElementSO>());
                            }
                            if (preformaDetailSchemeElement != null)
                            {
                                // The header row's Reported value is written onto the element
                                // object itself, so later steps that read this element see the
                                // override.
                                schemeElement.Reported = preformaDetailSchemeElement.Reported;
                            }
                            testMethodDictionary[scheme].Add(schemeElement);
                        }
                    }
                }

                List<SchemeSO> variantSchemesList = new List<SchemeSO>();
                List<SchemeElementSO> variantSchemeElementsList = new List<SchemeElementSO>();
                // Parents are read only when some variant needs one. Otherwise both lists stay
                // empty and no variant is mapped to a parent.
                if (variantSchemeIDs.Count > 0)
                {
                    variantSchemesList = new SchemeService().GetManySchemesBySchemeIDs(string.Join(",", variantSchemeIDs));
                    variantSchemeElementsList = new SchemeService().GetManySchemesElementsBySchemeIDs(string.Join(",", variantSchemeIDs));
                }

                if (testMethodDictionary.Count > 0)
                {
                    foreach (KeyValuePair<SchemeSO, List<SchemeElementSO>> kvp in testMethodDictionary)
                    {
                        SchemeSO variant = kvp.Key;

                        if (variant != null && variant != null)
                        {
                            if ((variant.Flags.GetValueOrDefault(0) & (int)CommonEnums.SchemeFlag.Variation) == (int)CommonEnums.SchemeFlag.Variation)
                            {
                                if (variant.ParentID != null && variant.ParentID.Value != variant.SchemeID)
                                {
                                    // A parent that could not be loaded means the variant adds
                                    // nothing to the result.
                                    SchemeSO testMethod = variantSchemesList.Find(s => s.SchemeID == variant.ParentID.Value);

                                    if (testMethod == null) { continue; }
                                    // Several variants of one parent add that parent to the result
                                    // only once.
                                    if (!testMethods.Contains(testMethod))
                                    {
                                        testMethods.Add(testMethod);
                                    }

                                    // The parent's element list is rebuilt from the loaded parent
                                    // elements in ReportOrder each time one of its variants is
                                    // processed. The lists hold the same element instances, so
                                    // Reported values set while processing an earlier variant stay
                                    // on them.
                                    testMethod.SchemeElementSOs = variantSchemeElementsList.Where(s => s.SchemeID == testMethod.SchemeID).OrderBy(s => s.ReportOrder).ToList();

                                    foreach (var variantItem in kvp.Value)
                                    {
                                        // Parent and variant elements are paired by DigestCode and
                                        // ElementSymbol. A variant element with no partner in the
                                        // parent is ignored.
                                        var itemToUpdate = testMethod.SchemeElementSOs.FirstOrDefault(t =>
                                                                    t.DigestCode == variantItem.DigestCode &&
                                                                    t.ElementSymbol == variantItem.ElementSymbol);
                                        var _preformedHeaderDetailSchemeElement = preformaDetailSchemeElements?.Find(s => s.SchemeID == variantItem.SchemeID && s.ElementSymbol == variantItem.ElementSymbol);

                                        // A header row for the variant's element wins. Otherwise
                                        // the variant element's own Reported value is copied to
                                        // the parent's element.
                                        if (itemToUpdate != null)
                                        {
                                            if (_preformedHeaderDetailSchemeElement != null)
                                            {
                                                itemToUpdate.Reported = _preformedHeaderDetailSchemeElement.Reported;
                                            }
                                            else
                                            {
                                                itemToUpdate.Reported = variantItem.Reported;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // A Variation scheme with no parent, or whose parent is
                                    // itself, is returned as it is, with its kept elements in
                                    // ReportOrder.
                                    kvp.Key.SchemeElementSOs = kvp.Value?.OrderBy(s => s.ReportOrder).ToList();
                                    testMethods.Add(kvp.Key);
                                }

                            }
                            else if ((variant.Flags.GetValueOrDefault(0) & (int)CommonEnums.SchemeFlag.IsMaster) == (int)CommonEnums.SchemeFlag.IsMaster)
                            {
                                // Master schemes are also returned as themselves. A scheme with
                                // neither the Variation bit nor the IsMaster bit adds nothing to
                                // the result.
                                SchemeSO _testMethod = kvp.Key;
                                _testMethod.SchemeElementSOs = kvp.Value?.OrderBy(s => s.ReportOrder).ToList();
                                testMethods.Add(_testMethod);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return testMethods;
        }

        #region Scheme Translations
        /// <summary>
        /// Translate Scheme BO To SO
        /// </summary>
        /// <param name="scheme"></param>
        /// <param name="schemeSO"></param>
        public static void TranslateSchemeBOToSO(Scheme scheme, ref SchemeSO schemeSO)
        {
            // Does nothing when either argument is null. The digest fields are written into the
            // SO's existing DigestSO rather than a new object, so when both arguments are
            // non-null, schemeSO.DigestSO and scheme.Digest must both be non-null.
            if (scheme != null && schemeSO != null)
            {
                schemeSO.RCount = scheme.RCount;
                schemeSO.SchemeID = scheme.SchemeID;
                schemeSO.Active = scheme.Active;
                schemeSO.SchemeName = scheme.SchemeName;
                schemeSO.CreatedBy = scheme.CreatedBy;
                schemeSO.CreatedOn = scheme.CreatedOn;
                schemeSO.LastUpdatedBy = scheme.LastUpdatedBy;
                schemeSO.LastUpdatedOn = scheme.LastUpdatedOn;
                schemeSO.LocationID = scheme.LocationID;
                schemeSO.Flags = scheme.Flags;
                schemeSO.ParentID = scheme.ParentID;
                schemeSO.Variation = scheme.Variation;
                schemeSO.DigestCode = scheme.DigestCode;
                schemeSO.CostCode = scheme.CostCode;
                schemeSO.LabelAbbr = scheme.LabelAbbr;
                schemeSO.CostItemID = scheme.CostItemID;
                schemeSO.Description = scheme.Description;
                schemeSO.StandardRevNo = scheme.StandardRevNo;
                schemeSO.VersionNo = scheme.VersionNo;
                schemeSO.VersionStatus = scheme.VersionStatus;
                schemeSO.ETV = scheme.ETV;
                schemeSO.ETVUnit = scheme.ETVUnit;
                schemeSO.HTV = scheme.HTV;
                schemeSO.HTVUnit = scheme.HTVUnit;
                schemeSO.LabSectionID = scheme.LabSectionID;
                schemeSO.SchemeDescription = scheme.SchemeDescription;
                schemeSO.ReportedName = scheme.ReportedName;
                schemeSO.ExternalSystemID = scheme.ExternalSystemID;
                schemeSO.ActionRequired = scheme.ActionRequired;
                schemeSO.RetestCount = scheme.RetestCount;
                schemeSO.PreformedHeaderID = scheme.PreformedHeaderID;
                schemeSO.DigestSO.DigestCode = scheme.Digest.DigestCode;
                schemeSO.DigestSO.LocationID = scheme.Digest.LocationID;
                schemeSO.DigestSO.ReportTemplateID = scheme.Digest.ReportTemplateID;
                schemeSO.DigestSO.DigestName = scheme.Digest.DigestName;
                schemeSO.DigestSO.DigestTypeID = scheme.Digest.DigestTypeID;
                schemeSO.DigestSO.Description = scheme.Digest.Description;
                schemeSO.DigestSO.SamplePerPage = scheme.Digest.SamplePerPage;
                schemeSO.DigestSO.SamplePerCell = scheme.Digest.SamplePerCell;
                schemeSO.DigestSO.CatchWeight = scheme.Digest.CatchWeight;
                schemeSO.DigestSO.Active = scheme.Digest.Active;
                schemeSO.DigestSO.Flags = scheme.Digest.Flags;
                schemeSO.DigestSO.LastUpdatedBy = scheme.Digest.LastUpdatedBy;
                schemeSO.DigestSO.LastUpdatedOn = scheme.Digest.LastUpdatedOn;
                schemeSO.DigestSO.CreatedBy = scheme.Digest.CreatedBy;
                schemeSO.DigestSO.CreatedOn = scheme.Digest.CreatedOn;
                schemeSO.DigestSO.CommonName = scheme.Digest.CommonName;
                schemeSO.DigestSO.LabelAbbr = scheme.Digest.LabelAbbr;
                schemeSO.DigestSO.ASMethod = scheme.Digest.ASMethod;
                schemeSO.DigestSO.CLTReportHeader = scheme.Digest.CLTReportHeader;
                schemeSO.DigestSO.BatchLink = scheme.Digest.BatchLink;
                schemeSO.DigestSO.DivisionID = scheme.Digest.DivisionID;
            }
        }

        /// <summary>
        ///  Translate Scheme SO To BO
        /// </summary>
        /// <param name="schemeSO"></param>
        /// <param name="scheme"></param>
        public static void TranslateSchemeSOToBO(SchemeSO schemeSO, ref Scheme scheme)
        {
            // Copies the same field list as TranslateSchemeBOToSO in the opposite direction,
            // including RCount and ActionRequired. It writes into the entity's existing Digest, so
            // schemeSO.DigestSO and scheme.Digest must both be non-null.
            if (scheme != null && schemeSO != null)
            {
                scheme.RCount = schemeSO.RCount;
                scheme.SchemeID = schemeSO.SchemeID;
                scheme.Active = schemeSO.Active;
                scheme.SchemeName = schemeSO.SchemeName;
                scheme.CreatedBy = schemeSO.CreatedBy;
                scheme.CreatedOn = schemeSO.CreatedOn;
                scheme.LastUpdatedBy = schemeSO.LastUpdatedBy;
                scheme.LastUpdatedOn = schemeSO.LastUpdatedOn;
                scheme.LocationID = schemeSO.LocationID;
                scheme.Flags = schemeSO.Flags;
                scheme.ParentID = schemeSO.ParentID;
                scheme.Variation = schemeSO.Variation;
                scheme.DigestCode = schemeSO.DigestCode;
                scheme.CostCode = schemeSO.CostCode;
                scheme.LabelAbbr = schemeSO.LabelAbbr;
                scheme.CostItemID = schemeSO.CostItemID;
                scheme.Description = schemeSO.Description;
                scheme.StandardRevNo = schemeSO.StandardRevNo;
                scheme.VersionNo = schemeSO.VersionNo;
                scheme.VersionStatus = schemeSO.VersionStatus;
                scheme.ETV = schemeSO.ETV;
                scheme.ETVUnit = schemeSO.ETVUnit;
                scheme.HTV = schemeSO.HTV;
                scheme.HTVUnit = schemeSO.HTVUnit;
                scheme.LabSectionID = schemeSO.LabSectionID;
                scheme.SchemeDescription = schemeSO.SchemeDescription;
                scheme.ReportedName = schemeSO.ReportedName;
                scheme.ExternalSystemID = schemeSO.ExternalSystemID;
                scheme.ActionRequired = schemeSO.ActionRequired;
                scheme.RetestCount = schemeSO.RetestCount;
                scheme.PreformedHeaderID = schemeSO.PreformedHeaderID;
                scheme.Digest.DigestCode = schemeSO.DigestSO.DigestCode;
                scheme.Digest.LocationID = schemeSO.DigestSO.LocationID;
                scheme.Digest.ReportTemplateID = schemeSO.DigestSO.ReportTemplateID;
                scheme.Digest.DigestName = schemeSO.DigestSO.DigestName;
                scheme.Digest.DigestTypeID = schemeSO.DigestSO.DigestTypeID;
                scheme.Digest.Description = schemeSO.DigestSO.Description;
                scheme.Digest.SamplePerPage = schemeSO.DigestSO.SamplePerPage;
                scheme.Digest.SamplePerCell = schemeSO.DigestSO.SamplePerCell;
                scheme.Digest.CatchWeight = schemeSO.DigestSO.CatchWeight;
                scheme.Digest.Active = schemeSO.DigestSO.Active;
                scheme.Digest.Flags = schemeSO.DigestSO.Flags;
                scheme.Digest.LastUpdatedBy = schemeSO.DigestSO.LastUpdatedBy;
                scheme.Digest.LastUpdatedOn = schemeSO.DigestSO.LastUpdatedOn;
                scheme.Digest.CreatedBy = schemeSO.DigestSO.CreatedBy;
                scheme.Digest.CreatedOn = schemeSO.DigestSO.CreatedOn;
                scheme.Digest.CommonName = schemeSO.DigestSO.CommonName;
                scheme.Digest.LabelAbbr = schemeSO.DigestSO.LabelAbbr;
                scheme.Digest.ASMethod = schemeSO.DigestSO.ASMethod;
                scheme.Digest.CLTReportHeader = schemeSO.DigestSO.CLTReportHeader;
                scheme.Digest.BatchLink = schemeSO.DigestSO.BatchLink;
                scheme.Digest.DivisionID = schemeSO.DigestSO.DivisionID;
            }
        }
        #endregion

        #region ToBo methods

        /// <summary>
        /// Create the Single SchemeElement.
        /// </summary>
        /// <param name="schemeElementSO"></param>
        /// <returns>SchemeElementSO object</returns>
        public SchemeElementSO InsertSchemeElement(SchemeElementSO schemeElementSO)
        {
            try
            {
                SchemeElement objSchemeElement = new SchemeElement();
                // A null argument is returned as null. Otherwise only SchemeElementID, CreatedOn
                // and CreatedBy are copied from the stored entity back onto the caller's object,
                // which is the object returned.
                if (schemeElementSO != null)
                {
                    TranslateSchemeElementSOToBO(ref schemeElementSO, ref objSchemeElement);
                    objSchemeElement = new SchemeElementDataController().InsertOne(objSchemeElement);
                    schemeElementSO.SchemeElementID = objSchemeElement.SchemeElementID;
                    schemeElementSO.CreatedOn = objSchemeElement.CreatedOn;
                    schemeElementSO.CreatedBy = objSchemeElement.CreatedBy;
                }
                return schemeElementSO;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Create the Many SchemeElements.
        /// </summary>
        /// <param name="schemeElements"></param>
        /// <returns>List SchemeElementSO</returns>
        public List<SchemeElementSO> InsertManySchemeElement(List<SchemeElementSO> schemeElements)
        {
            List<SchemeElementSO> objs = new List<SchemeElementSO>();
            try
            {
                List<SchemeElement> objSchemeElementList = new List<SchemeElement>();
                foreach (var item in schemeElements)
                {
                    SchemeElementSO _objSO = item;
                    SchemeElement _objBE = new SchemeElement();
                    // Uses the plain SO-to-BO mapping, which copies EquationData into Equation but
                    // does not copy ActionRequired.
                    TranslateSchemeElementSOToBO(ref _objSO, ref _objBE);
                    objSchemeElementList.Add(_objBE);
                }

                // The result is built from InsertMany's return value, not from the inputs, so its
                // order and count follow the data controller. The elements are not enriched by
                // ConvertToSOs.
                List<SchemeElement> objs1 = new SchemeElementDataController().InsertMany(objSchemeElementList);
                foreach (var _item in objs1)
                {
                    SchemeElement _objBE = _item;
                    SchemeElementSO _objSO = new SchemeElementSO();
                    TranslateSchemeElementBOToSO(ref _objBE, ref _objSO);
                    _objSO.SchemeElementID = _objBE.SchemeElementID;
                    _objSO.CreatedOn = _objBE.CreatedOn;
                    _objSO.CreatedBy = _objBE.CreatedBy;
                    objs.Add(_objSO);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return objs;
        }

        /// <summary>
        /// Retrieve the SchemeElementSO by given ID.
        /// </summary>
        /// <param name="schemeElementID"></param>
        /// <returns>SchemeElementSO object</returns>
        public SchemeElementSO GetSchemeElementByID(int schemeElementID)
        {
            try
            {
                SchemeElementSO schemeElementSO = new SchemeElementSO();
                SchemeElement objSchemeElement = new SchemeElementDataController().GetOne(schemeElementID);
                // ConvertToSOs skips null entries. When GetOne finds nothing, the converted list
                // is empty and FirstOrDefault returns null. This differs from GetSchemeByID, which
                // returns an empty object.
                List<SchemeElementSO> schemeElementSOs = ConvertToSOs(new List<SchemeElement> { objSchemeElement });
                if (schemeElementSOs != null)
                {
                    schemeElementSO = schemeElementSOs.FirstOrDefault();
                }
                return schemeElementSO;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Get Many SchemeElements by IDS
        /// </summary>
        /// <param name="schemeElementIDs"></param>
        /// <returns>List SchemeElementSO</returns>
        public List<SchemeElementSO> GetManySchemeElementBySchemeElementIDs(List<int> schemeElementIDs)
        {
            List<SchemeElementSO> objs = new List<SchemeElementSO>();
            try
            {
                // The IDs are joined into a comma list, for example [3, 7] becomes "3,7". The
                // result is enriched by ConvertToSOs.
                List<SchemeElement> objSchemeElementList = new SchemeElementDataController().GetMany(string.Join(",", schemeElementIDs));
                objs = ConvertToSOs(objSchemeElementList);
            }
            catch (Exception)
            {
                throw;
            }
            return objs;
        }

        /// <summary>
        /// Retrieve all the SchemeElementSO.
        /// </summary>
        /// <returns>List SchemeElementSO</returns>
        public List<SchemeElementSO> GetAllSchemeElements()
        {
            try
            {
                List<SchemeElementSO> items = new List<SchemeElementSO>();
                // Unlike the other element reads, this one uses only the plain translation, so no
                // equation data, additional units, precision data or referenced elements are
                // attached.
                List<SchemeElement> schemeElements = new SchemeElementDataController().GetAll();
                foreach (SchemeElement _objBE in schemeElements)
                {
                    SchemeElement _objSE = _objBE;
                    SchemeElementSO _objSO = new SchemeElementSO();
                    TranslateSchemeElementBOToSO(ref _objSE, ref _objSO);
                    items.Add(_objSO);
                }
                return items;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Retrieve all the SchemeElementSO.
        /// </summary>
        /// <param name="schemeID"></param>
        /// <returns>List SchemeElementSO</returns>
        public List<SchemeElementSO> GetAllSchemeElementsBySchemeID(int schemeID)
        {
            try
            {
                SchemeElementDataController objSchemeElementDataController = new SchemeElementDataController();
                // A single ID goes through the same comma-list query as the batch read, with a
                // null transaction, and the result is enriched by ConvertToSOs.
                List<SchemeElement> schemeElements = objSchemeElementDataController.GetManySchemeElementsBySchemeIDs(schemeID.ToString(), null);
                return ConvertToSOs(schemeElements);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Retrieve the SchemeElementSOs by given search condition.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns>List SchemeElementSO</returns>
        public List<SchemeElementSO> SchemeElementSearch(WCFSearchParameter domainObject)
        {
            List<SchemeElementSO> items = new List<SchemeElementSO>();
            try
            {
                // The search parameter is passed through unchanged, and the matches are enriched
                // by ConvertToSOs.
                List<SchemeElement> schemeElements = new SchemeElementDataController().Search(domainObject);
                items = ConvertToSOs(schemeElements);
            }
            catch (Exception)
            {
                throw;
            }
            return items;
        }

        /// <summary>
        /// Get Many SchemesElements by SchemeIDs
        /// </summary>
        /// <param name="schemeIDs"></param>
        /// <returns>List SchemeElementSO</returns>
        public List<SchemeElementSO> GetManySchemesElementsBySchemeIDs(string schemeIDs)
        {
            List<SchemeElementSO> items = new List<SchemeElementSO>();
            try
            {
                SchemeElementDataController objSchemeElementDataController = new SchemeElementDataController();
                // The comma list is passed to the data controller as given, with a null
                // transaction. GetTestMethodDetailsByPreFormedHeaderID builds this list with
                // string.Join.
                List<SchemeElement> schemeElements = objSchemeElementDataController.GetManySchemeElementsBySchemeIDs(schemeIDs, null);
                items = ConvertToSOs(schemeElements);
            }
            catch (Exception)
            {
                throw;
            }
            return items;
        }

        /// <summary>
        /// Get Many SchemesElements by Analysis Codes
        /// </summary>
        /// <param name="locationID"></param>
        /// <param name="analysisCodes"></param>
        /// <returns>List SchemeElementSO</returns>
        public List<SchemeElementSO> GetManySchemeElementsByAnalysisCodes(int locationID, string analysisCodes)
        {
            List<SchemeElementSO> items = new List<SchemeElementSO>();
            try
            {
                SchemeElementDataController objSchemeElementDataController = new SchemeElementDataController();
                // Each comma-separated code is queried on its own. The additional units for that
                // code's elements are then fetched in one call per code.
                string[] _splitAnalysisCodes = analysisCodes.Split(',');

                if (_splitAnalysisCodes.Length > 0)
                {
                    foreach (string _analysisCode in _splitAnalysisCodes)
                    {
                        List<SchemeElement> schemeElements = objSchemeElementDataController.GetSchemeElementsByMethodCode(locationID, _analysisCode);
                        if (schemeElements != null && schemeElements.Count > 0)
                        {
                            List<string> _schemeElementIDs = schemeElements.Select(s => s.SchemeElementID.ToString()).ToList();
                            ElementAdditionalUnitService _elementAdditionalUnitService = new ElementAdditionalUnitService();
                            List<ElementAdditionalUnitSO> _elementAdditionalUnits = _elementAdditionalUnitService.GetManyElementAdditionalUnitsByField(_schemeElementIDs, "RecordID", "BelongsTo=SchemeElement");
                            //capture each result into SchemeElementSO and add it to the input list
                            foreach (var schemeElement in schemeElements)
                            {
                                SchemeElementSO objItem = new SchemeElementSO();
                                // The non-ref overload also copies Equation into EquationData,
                                // which the ref overload used by ConvertToSOs does not.
                                TranslateSchemeElementBOToSO(schemeElement, ref objItem);
                                // MethodCode is set from the code used in the query, not read from
                                // the entity.
                                objItem.MethodCode = _analysisCode; //passing this alongwith the objects to eliminate additional data fetch in ScheduleTestGroup method in VariantTestMethodManager class.
                                // Units are split by flag bits. Units with the
                                // CalculationalProcessTimeFlag bit and without IsMin go to
                                // ReportSettingAdditionalUnitList, and units with IsMin go to
                                // AdditionalLimitList. A unit with both bits lands only in the
                                // limit list, and a unit with neither bit lands in no list. A null
                                // Flags counts as 0.
                                IEnumerable<ElementAdditionalUnitSO> ReportSettingAdditionalUnitList = _elementAdditionalUnits?.Where(r => r.RecordID.GetValueOrDefault(0) == schemeElement.SchemeElementID && (r.Flags.GetValueOrDefault(0) & (int)CommonEnums.ElementAdditionalUnitFlag.CalculationalProcessTimeFlag) == (int)CommonEnums.ElementAdditionalUnitFlag.CalculationalProcessTimeFlag && (r.Flags.GetValueOrDefault(0) & (int)CommonEnums.ElementAdditionalUnitFlag.IsMin) != (int)CommonEnums.ElementAdditionalUnitFlag.IsMin);

                                if (ReportSettingAdditionalUnitList != null && ReportSettingAdditionalUnitList.Count() > 0)
                                {
                                    // Each list is created only when a unit matches, so it stays
                                    // null on the element otherwise.
                                    objItem.ReportSettingAdditionalUnitList = new List<ElementAdditionalUnitSO>();
                                    objItem.ReportSettingAdditionalUnitList.AddRange(ReportSettingAdditionalUnitList);
                                }
                                IEnumerable<ElementAdditionalUnitSO> additionalLimitList = _elementAdditionalUnits?.Where(r => r.RecordID.GetValueOrDefault(0) == schemeElement.SchemeElementID && (r.Flags.GetValueOrDefault(0) & (int)CommonEnums.ElementAdditionalUnitFlag.IsMin) == (int)CommonEnums.ElementAdditionalUnitFlag.IsMin);
                                if (additionalLimitList != null && additionalLimitList.Count() > 0)
                                {
                                    objItem.AdditionalLimitList = new List<ElementAdditionalUnitSO>();
                                    objItem.AdditionalLimitList.AddRange(additionalLimitList);
                                }
                                // Elements from every code collect in one list. An element
                                // returned for two codes appears twice, as separate SOs with
                                // different MethodCode values.
                                items.Add(objItem);
                            }



                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return items;
        }

        /// <summary>
        /// Update single SchemeElement.
        /// </summary>
        /// <param name="schemeElementSO"></param>
        public void UpdateSchemeElement(SchemeElementSO schemeElementSO)
        {
            try
            {
                SchemeElement objSchemeElement = new SchemeElement();
                // A null SO is ignored. Otherwise the plain mapping is used, which does not carry
                // ActionRequired.
                if (schemeElementSO != null)
                {
                    TranslateSchemeElementSOToBO(ref schemeElementSO, ref objSchemeElement);
                    new SchemeElementDataController().UpdateOne(objSchemeElement);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Update Many SchemeElements.
        /// </summary>
        /// <param name="stds"></param>
        public void UpdateManySchemeElement(List<SchemeElementSO> stds)
        {
            try
            {
                List<SchemeElement> objSchemeElementList = new List<SchemeElement>();
                // All items are translated first and then updated in a single UpdateMany call. The
                // inputs are not changed.
                foreach (var item in stds)
                {
                    SchemeElementSO _objSO = item;
                    SchemeElement _objBE = new SchemeElement();
                    TranslateSchemeElementSOToBO(ref _objSO, ref _objBE);
                    objSchemeElementList.Add(_objBE);
                }
                SchemeElementDataController objSchemeElementDataController = new SchemeElementDataController();
                objSchemeElementDataController.UpdateMany(objSchemeElementList);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Process Many SchemeElement XML
        /// </summary>
        /// <param name="items"></param>
        /// <returns>List SchemeElementSO</returns>
        public List<SchemeElementSO> ProcessManySchemeElementXML(List<SchemeElementSO> items)
        {
            List<SchemeElementSO> _items = new List<SchemeElementSO>();
            try
            {
                List<SchemeElement> _objBEs = new List<SchemeElement>();
                // Uses the ServiceObject and BusinessEntity translations. These carry
                // ActionRequired but not the equation data, unlike the plain mapping used by the
                // single and batch insert and update methods.
                foreach (SchemeElementSO _objSO in items)
                {
                    SchemeElement _objBE = new SchemeElement();
                    TranslateSchemeElementServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _objBEs.Add(_objBE);
                }
                SchemeElementDataController objSchemeElementDataController = new SchemeElementDataController();
                List<SchemeElement> schemeElements = objSchemeElementDataController.ProcessManySchemeElementXML(_objBEs);
                // The result comes from the data controller's return value and is not enriched.
                // UpdateSchemeWithDetails relies on its DigestCode, ElementSymbol and
                // SchemeElementID to match unsaved elements to saved ones.
                foreach (SchemeElement objSchemeElement in schemeElements)
                {
                    SchemeElementSO schemeElementSO = new SchemeElementSO();
                    TranslateSchemeElementBusinessEntityToServiceObject(objSchemeElement, ref schemeElementSO);
                    _items.Add(schemeElementSO);
                }
            }
            catch (Exception)
            {
                throw;
            }
            return _items;
        }

        /// <summary>
        /// Save the Scheme Element with Additional Units and Precision Parameter
        /// </summary>
        /// <param name="schemeElementSO"></param>
        /// <param name="elementAdditionalUnitSOs"></param>
        /// <param name="precisionParameterSOs"></param>
        /// <param name="precisionParameterSettingSOs"></param>
        /// <returns></returns>
        public SchemeElementSO SaveSchemeElementWithDetails(SchemeElementSO schemeElementSO, List<ElementAdditionalUnitSO> elementAdditionalUnitSOs, List<PrecisionParameterSO> precisionParameterSOs, List<PrecisionParameterSettingSO> precisionParameterSettingSOs)
        {
            try
            {
                SchemeElementSO _insertedSchemeElement = null;
                // Returns null for a null SO, without touching the data layer.
                if (schemeElementSO != null)
                {
                    SchemeElement schemeElement = new SchemeElement();
                    TranslateSchemeElementSOToBO(ref schemeElementSO, ref schemeElement);
                    SchemeElementDataController objSchemeElementDataController = new SchemeElementDataController();
                    // A negative SchemeElementID means a new element. InsertOne returns the stored
                    // entity, whose real ID replaces the negative one in the local entity. An
                    // update keeps the local entity and its ID. The caller's schemeElementSO is
                    // not given the new ID; only the returned object carries it.
                    if (schemeElement.SchemeElementID < 0)
                    {
                        schemeElement = objSchemeElementDataController.InsertOne(schemeElement);
                    }
                    else
                    {
                        objSchemeElementDataController.UpdateOne(schemeElement);
                    }

                    if (elementAdditionalUnitSOs != null && elementAdditionalUnitSOs.Count > 0)
                    {
                        foreach (var itemElementUnit in elementAdditionalUnitSOs)
                        {
                            // Every additional unit is tied to this element, whatever BelongsTo
                            // and RecordID it carried. RecordID is an int here and a string in the
                            // precision lists below.
                            itemElementUnit.BelongsTo = "SchemeElement";
                            itemElementUnit.RecordID = schemeElement.SchemeElementID;
                        }
                        ElementAdditionalUnitService _Service = new ElementAdditionalUnitService();
                        _Service.ProcessManyElementAdditionalUnitXML(elementAdditionalUnitSOs);
                    }

                    if (precisionParameterSOs != null && precisionParameterSOs.Count > 0)
                    {
                        foreach (var item in precisionParameterSOs)
                        {
                            // Precision parameters and their settings are forced onto this element
                            // in the same way, with the ID written as text.
                            item.BelongsTo = "SchemeElement";
                            item.RecordID = schemeElement.SchemeElementID.ToString();
                        }
                        PrecisionParameterService _Service = new PrecisionParameterService();
                        _Service.ProcessManyPrecisionParameterXML(precisionParameterSOs);
                    }

                    if (precisionParameterSettingSOs != null && precisionParameterSettingSOs.Count > 0)
                    {
                        foreach (var item in precisionParameterSettingSOs)
                        {
                            item.BelongsTo = "SchemeElement";
                            item.RecordID = schemeElement.SchemeElementID.ToString();
                        }
                        PrecisionParameterSettingService _Service = new PrecisionParameterSettingService();
                        _Service.ProcessManyPrecisionParameterSettingXML(precisionParameterSettingSOs);
                    }

                    // Reread by ID so the result carries the equations, units, precision data and
                    // reference that ConvertToSOs attaches, reflecting the child records saved
                    // just above.
                    _insertedSchemeElement = GetSchemeElementByID(schemeElement.SchemeElementID);
                }
                return _insertedSchemeElement;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Delete Single SchemeElement
        /// </summary>
        /// <param name="schemeElementSO"></param>
        public void DeleteSchemeElement(SchemeElementSO schemeElementSO)
        {
            try
            {
                SchemeElement objSchemeElement = new SchemeElement();
                // A null SO is ignored. Otherwise the entity is rebuilt from the SO and passed to
                // DeleteOne.
                if (schemeElementSO != null)
                {
                    TranslateSchemeElementSOToBO(ref schemeElementSO, ref objSchemeElement);
                    new SchemeElementDataController().DeleteOne(objSchemeElement);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Delete Many SchemeElements
        /// </summary>
        /// <param name="stds"></param>
        public void DeleteManySchemeElement(List<SchemeElementSO> stds)
        {
            try
            {
                List<SchemeElement> objSchemeElementList = new List<SchemeElement>();
                // Each SO is translated to a new entity, and all of them are deleted in one
                // DeleteMany call.
                foreach (var item in stds)
                {
                    SchemeElementSO _objSO = item;
                    SchemeElement _objBE = new SchemeElement();
                    TranslateSchemeElementSOToBO(ref _objSO, ref _objBE);
                    objSchemeElementList.Add(_objBE);
                }
                SchemeElementDataController objSchemeElementDataController = new SchemeElementDataController();
                objSchemeElementDataController.DeleteMany(objSchemeElementList);
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region Translation Functions
        /// <summary>
        /// Translate SchemeElement BO To SO
        /// </summary>
        /// <param name="schemeElement"></param>
        /// <param name="schemeElementSO"></param>
        private static void TranslateSchemeElementBOToSO(ref SchemeElement schemeElement, ref SchemeElementSO schemeElementSO)
        {
            // Has no null check, and copies neither the Equation data nor ActionRequired.
            // ConvertToSOs fills EquationData separately from its batched equation read.
            schemeElementSO.RCount = schemeElement.RCount;
            schemeElementSO.SchemeID = schemeElement.SchemeID;
            schemeElementSO.SchemeElementID = schemeElement.SchemeElementID;
            schemeElementSO.LocationID = schemeElement.LocationID;
            schemeElementSO.ElementID = schemeElement.ElementID;
            schemeElementSO.UnitID = schemeElement.UnitID;
            schemeElementSO.EquationID = schemeElement.EquationID;
            schemeElementSO.Active = schemeElement.Active;
            schemeElementSO.DigestCode = schemeElement.DigestCode;
            schemeElementSO.AnalysisCode = schemeElement.AnalysisCode;
            schemeElementSO.ElementSymbol = schemeElement.ElementSymbol;
            schemeElementSO.ElementName = schemeElement.ElementName;
            schemeElementSO.Reported = schemeElement.Reported;
            schemeElementSO.DetectionLimit = schemeElement.DetectionLimit;
            schemeElementSO.ResultIncrement = schemeElement.ResultIncrement;
            schemeElementSO.SignificantFigure = schemeElement.SignificantFigure;
            schemeElementSO.PrintWorkSheet = schemeElement.PrintWorkSheet;
            schemeElementSO.WeightColumn = schemeElement.WeightColumn;
            schemeElementSO.AllowNegatives = schemeElement.AllowNegatives;
            schemeElementSO.ReportOrder = schemeElement.ReportOrder;
            schemeElementSO.Flags = schemeElement.Flags;
            schemeElementSO.SecondFlags = schemeElement.SecondFlags;
            schemeElementSO.CreatedBy = schemeElement.CreatedBy;
            schemeElementSO.CreatedOn = schemeElement.CreatedOn;
            schemeElementSO.LastUpdatedBy = schemeElement.LastUpdatedBy;
            schemeElementSO.LastUpdatedOn = schemeElement.LastUpdatedOn;
            schemeElementSO.MinDL = schemeElement.MinDL;
            schemeElementSO.MaxDL = schemeElement.MaxDL;
            schemeElementSO.ReportedName = schemeElement.ReportedName;
            schemeElementSO.CatchWeight = schemeElement.CatchWeight;
            schemeElementSO.REquation = schemeElement.REquation;
            schemeElementSO.TriggerType = schemeElement.TriggerType;
            schemeElementSO.TargetElement = schemeElement.TargetElement;
            schemeElementSO.TriggerEquation = schemeElement.TriggerEquation;
            schemeElementSO.MinCatchWeight = schemeElement.MinCatchWeight;
            schemeElementSO.MaxCatchWeight = schemeElement.MaxCatchWeight;
            schemeElementSO.EquationText = schemeElement.EquationText;
            schemeElementSO.SchemeNo = schemeElement.SchemeNo;
            schemeElementSO.ReferencedSchemeElementID = schemeElement.ReferencedSchemeElementID;
            schemeElementSO.DisplayFormat = schemeElement.DisplayFormat;
            schemeElementSO.ReportedUnitID = schemeElement.ReportedUnitID;
            schemeElementSO.ReportedFormat = schemeElement.ReportedFormat;
            schemeElementSO.MinDLDisplay = schemeElement.MinDLDisplay;
            schemeElementSO.MaxDLDisplay = schemeElement.MaxDLDisplay;
            schemeElementSO.ListTypeName = schemeElement.ListTypeName;
            schemeElementSO.DefaultValue = schemeElement.DefaultValue;
        }

        /// <summary>
        /// Translate SchemeElement BO To SO
        /// </summary>
        /// <param name="schemeElement"></param>
        /// <param name="schemeElementSO"></param>
        private static void TranslateSchemeElementBOToSO(SchemeElement schemeElement, ref SchemeElementSO schemeElementSO)
        {
            // The same mapping as the ref overload, plus Equation copied into EquationData. Also
            // has no null check.
            schemeElementSO.RCount = schemeElement.RCount;
            schemeElementSO.SchemeID = schemeElement.SchemeID;
            schemeElementSO.SchemeElementID = schemeElement.SchemeElementID;
            schemeElementSO.LocationID = schemeElement.LocationID;
            schemeElementSO.ElementID = schemeElement.ElementID;
            schemeElementSO.UnitID = schemeElement.UnitID;
            schemeElementSO.EquationID = schemeElement.EquationID;
            schemeElementSO.EquationData = schemeElement.Equation;
            schemeElementSO.Active = schemeElement.Active;
            schemeElementSO.DigestCode = schemeElement.DigestCode;
            schemeElementSO.AnalysisCode = schemeElement.AnalysisCode;
            schemeElementSO.ElementSymbol = schemeElement.ElementSymbol;
            schemeElementSO.ElementName = schemeElement.ElementName;
            schemeElementSO.Reported = schemeElement.Reported;
            schemeElementSO.DetectionLimit = schemeElement.DetectionLimit;
            schemeElementSO.ResultIncrement = schemeElement.ResultIncrement;
            schemeElementSO.SignificantFigure = schemeElement.SignificantFigure;
            schemeElementSO.PrintWorkSheet = schemeElement.PrintWorkSheet;
            schemeElementSO.WeightColumn = schemeElement.WeightColumn;
            schemeElementSO.AllowNegatives = schemeElement.AllowNegatives;
            schemeElementSO.ReportOrder = schemeElement.ReportOrder;
            schemeElementSO.Flags = schemeElement.Flags;
            schemeElementSO.SecondFlags = schemeElement.SecondFlags;
            schemeElementSO.CreatedBy = schemeElement.CreatedBy;
            schemeElementSO.CreatedOn = schemeElement.CreatedOn;
            schemeElementSO.LastUpdatedBy = schemeElement.LastUpdatedBy;
            schemeElementSO.LastUpdatedOn = schemeElement.LastUpdatedOn;
            schemeElementSO.MinDL = schemeElement.MinDL;
            schemeElementSO.MaxDL = schemeElement.MaxDL;
            schemeElementSO.ReportedName = schemeElement.ReportedName;
            schemeElementSO.CatchWeight = schemeElement.CatchWeight;
            schemeElementSO.REquation = schemeElement.REquation;
            schemeElementSO.TriggerType = schemeElement.TriggerType;
            schemeElementSO.TargetElement = schemeElement.TargetElement;
            schemeElementSO.TriggerEquation = schemeElement.TriggerEquation;
            schemeElementSO.MinCatchWeight = schemeElement.MinCatchWeight;
            schemeElementSO.MaxCatchWeight = schemeElement.MaxCatchWeight;
            schemeElementSO.EquationText = schemeElement.EquationText;
            schemeElementSO.SchemeNo = schemeElement.SchemeNo;
            schemeElementSO.ReferencedSchemeElementID = schemeElement.ReferencedSchemeElementID;
            schemeElementSO.DisplayFormat = schemeElement.DisplayFormat;
            schemeElementSO.ReportedUnitID = schemeElement.ReportedUnitID;
            schemeElementSO.ReportedFormat = schemeElement.ReportedFormat;
            schemeElementSO.MinDLDisplay = schemeElement.MinDLDisplay;
            schemeElementSO.MaxDLDisplay = schemeElement.MaxDLDisplay;
            schemeElementSO.ListTypeName = schemeElement.ListTypeName;
            schemeElementSO.DefaultValue = schemeElement.DefaultValue;
        }

        /// <summary>
        /// Translate SchemeElement SO To BO
        /// </summary>
        /// <param name="schemeElementSO"></param>
        /// <param name="schemeElement"></param>
        public static void TranslateSchemeElementSOToBO(ref SchemeElementSO schemeElementSO, ref SchemeElement schemeElement)
        {
            // Copies EquationData back into Equation, but not ActionRequired. There is no null
            // check, so both arguments must be non-null.
            schemeElement.RCount = schemeElementSO.RCount;
            schemeElement.SchemeID = schemeElementSO.SchemeID;
            schemeElement.SchemeElementID = schemeElementSO.SchemeElementID;
            schemeElement.LocationID = schemeElementSO.LocationID;
            schemeElement.ElementID = schemeElementSO.ElementID;
            schemeElement.UnitID = schemeElementSO.UnitID;
            schemeElement.EquationID = schemeElementSO.EquationID;
            schemeElement.Equation = schemeElementSO.EquationData;
            schemeElement.Active = schemeElementSO.Active;
            schemeElement.DigestCode = schemeElementSO.DigestCode;
            schemeElement.AnalysisCode = schemeElementSO.AnalysisCode;
            schemeElement.ElementSymbol = schemeElementSO.ElementSymbol;
            schemeElement.ElementName = schemeElementSO.ElementName;
            schemeElement.Reported = schemeElementSO.Reported;
            schemeElement.DetectionLimit = schemeElementSO.DetectionLimit;
            schemeElement.ResultIncrement = schemeElementSO.ResultIncrement;
            schemeElement.SignificantFigure = schemeElementSO.SignificantFigure;
            schemeElement.PrintWorkSheet = schemeElementSO.PrintWorkSheet;
            schemeElement.WeightColumn = schemeElementSO.WeightColumn;
            schemeElement.AllowNegatives = schemeElementSO.AllowNegatives;
            schemeElement.ReportOrder = schemeElementSO.ReportOrder;
            schemeElement.Flags = schemeElementSO.Flags;
            schemeElement.SecondFlags = schemeElementSO.SecondFlags;
            schemeElement.CreatedBy = schemeElementSO.CreatedBy;
            schemeElement.CreatedOn = schemeElementSO.CreatedOn;
            schemeElement.LastUpdatedBy = schemeElementSO.LastUpdatedBy;
            schemeElement.LastUpdatedOn = schemeElementSO.LastUpdatedOn;
            schemeElement.MinDL = schemeElementSO.MinDL;
            schemeElement.MaxDL = schemeElementSO.MaxDL;
            schemeElement.ReportedName = schemeElementSO.ReportedName;
            schemeElement.CatchWeight = schemeElementSO.CatchWeight;
            schemeElement.REquation = schemeElementSO.REquation;
            schemeElement.TriggerType = schemeElementSO.TriggerType;
            schemeElement.TargetElement = schemeElementSO.TargetElement;
            schemeElement.TriggerEquation = schemeElementSO.TriggerEquation;
            schemeElement.MinCatchWeight = schemeElementSO.MinCatchWeight;
            schemeElement.MaxCatchWeight = schemeElementSO.MaxCatchWeight;
            schemeElement.EquationText = schemeElementSO.EquationText;
            schemeElement.SchemeNo = schemeElementSO.SchemeNo;
            schemeElement.ReferencedSchemeElementID = schemeElementSO.ReferencedSchemeElementID;
            schemeElement.DisplayFormat = schemeElementSO.DisplayFormat;
            schemeElement.ReportedUnitID = schemeElementSO.ReportedUnitID;
            schemeElement.ReportedFormat = schemeElementSO.ReportedFormat;
            schemeElement.MinDLDisplay = schemeElementSO.MinDLDisplay;
            schemeElement.MaxDLDisplay = schemeElementSO.MaxDLDisplay;
            schemeElement.ListTypeName = schemeElementSO.ListTypeName;
            schemeElement.DefaultValue = schemeElementSO.DefaultValue;
        }

        /// <summary>
        /// Translate SchemeElement BO To SO
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        public void TranslateSchemeElementBusinessEntityToServiceObject(SchemeElement _objBE, ref SchemeElementSO _objSO)
        {
            // Does nothing if either side is null. Carries ActionRequired and leaves EquationData
            // unset. Used for the results of ProcessManySchemeElementXML.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SchemeElementID = _objBE.SchemeElementID;
                _objSO.SchemeID = _objBE.SchemeID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.ElementID = _objBE.ElementID;
                _objSO.DigestCode = _objBE.DigestCode;
                _objSO.AnalysisCode = _objBE.AnalysisCode;
                _objSO.ElementSymbol = _objBE.ElementSymbol;
                _objSO.UnitID = _objBE.UnitID;
                _objSO.EquationID = _objBE.EquationID;
                _objSO.ElementName = _objBE.ElementName;
                _objSO.Reported = _objBE.Reported;
                _objSO.DetectionLimit = _objBE.DetectionLimit;
                _objSO.ResultIncrement = _objBE.ResultIncrement;
                _objSO.SignificantFigure = _objBE.SignificantFigure;
                _objSO.PrintWorkSheet = _objBE.PrintWorkSheet;
                _objSO.WeightColumn = _objBE.WeightColumn;
                _objSO.AllowNegatives = _objBE.AllowNegatives;
                _objSO.ReportOrder = _objBE.ReportOrder;
                _objSO.Flags = _objBE.Flags;
                _objSO.SecondFlags = _objBE.SecondFlags;
                _objSO.Active = _objBE.Active;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.MinDL = _objBE.MinDL;
                _objSO.MaxDL = _objBE.MaxDL;
                _objSO.ReportedName = _objBE.ReportedName;
                _objSO.CatchWeight = _objBE.CatchWeight;
                _objSO.REquation = _objBE.REquation;
                _objSO.TriggerType = _objBE.TriggerType;
                _objSO.TargetElement = _objBE.TargetElement;
                _objSO.TriggerEquation = _objBE.TriggerEquation;
                _objSO.MinCatchWeight = _objBE.MinCatchWeight;
                _objSO.MaxCatchWeight = _objBE.MaxCatchWeight;
                _objSO.EquationText = _objBE.EquationText;
                _objSO.SchemeNo = _objBE.SchemeNo;
                _objSO.ReferencedSchemeElementID = _objBE.ReferencedSchemeElementID;
                _objSO.DisplayFormat = _objBE.DisplayFormat;
                _objSO.ReportedUnitID = _objBE.ReportedUnitID;
                _objSO.ReportedFormat = _objBE.ReportedFormat;
                _objSO.MinDLDisplay = _objBE.MinDLDisplay;
                _objSO.MaxDLDisplay = _objBE.MaxDLDisplay;
                _objSO.ListTypeName = _objBE.ListTypeName;
                _objSO.ActionRequired = _objBE.ActionRequired;
                _objSO.DefaultValue = _objBE.DefaultValue;
            }
        }

        /// <summary>
        /// Translate SchemeElement SO To BO
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateSchemeElementServiceObjectToBusinessEntity(SchemeElementSO _objSO, ref SchemeElement _objBE)
        {
            // The reverse of the method above: it carries ActionRequired and does not copy
            // Equation. Used for the inputs of ProcessManySchemeElementXML.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SchemeElementID = _objSO.SchemeElementID;
                _objBE.SchemeID = _objSO.SchemeID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.ElementID = _objSO.ElementID;
                _objBE.DigestCode = _objSO.DigestCode;
                _objBE.AnalysisCode = _objSO.AnalysisCode;
                _objBE.ElementSymbol = _objSO.ElementSymbol;
                _objBE.UnitID = _objSO.UnitID;
                _objBE.EquationID = _objSO.EquationID;
                _objBE.ElementName = _objSO.ElementName;
                _objBE.Reported = _objSO.Reported;
                _objBE.DetectionLimit = _objSO.DetectionLimit;
                _objBE.ResultIncrement = _objSO.ResultIncrement;
                _objBE.SignificantFigure = _objSO.SignificantFigure;
                _objBE.PrintWorkSheet = _objSO.PrintWorkSheet;
                _objBE.WeightColumn = _objSO.WeightColumn;
                _objBE.AllowNegatives = _objSO.AllowNegatives;
                _objBE.ReportOrder = _objSO.ReportOrder;
                _objBE.Flags = _objSO.Flags;
                _objBE.SecondFlags = _objSO.SecondFlags;
                _objBE.Active = _objSO.Active;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.MinDL = _objSO.MinDL;
                _objBE.MaxDL = _objSO.MaxDL;
                _objBE.ReportedName = _objSO.ReportedName;
                _objBE.CatchWeight = _objSO.CatchWeight;
                _objBE.REquation = _objSO.REquation;
                _objBE.TriggerType = _objSO.TriggerType;
                _objBE.TargetElement = _objSO.TargetElement;
                _objBE.TriggerEquation = _objSO.TriggerEquation;
                _objBE.MinCatchWeight = _objSO.MinCatchWeight;
                _objBE.MaxCatchWeight = _objSO.MaxCatchWeight;
                _objBE.EquationText = _objSO.EquationText;
                _objBE.SchemeNo = _objSO.SchemeNo;
                _objBE.ReferencedSchemeElementID = _objSO.ReferencedSchemeElementID;
                _objBE.DisplayFormat = _objSO.DisplayFormat;
                _objBE.ReportedUnitID = _objSO.ReportedUnitID;
                _objBE.ReportedFormat = _objSO.ReportedFormat;
                _objBE.MinDLDisplay = _objSO.MinDLDisplay;
                _objBE.MaxDLDisplay = _objSO.MaxDLDisplay;
                _objBE.ListTypeName = _objSO.ListTypeName;
                _objBE.ActionRequired = _objSO.ActionRequired;
                _objBE.DefaultValue = _objSO.DefaultValue;
            }
        }

        /// <summary>
        /// Convert To SOs
        /// </summary>
        /// <param name="schemeElements"></param>
        /// <returns>List SchemeElementSO</returns>
        private List<SchemeElementSO> ConvertToSOs(List<SchemeElement> schemeElements, ILookup<int, int> referencingSchemeElementIDs = null)
        {
            // Returns an empty list for null or empty input, and skips null entries throughout.
            // The lookups are batched: one equation read, one read each for additional units,
            // precision parameters and precision settings, and one nested call for all referenced
            // elements. A list of any size therefore costs a fixed number of reads per level of
            // references.
            List<SchemeElementSO> items = new List<SchemeElementSO>();
            if (schemeElements != null && schemeElements.Count > 0)
            {
                List<string> equationIDs = new List<string>();
                List<Equation> equations = null;

                // Collects distinct positive equation IDs as strings. For example, elements with
                // EquationID 5, 5, 0 and null give ["5"].
                foreach (SchemeElement objSchemeElement in schemeElements.Where(s => s != null))
                {
                    if (objSchemeElement.EquationID.HasValue)
                    {
                        if (objSchemeElement.EquationID.Value > 0)
                        {
                            if (!equationIDs.Contains(objSchemeElement.EquationID.Value.ToString()))
                            {
                                equationIDs.Add(objSchemeElement.EquationID.Value.ToString());
                            }
                        }
                    }
                }

                if (equationIDs.Count > 0)
                {
                    // The IDs are wrapped by XMLStringBuilder and read in one call with the
                    // AllLessData option. equations stays null when no element has an equation.
                    equations = new EquationDataController().GetManyByIDs(HelperMethods.XMLStringBuilder("Equation", "EquationID", equationIDs), EquationGetMany.AllLessData);
                }

                // All three child lookups are keyed on the element ID text and limited to
                // BelongsTo=SchemeElement.
                List<string> schemeElementIDs = schemeElements.Where(s => s != null).Select(s => s.SchemeElementID.ToString()).ToList();
                ElementAdditionalUnitService _elementAdditionalUnitService = new ElementAdditionalUnitService();
                List<ElementAdditionalUnitSO> _elementAdditionalUnits = _elementAdditionalUnitService.GetManyElementAdditionalUnitsByField(schemeElementIDs, "RecordID", "BelongsTo=SchemeElement");
                PrecisionParameterService _precisionParameterService = new PrecisionParameterService();
                List<PrecisionParameterSO> _precisionParameters = _precisionParameterService.GetManyPrecisionParametersByField(schemeElementIDs, "RecordID", "BelongsTo=SchemeElement");
                PrecisionParameterSettingService _precisionParameterSettingService = new PrecisionParameterSettingService();
                List<PrecisionParameterSettingSO> _precisionParameterSettings = _precisionParameterSettingService.GetManyPrecisionParameterSettingsByField(schemeElementIDs, "RecordID", "BelongsTo=SchemeElement");


                // References are followed only when they point to a different element with a
                // positive ID that is not among the elements whose references led to this one
                // (referencingSchemeElementIDs, by element ID). This keeps an element from loading
                // itself, directly or through a loop such as A to B to A. References are fetched
                // through this method again, so a chain of references is loaded level by level. A
                // longer chain makes more nested calls.
                IEnumerable<int> referenceSchemeElementIDs = schemeElements.Where(s => s != null && s.ReferencedSchemeElementID != null && s.SchemeElementID != s.ReferencedSchemeElementID.GetValueOrDefault() && s.ReferencedSchemeElementID.GetValueOrDefault(0) > 0 && referencingSchemeElementIDs?[s.SchemeElementID].Contains(s.ReferencedSchemeElementID.Value) != true).Select(s => s.ReferencedSchemeElementID.Value);
                List<SchemeElementSO> referenceSchemeElementsList = new List<SchemeElementSO>();

                if (referenceSchemeElementIDs != null && referenceSchemeElementIDs.Count() > 0)
                {
                    // The lookup passed down maps each referenced ID to the elements that lead to
                    // it: the referencing element's own ID plus the IDs that led to that element.
                    // Example: A (ID 1) refers to B (ID 2), and B refers back to 1. The top call
                    // fetches 2 and passes {2: [1]}. In the nested call, B's reference to 1 is
                    // found under key 2, so 1 is not fetched and B's ReferencedSchemeElementSO
                    // stays null.
                    List<SchemeElementSO> schemeElementSOList = ConvertToSOs(new SchemeElementDataController().GetMany(string.Join(",", referenceSchemeElementIDs)),
                        schemeElements.Where(s => s != null && s.ReferencedSchemeElementID.GetValueOrDefault(0) > 0).SelectMany(s => (referencingSchemeElementIDs?[s.SchemeElementID] ?? Enumerable.Empty<int>()).Append(s.SchemeElementID), (s, id) => new KeyValuePair<int, int>(s.ReferencedSchemeElementID.Value, id)).ToLookup(p => p.Key, p => p.Value));

                    if (schemeElementSOList != null && schemeElementSOList.Count() > 0)
                    {
                        referenceSchemeElementsList.AddRange(schemeElementSOList);
                    }
                }

                foreach (SchemeElement objSchemeElement in schemeElements.Where(s => s != null))
                {
                    if (objSchemeElement != null)
                    {
                        SchemeElement schemeElement = objSchemeElement;
                        SchemeElementSO schemeElementSO = new SchemeElementSO();
                        // The ref translation leaves EquationData unset. It is filled below only
                        // when the batch equation read returned this element's equation.
                        TranslateSchemeElementBOToSO(ref schemeElement, ref schemeElementSO);

                        if (schemeElementSO.ReferencedSchemeElementID.GetValueOrDefault(0) > 0)
                        {
                            // Taken from the nested result, so the referenced element is already
                            // enriched. It stays null when the reference was not followed or the
                            // element was not found.
                            schemeElementSO.ReferencedSchemeElementSO = referenceSchemeElementsList?.Find(s => s.SchemeElementID == schemeElementSO.ReferencedSchemeElementID);
                        }

                        if (equations != null && equations.Count > 0)
                        {
                            Equation equation = equations.Find(x => x.EquationID == objSchemeElement.EquationID);
                            if (equation != null) //add the equation data to each scheme element
                            {
                                schemeElementSO.EquationData = equation.EquationData;
                            }
                        }
                        // Additional units are split by flags as in
                        // GetManySchemeElementsByAnalysisCodes: those with the calculational
                        // process time bit and without IsMin go to report settings, and those with
                        // IsMin go to limits. Each list stays null when nothing matches.
                        IEnumerable<ElementAdditionalUnitSO> ReportSettingAdditionalUnitList = _elementAdditionalUnits?.Where(r => r.RecordID.GetValueOrDefault(0) == schemeElement.SchemeElementID && (r.Flags.GetValueOrDefault(0) & (int)CommonEnums.ElementAdditionalUnitFlag.CalculationalProcessTimeFlag) == (int)CommonEnums.ElementAdditionalUnitFlag.CalculationalProcessTimeFlag && (r.Flags.GetValueOrDefault(0) & (int)CommonEnums.ElementAdditionalUnitFlag.IsMin) != (int)CommonEnums.ElementAdditionalUnitFlag.IsMin);

                        if (ReportSettingAdditionalUnitList != null && ReportSettingAdditionalUnitList.Count() > 0)
                        {
                            schemeElementSO.ReportSettingAdditionalUnitList = new List<ElementAdditionalUnitSO>();
                            schemeElementSO.ReportSettingAdditionalUnitList.AddRange(ReportSettingAdditionalUnitList);
                        }
                        IEnumerable<ElementAdditionalUnitSO> additionalLimitList = _elementAdditionalUnits?.Where(r => r.RecordID.GetValueOrDefault(0) == schemeElement.SchemeElementID && (r.Flags.GetValueOrDefault(0) & (int)CommonEnums.ElementAdditionalUnitFlag.IsMin) == (int)CommonEnums.ElementAdditionalUnitFlag.IsMin);
                        if (additionalLimitList != null && additionalLimitList.Count() > 0)
                        {
                            schemeElementSO.AdditionalLimitList = new List<ElementAdditionalUnitSO>();
                            schemeElementSO.AdditionalLimitList.AddRange(additionalLimitList);
                        }
                        // Precision rows match when their RecordID text equals the element ID, for
                        // example "812". The list is created only when at least one row matches.
                        IEnumerable<PrecisionParameterSO> precisionParameterList = _precisionParameters?.Where(r => r.RecordID == schemeElement.SchemeElementID.ToString());
                        if (precisionParameterList != null && precisionParameterList.Count() > 0)
                        {
                            schemeElementSO.PrecisionParameterList = new List<PrecisionParameterSO>();
                            schemeElementSO.PrecisionParameterList.AddRange(precisionParameterList);
                        }
                        IEnumerable<PrecisionParameterSettingSO> precisionParameterSettingList = _precisionParameterSettings?.Where(r => r.RecordID == schemeElement.SchemeElementID.ToString());
                        if (precisionParameterSettingList != null && precisionParameterSettingList.Count() > 0)
                        {
                            schemeElementSO.PrecisionParameterSettingList = new List<PrecisionParameterSettingSO>();
                            schemeElementSO.PrecisionParameterSettingList.AddRange(precisionParameterSettingList);
                        }
                        items.Add(schemeElementSO);
                    }
                }
            }
            return items;
        }
        #endregion
    }
}
