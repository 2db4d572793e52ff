/*
 * Moves preformed header records between the service layer and the data layer by copying fields
 * between PreFormedHeaderSO objects and DAL PreFormedHeader entities, and wraps a
 * PreFormedHeaderDataController for insert, update, delete, lookup and search. Most list reads
 * return headers whose SchemeElements, StandardSets and WorksheetMessages are set to empty lists.
 * The single-ID read and the batch read with details fill those lists by following detail rows
 * whose BelongsTo is "StandardSet" or "Note" into StandardSetService and NoteService.
 * UpdatePreFormedHeaderWithDetails saves the header first, then detail rows, scheme element rows,
 * additional units and link rows, because the later steps read IDs and reloaded rows produced by
 * the earlier ones. The class keeps no state between calls, and each public method except
 * UpdatePreFormedHeaderWithDetails logs through BVLogger and rethrows.
 */
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using BVLogger = BraveNor.Utilities.BVLogger;
using System.Data.SqlClient;
using System.Data;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using System.Linq;
using Newtonsoft.Json.Linq;
using static BraveNor.LIMS.Utilities.WebCoreConstants;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so an instance can be created per call; every method builds its own data
    /// controller and helper services.
    /// </summary>
    public class PreFormedHeaderService
    {
        /// <summary>
        /// Copies the SO into a new entity, inserts it, and writes the entity's PreFormedHeaderID,
        /// CreatedOn and CreatedBy back onto the same SO instance, which is then returned. A null
        /// argument skips the database and returns null.
        /// </summary>
        public PreFormedHeaderSO InsertPreFormedHeader(PreFormedHeaderSO PreFormedHeaderSO)
        {
            try
            {
                var bo = new DAL.BusinessEntities.PreFormedHeader();
                if (PreFormedHeaderSO != null)
                {
                    // Neither argument is reassigned by the translator, so bo is filled in place;
                    // the SO is only read.
                    TranslatePreFormedHeaderSOToBO(ref PreFormedHeaderSO, ref bo);
                    DAL.BusinessLogic.PreFormedHeaderDataController dbController = new DAL.BusinessLogic.PreFormedHeaderDataController();

                    // bo now refers to the entity returned by InsertOne, and only three fields are
                    // read back from it; every other SO property keeps the caller's value.
                    bo = dbController.InsertOne(bo);
                    PreFormedHeaderSO.PreFormedHeaderID = bo.PreFormedHeaderID;
                    PreFormedHeaderSO.CreatedOn = bo.CreatedOn;
                    PreFormedHeaderSO.CreatedBy = bo.CreatedBy;
                }
                return PreFormedHeaderSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    "Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                // A bare throw keeps the original stack trace after logging, so callers still see
                // the first failure.
                throw;
            }
        }


        /// <summary>
        /// Returns every header from the controller, translated, with the three child lists empty
        /// rather than loaded; PreFormedHeaderDetailSO and PreformaDetailSchemeElementSOs are not
        /// set here.
        /// </summary>
        public List<PreFormedHeaderSO> GetAllPreFormedHeader()
        {
            try
            {
                var lst = new List<PreFormedHeaderSO>();
                var lstBO = new DAL.BusinessLogic.PreFormedHeaderDataController().GetAll();
                foreach (var bo in lstBO)
                {
                    // A foreach iteration variable is read-only and cannot be passed by ref, so it
                    // is copied to a local first; both refer to the same entity.
                    var tmpBo = bo;
                    PreFormedHeaderSO so = new PreFormedHeaderSO();
                    TranslatePreFormedHeaderBOToSO(ref tmpBo, ref so);
                    // Callers get non-null empty lists here, so they can enumerate or add to them
                    // without a null check.
                    so.SchemeElements = new List<SchemeElementSO>();
                    so.StandardSets = new List<StandardSetSO>();
                    so.WorksheetMessages = new List<NoteSO>();
                    lst.Add(so);
                }
                return lst;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    "Error in OblavanServiceLibrary PreFormedHeaderService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

         /// <summary>
         /// Loads all headers and filters by LocationID in memory, so each call reads the full set;
         /// for locationID 3, only entities whose LocationID equals 3 are translated and returned.
         /// </summary>
         public List<PreFormedHeaderSO> GetPreFormedHeaderByLocationID(int locationID)
        {
            try
            {
                var lst = new List<PreFormedHeaderSO>();
                var lstBO = new DAL.BusinessLogic.PreFormedHeaderDataController().GetAll();
                foreach (var bo in lstBO.Where(x => x.LocationID == locationID))
                {
                    var tmpBo = bo;
                    PreFormedHeaderSO so = new PreFormedHeaderSO();
                    TranslatePreFormedHeaderBOToSO(ref tmpBo, ref so);
                    so.SchemeElements = new List<SchemeElementSO>();
                    so.StandardSets = new List<StandardSetSO>();
                    so.WorksheetMessages = new List<NoteSO>();
                    lst.Add(so);
                }
                return lst;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    "Error in OblavanServiceLibrary ClientService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a new, unfilled PreFormedHeaderSO rather than null when GetOne finds nothing, so
        /// callers should test its fields, not the reference. When found, it loads scheme elements
        /// (only for a positive SchemeID), then detail rows, then the standard sets and notes that
        /// those detail rows point to.
        /// </summary>
        public PreFormedHeaderSO GetPreFormedHeaderByID(int iD)
        {
            try
            {
                PreFormedHeaderSO so = new PreFormedHeaderSO();
                var bo = new DAL.BusinessLogic.PreFormedHeaderDataController().GetOne(iD);
                if (bo != null)
                {
                    TranslatePreFormedHeaderBOToSO(ref bo, ref so);
                    so.SchemeElements = new List<SchemeElementSO>();
                    so.StandardSets = new List<StandardSetSO>();
                    so.WorksheetMessages = new List<NoteSO>();
                    // A null SchemeID becomes 0, so null, zero and negative IDs all skip the
                    // scheme search and leave SchemeElements empty.
                    if (bo.SchemeID.GetValueOrDefault(0) > 0)
                    {
                        var schemeSearchParameter = new WCFSearchParameter();
                        // SchemeElementSearch reads these slots by position, so order matters:
                        // LocationID sits at index 0 and SchemeID at index 4 of a 19-slot array,
                        // with every other slot null.
                        schemeSearchParameter.SearchInts = new int?[]
                        {
                            bo.LocationID,
                            null,
                            null,
                            null,
                            bo.SchemeID.GetValueOrDefault(0),
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null,
                            null
                        };
                        // Nine null string slots and three object slots whose first is true and
                        // whose others are null; the search reads them by position like the int
                        // slots.
                        schemeSearchParameter.SearchStrings = new string[9];
                        schemeSearchParameter.SearchObjects = new object[3] { true, null, null };
                        SchemeService schemeService = new SchemeService();
                        so.SchemeElements = schemeService.SchemeElementSearch(schemeSearchParameter);
                    }
                    // Detail rows are loaded whenever the header exists, even when SchemeID is not
                    // positive, and are kept on the result as PreFormedHeaderDetailSO.
                    so.PreFormedHeaderDetailSO = new PreFormedHeaderDetailService().GetPreFormedHeaderDetailsByPreformedHeaderID(bo.PreFormedHeaderID);
                    if (so.PreFormedHeaderDetailSO.Count > 0)
                    {
                        List<PreFormedHeaderDetailSO> lstStandardSetDetails = new List<PreFormedHeaderDetailSO>();
                        // BelongsTo is trimmed and compared without case, so " standardset "
                        // matches; each detail row needs a non-null BelongsTo because Trim is
                        // called on it.
                        lstStandardSetDetails = so.PreFormedHeaderDetailSO.Where(s => s.BelongsTo.Trim().Equals("StandardSet", StringComparison.OrdinalIgnoreCase)).ToList();
                        if (lstStandardSetDetails.Count > 0)
                        {
                            foreach (var item in lstStandardSetDetails)
                            {
                                // One StandardSetService call per matching detail row; a null
                                // result is skipped, sets keep the order of the detail rows, and a
                                // RecordID listed twice adds the set twice.
                                var standardSetSO = new StandardSetService().GetStandardSetByID(item.RecordID);
                                if (standardSetSO != null)
                                {
                                    so.StandardSets.Add(standardSetSO);
                                }
                            }
                        }
                        List<PreFormedHeaderDetailSO> lstNoteDetails = new List<PreFormedHeaderDetailSO>();
                        // Same matching rule as for standard sets: "Note" rows, trimmed and
                        // case-insensitive, each resolved through NoteService into
                        // WorksheetMessages, with null results skipped.
                        lstNoteDetails = so.PreFormedHeaderDetailSO.Where(s => s.BelongsTo.Trim().Equals("Note", StringComparison.OrdinalIgnoreCase)).ToList();
                        if (lstNoteDetails.Count > 0)
                        {
                            foreach (var detail in lstNoteDetails)
                            {
                                var noteSO = new NoteService().GetNoteByID(detail.RecordID);
                                if (noteSO != null)
                                {
                                    so.WorksheetMessages.Add(noteSO);
                                }
                            }
                        }
                    }
                }
                return so;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    "Error in OblavanServiceLibrary PreFormedHeaderService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        /// Deduplicates the IDs and joins them into a comma list for GetMany, so [5, 3, 5] becomes
        /// "5,3". Results are translated with empty child lists and no detail rows.
        /// </summary>
        public List<PreFormedHeaderSO> GetManyPreFormedHeaderByID(List<int> ids)
        {
            try
            {
                var lst = new List<PreFormedHeaderSO>();
                var dataController =
                    new DAL.BusinessLogic.PreFormedHeaderDataController();
                var lstBOs = dataController.GetMany(string.Join(",", ids?.Distinct()), null);
                foreach (var bo in lstBOs)
                {
                    var tmpBo = bo;
                    PreFormedHeaderSO so = new PreFormedHeaderSO();
                    TranslatePreFormedHeaderBOToSO(ref tmpBo, ref so);
                    so.SchemeElements = new List<SchemeElementSO>();
                    so.StandardSets = new List<StandardSetSO>();
                    so.WorksheetMessages = new List<NoteSO>();
                    lst.Add(so);
                }
                return lst;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    "Error in OblavanServiceLibrary PreFormedHeaderService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        /// Batch read that also loads details: headers are fetched once, scheme element rows are
        /// fetched once for all found headers, and then each header gets its own detail query plus
        /// one service call per linked standard set or note.
        /// </summary>
        public List<PreFormedHeaderSO> GetManyPreFormedHeaderByIDIncludedDetail(List<int> ids)
        {
            try
            {
                var lst = new List<PreFormedHeaderSO>();
                var dataController =
                    new DAL.BusinessLogic.PreFormedHeaderDataController();

                //list remove duplicate
                ids = ids.Distinct().ToList();
                //Get Preform Header
                var foundPreFormedHeaders = dataController.GetMany(string.Join(",", ids), null);

                // Null entries returned by GetMany are dropped here and again in the loop below,
                // so the batch query only sees IDs of headers that exist.
                var preFormedHeaderids = foundPreFormedHeaders.Where(x => x != null)
                    .Select(x => x.PreFormedHeaderID).ToList();

                //Get Preformdetail scheme element
                List<PreformaDetailSchemeElementSO> lstPreformaDetailSchemeElements = (new PreformaDetailSchemeElementService().GetPreformaDetailSchemeElementsByPreformedHeaderIDs(string.Join(",", preFormedHeaderids)));

                foreach (var bo in foundPreFormedHeaders)
                {
                    if (bo != null)
                    {
                        var tmpBo = bo;
                        PreFormedHeaderSO so = new PreFormedHeaderSO();
                        TranslatePreFormedHeaderBOToSO(ref tmpBo, ref so);
                        so.SchemeElements = new List<SchemeElementSO>();
                        so.StandardSets = new List<StandardSetSO>();
                        so.WorksheetMessages = new List<NoteSO>();
                        // This detail query runs once per header, so the number of database calls
                        // grows with the number of headers.
                        so.PreFormedHeaderDetailSO = (new PreFormedHeaderDetailService().GetPreFormedHeaderDetailsByPreformedHeaderID(tmpBo.PreFormedHeaderID));
                        if (so.PreFormedHeaderDetailSO.Count > 0)
                        {
                            List<PreFormedHeaderDetailSO> lstStandardSetDetails = new List<PreFormedHeaderDetailSO>();
                            // Same trimmed, case-insensitive match as in GetPreFormedHeaderByID;
                            // BelongsTo must not be null.
                            lstStandardSetDetails = so.PreFormedHeaderDetailSO.Where(s => s.BelongsTo.Trim().Equals("StandardSet", StringComparison.OrdinalIgnoreCase)).ToList();
                            if (lstStandardSetDetails.Count > 0)
                            {
                                foreach (var item in lstStandardSetDetails)
                                {
                                    var standardSetSO = new StandardSetService().GetStandardSetByID(item.RecordID);
                                    if (standardSetSO != null)
                                    {
                                        so.StandardSets.Add(standardSetSO);
                                    }
                                }
                            }
                            List<PreFormedHeaderDetailSO> lstNoteDetails = new List<PreFormedHeaderDetailSO>();
                            lstNoteDetails = so.PreFormedHeaderDetailSO.Where(s => s.BelongsTo.Trim().Equals("Note", StringComparison.OrdinalIgnoreCase)).ToList();
                            if (lstNoteDetails.Count > 0)
                            {
                                foreach (var detail in lstNoteDetails)
                                {
                                    var noteSO = new NoteService().GetNoteByID(detail.RecordID);
                                    if (noteSO != null)
                                    {
                                        so.WorksheetMessages.Add(noteSO);
                                    }
                                }
                            }
                        }
                        // Gives each header only the batch rows whose PreformedheaderID equals its
                        // own ID; this stays null only if the batch list itself is null.
                        so.PreformaDetailSchemeElementSOs =
                            lstPreformaDetailSchemeElements?.Where(x => x.PreformedheaderID == tmpBo.PreFormedHeaderID)?.ToList();
                        //Join with HeaderDetail to get other element
                        if (lstPreformaDetailSchemeElements != null && so.PreFormedHeaderDetailSO != null)
                        {
                            // Adds scheme element rows that belong to other headers named by this
                            // header's details. A row's PreformedheaderID is matched to a detail's
                            // RecordID, and only details whose BelongsTo is exactly
                            // "PreFormedHeader" count, with no trim and case-sensitive. For
                            // example, if header 10 has such a detail with RecordID 7, every batch
                            // row with PreformedheaderID 7 is appended to header 10's list. Only
                            // rows already in the batch can match, so header 7 must be part of the
                            // same request.
                            var joinWithHeaderDetail = lstPreformaDetailSchemeElements.Join(
                                    so.PreFormedHeaderDetailSO,
                                    p => p.PreformedheaderID,
                                    pd => pd.RecordID,
                                    (p, pd) => new {p, pd})
                                .Where(a => a.pd.BelongsTo == "PreFormedHeader")
                                .Select(a => a.p);
                            // The join is lazy, so Count() runs it once and AddRange runs it again
                            // over the same two lists.
                            if (joinWithHeaderDetail != null && joinWithHeaderDetail.Count()>0)
                            {
                                if (so.PreformaDetailSchemeElementSOs == null)
                                {
                                    so.PreformaDetailSchemeElementSOs = new List<PreformaDetailSchemeElementSO>();
                                }
                                so.PreformaDetailSchemeElementSOs
                                    .AddRange(joinWithHeaderDetail);
                            }
                               
                        }

                        lst.Add(so);
                    }
                }
                return lst;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    "Error in OblavanServiceLibrary PreFormedHeaderService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        /// Passes the search parameter to the controller unchanged and returns the translated
        /// results with empty child lists.
        /// </summary>
        public List<PreFormedHeaderSO> PreFormedHeaderSearch(WCFSearchParameter domainObject)
        {
            try
            {
                var lst = new List<PreFormedHeaderSO>();
                var lstBO = new DAL.BusinessLogic.PreFormedHeaderDataController().Search(domainObject);
                foreach (var bo in lstBO)
                {
                    var tmpBo = bo;
                    PreFormedHeaderSO so = new PreFormedHeaderSO();
                    TranslatePreFormedHeaderBOToSO(ref tmpBo, ref so);
                    so.SchemeElements = new List<SchemeElementSO>();
                    so.StandardSets = new List<StandardSetSO>();
                    so.WorksheetMessages = new List<NoteSO>();
                    lst.Add(so);
                }
                return lst;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    "Error in OblavanServiceLibrary PreFormedHeaderService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike the other list reads, this one does not set SchemeElements, StandardSets or
        /// WorksheetMessages, so they keep whatever values the PreFormedHeaderSO constructor gives
        /// them.
        /// </summary>
        public List<PreFormedHeaderSO> GetMatchingPreformedHeader(WCFSearchParameter domainObject)
        {
            try
            {
                List<PreFormedHeaderSO> lstPreformedHeaders = new List<PreFormedHeaderSO>();
                DAL.BusinessLogic.PreFormedHeaderDataController dataController = new DAL.BusinessLogic.PreFormedHeaderDataController();
 
                List<PreFormedHeader> foundPreformedHeaders = dataController.GetMatchingPreformedHeader(domainObject);
                
                foreach (PreFormedHeader bo in foundPreformedHeaders)
                {
                    PreFormedHeader tmpBo = bo;
                    PreFormedHeaderSO preFormedHeaderSO = new PreFormedHeaderSO();
                    TranslatePreFormedHeaderBOToSO(ref tmpBo, ref preFormedHeaderSO);

                    lstPreformedHeaders.Add(preFormedHeaderSO);
                }

                return lstPreformedHeaders;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    "Error in OblavanServiceLibrary GetMatchingPreformedHeader Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }
        /// <summary>
        /// Same translation as GetMatchingPreformedHeader, using the controller's
        /// GetMatchingPreformedHeaderForVerifuel query; child lists are not set.
        /// </summary>
        public List<PreFormedHeaderSO> GetMatchingPreformedHeaderForVerifuel(WCFSearchParameter domainObject)
        {
            try
            {
                List<PreFormedHeaderSO> lstPreformedHeaders = new List<PreFormedHeaderSO>();
                DAL.BusinessLogic.PreFormedHeaderDataController dataController = new DAL.BusinessLogic.PreFormedHeaderDataController();

                List<PreFormedHeader> foundPreformedHeaders = dataController.GetMatchingPreformedHeaderForVerifuel(domainObject);

                foreach (PreFormedHeader bo in foundPreformedHeaders)
                {
                    PreFormedHeader tmpBo = bo;
                    PreFormedHeaderSO preFormedHeaderSO = new PreFormedHeaderSO();
                    TranslatePreFormedHeaderBOToSO(ref tmpBo, ref preFormedHeaderSO);
                    lstPreformedHeaders.Add(preFormedHeaderSO);
                }
                return lstPreformedHeaders;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    "Error in OblavanServiceLibrary GetMatchingPreformedHeader Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }
        /// <summary>
        /// Same translation as GetMatchingPreformedHeader, using the controller's
        /// GetMatchingPreformedHeaderForMMT query; child lists are not set.
        /// </summary>
        public List<PreFormedHeaderSO> GetMatchingPreformedHeaderForMMT(WCFSearchParameter domainObject)
        {
            try
            {
                List<PreFormedHeaderSO> lstPreformedHeaders = new List<PreFormedHeaderSO>();
                DAL.BusinessLogic.PreFormedHeaderDataController dataController = new DAL.BusinessLogic.PreFormedHeaderDataController();

                List<PreFormedHeader> foundPreformedHeaders = dataController.GetMatchingPreformedHeaderForMMT(domainObject);

                foreach (PreFormedHeader bo in foundPreformedHeaders)
                {
                    PreFormedHeader tmpBo = bo;
                    PreFormedHeaderSO preFormedHeaderSO = new PreFormedHeaderSO();
                    TranslatePreFormedHeaderBOToSO(ref tmpBo, ref preFormedHeaderSO);
                    lstPreformedHeaders.Add(preFormedHeaderSO);
                }
                return lstPreformedHeaders;
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    "Error in OblavanServiceLibrary GetMatchingPreformedHeader Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }
        /// <summary>
        /// Builds the entity only from the SO, with nothing read back first, so every copied field,
        /// including PreFormedHeaderID and the created and updated stamps, is handed to UpdateOne
        /// as the SO holds it. A null argument does nothing.
        /// </summary>
        public void UpdatePreFormedHeader(PreFormedHeaderSO PreFormedHeaderSO)
        {
            try
            {
                var bo = new DAL.BusinessEntities.PreFormedHeader();
                if (PreFormedHeaderSO != null)
                {
                    TranslatePreFormedHeaderSOToBO(ref PreFormedHeaderSO, ref bo);
                    DAL.BusinessLogic.PreFormedHeaderDataController dbController =
                        new DAL.BusinessLogic.PreFormedHeaderDataController();
                    dbController.UpdateOne(bo);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    "Error in OblavanServiceLibrary PreFormedHeaderService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        /// <summary>
        /// Saves a header and its related rows in a fixed order: the header (update when its ID is
        /// positive, insert otherwise), then detail rows, then scheme element rows, then additional
        /// units, then link rows. Each later step reads IDs or lists that the earlier steps placed
        /// on the header object. The details and scheme element steps read the header's ID, so the
        /// header must be non-null whenever those lists are non-empty.
        /// </summary>
        public PreFormedHeaderSO UpdatePreFormedHeaderWithDetails(PreFormedHeaderSO preFormedHeader, List<PreFormedHeaderDetailSO> preFormedHeaderDetails,
            List<PreformaDetailSchemeElementSO> preformaDetailSchemeElements, List<ElementAdditionalUnitSO> elementAdditionalUnits, List<LinkTableSO> linkTables)
        {
            try
            {
                var preFormedHeaderResult = preFormedHeader;
                if (preFormedHeader != null)
                {
                    // An ID of 0 or less means the header has not been stored yet; the insert
                    // writes the new ID onto the same object, which the later steps read.
                    if (preFormedHeader.PreFormedHeaderID > 0)
                    {
                        UpdatePreFormedHeader(preFormedHeaderResult);
                    }
                    else
                    {
                        // InsertPreFormedHeader returns the object it was given, so
                        // preFormedHeaderResult and preFormedHeader still refer to one object.
                        preFormedHeaderResult = InsertPreFormedHeader(preFormedHeader);
                    }
                }

               
                if (preFormedHeaderDetails != null && preFormedHeaderDetails.Count > 0)
                {
                    var preformedHeaderDetailService = new PreFormedHeaderDetailService();
                    // Saves all detail rows in one call, then reloads the header's details by its
                    // ID so the result reflects the stored rows rather than the caller's list.
                    preformedHeaderDetailService.ProcessManyPreFormedHeaderDetailXML(preFormedHeaderDetails);
                    preFormedHeaderResult.PreFormedHeaderDetailSO = (preformedHeaderDetailService.GetPreFormedHeaderDetailsByPreformedHeaderID(preFormedHeaderResult.PreFormedHeaderID));
                }
                if (preformaDetailSchemeElements != null && preformaDetailSchemeElements.Count() > 0)
                {
                    var preformaDetailSchemeElementService = new PreformaDetailSchemeElementService();
                    // Saves the scheme element rows, then reloads them for this header only,
                    // passing its ID as a one-item comma list. The additional-unit step below
                    // matches against this reloaded list.
                    preformaDetailSchemeElementService.ProcessManyPreformaDetailSchemeElementXML(preformaDetailSchemeElements);
                    preFormedHeaderResult.PreformaDetailSchemeElementSOs =
                        preformaDetailSchemeElementService.GetPreformaDetailSchemeElementsByPreformedHeaderIDs(
                            preFormedHeaderResult.PreFormedHeaderID.ToString());
                }

                //save for element additional unit
                if (elementAdditionalUnits != null && elementAdditionalUnits.Count > 0)
                {
                    // Only units whose BelongsTo is exactly "PreformaDetailSchemeElement" get
                    // their RecordID remapped; units with any other BelongsTo are still saved
                    // below, unchanged.
                    foreach (var elementAdditionalUnit in elementAdditionalUnits.Where(c=>c.BelongsTo == "PreformaDetailSchemeElement"))
                    {
                        if (elementAdditionalUnit.RecordID.HasValue)
                        {
                            //check id
                            if (elementAdditionalUnit.RecordID.Value < 0)
                            {
                                var originalSE = preformaDetailSchemeElements?.Find(s =>s.PreformaDetailSchemeElementID == elementAdditionalUnit.RecordID.Value);
                                if (originalSE != null)
                                {
                                    // Find takes the first row with the same SchemeID and
                                    // ElementSymbol, so the pair must identify one row per header
                                    // for the remap to pick the right ID. The reloaded list is
                                    // only fresh when scheme element rows were passed in this
                                    // call.
                                    var newSE =
                                       preFormedHeaderResult
                                            .PreformaDetailSchemeElementSOs?.Find(s =>s.SchemeID == originalSE.SchemeID && s.ElementSymbol == originalSE.ElementSymbol);
                                    if (newSE != null)
                                    {
                                        //Get original ID
                                        elementAdditionalUnit.RecordID = newSE.PreformaDetailSchemeElementID;
                                    }
                                }
                            }
                        }
                    }
                    var elementAdditionalUnitService = new ElementAdditionalUnitService();
                    // Every unit in the argument is saved, remapped or not, before the units are
                    // read back.
                    elementAdditionalUnitService.ProcessManyElementAdditionalUnitXML(elementAdditionalUnits.ToList());
                    //get ElementAdditionalUnit for addition limit
                    var lstSE = preFormedHeaderResult?.PreformaDetailSchemeElementSOs?.Select(p => p.PreformaDetailSchemeElementID.ToString()).ToList();
                    List<ElementAdditionalUnitSO> lstElementAdditionalUnitSOs = null;
                    if (lstSE != null && lstSE.Count()>0)
                    {
                        // Reads units by the RecordID field, with the extra condition string
                        // passed as given; the result covers every scheme element row of the
                        // header, not only the units saved in this call.
                        lstElementAdditionalUnitSOs = (elementAdditionalUnitService.GetManyElementAdditionalUnitsByField(
                            lstSE,
                            "RecordID", "BelongsTo=PreformaDetailSchemeElement"));
                    }
                   
                    if (lstElementAdditionalUnitSOs != null && lstElementAdditionalUnitSOs.Count()>0)
                    {
                        // Both lists are rebuilt for every scheme element row from the same
                        // fetched units, filtered by RecordID equal to the row's ID.
                        foreach (var schemeElement in preFormedHeaderResult.PreformaDetailSchemeElementSOs)
                        {
                            var preformaDetailSchemeElementSo = schemeElement;
                            //fill  report setting for addition unit
                            preformaDetailSchemeElementSo.ReportSettingAdditionalUnitList = lstElementAdditionalUnitSOs
                                ?.Where(p => ((p.Flags??0) & (Convert.ToInt32(Enumeration.FlagNumber.HighLightRecord)))==Convert.ToInt32(Enumeration.FlagNumber.HighLightRecord) && p.RecordID == schemeElement.PreformaDetailSchemeElementID)
                                .ToList();
                            //fill additional value for SE Value
                            schemeElement
                                    .AdditionalLimitList =
                                lstElementAdditionalUnitSOs?
                                    .Where(p => ((p.Flags ?? 0) & (Convert.ToInt32(Enumeration.FlagNumber.AdditionalLimit))) == Convert.ToInt32(Enumeration.FlagNumber.AdditionalLimit) && p.RecordID == schemeElement.PreformaDetailSchemeElementID)
                                    .ToList();
                        }

                    }
                }

                //save link table
                if (linkTables != null && linkTables.Count() > 0)
                {
                    LinkTableService linkTableService = new LinkTableService();
                    // "Insert" and "Update" rows are both handed to InsertManyLinkTable; any other
                    // ActionRequired value except "Delete" is ignored.
                    var lstLink = linkTables.Where(l => l.ActionRequired == "Insert" || l.ActionRequired == "Update");
                    if (lstLink != null && lstLink.Count() > 0)
                    {
                        linkTableService.InsertManyLinkTable(lstLink.ToList());
                    }

                    // Deletes run after inserts and updates, so a row present in both groups is
                    // deleted last.
                    var lstDeleteLink = linkTables.Where(l => l.ActionRequired == "Delete");
                    if (lstDeleteLink != null && lstDeleteLink.Count() > 0)
                    {
                        linkTableService.DeleteManyLinkTable(lstDeleteLink.ToList());
                    }
                }
                // Returns the argument itself. Because an insert writes onto the same object, the
                // new ID and the reloaded detail and scheme element lists are visible on it, and a
                // null argument returns null.
                return preFormedHeader;
            }
            catch
            {
                // Rethrows without logging, unlike the other public methods; steps that completed
                // before the failure are not undone here.
                throw;
            }
        }

        /// <summary>
        /// Builds a full entity from the SO and passes it to DeleteOne; a null argument does
        /// nothing.
        /// </summary>
        public void DeletePreFormedHeader(PreFormedHeaderSO PreFormedHeaderSO)
        {
            try
            {
                var bo = new DAL.BusinessEntities.PreFormedHeader();
                if (PreFormedHeaderSO != null)
                {
                    TranslatePreFormedHeaderSOToBO(ref PreFormedHeaderSO, ref bo);
                    DAL.BusinessLogic.PreFormedHeaderDataController dbController =
                        new DAL.BusinessLogic.PreFormedHeaderDataController();
                    dbController.DeleteOne(bo);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException(
                    "Error in OblavanServiceLibrary PreFormedHeaderService Class -> BraveNor.LIMS.ServicesLibrary",
                    ex);
                throw;
            }
        }

        #region Private Methods
        /// <summary>
        /// Copies each listed scalar property from the entity onto the SO in place. Child
        /// collections such as SchemeElements, StandardSets, WorksheetMessages and the detail lists
        /// are not touched, so callers set them. A property added to both types must be added here
        /// and in TranslatePreFormedHeaderSOToBO, or it silently fails to cross between the layers.
        /// </summary>
        static void TranslatePreFormedHeaderBOToSO(ref DAL.BusinessEntities.PreFormedHeader objBE,
            ref PreFormedHeaderSO objSO)
        {
            objSO.RCount = objBE.RCount;
            objSO.Active = objBE.Active;
            objSO.ClientID = objBE.ClientID;
            objSO.CreatedBy = objBE.CreatedBy;
            objSO.CreatedOn = objBE.CreatedOn;
            objSO.CycleSize = objBE.CycleSize;
            objSO.ExtraBlankAt = objBE.ExtraBlankAt;
            objSO.BlankAtZero = objBE.BlankAtZero;
            objSO.IsBlankFixed = objBE.IsBlankFixed;
            objSO.FixedDuplicateAt = objBE.FixedDuplicateAt;
            objSO.FixedStandardAt = objBE.FixedStandardAt;
            objSO.IncrementBetween = objBE.IncrementBetween;
            objSO.LastUpdatedBy = objBE.LastUpdatedBy;
            objSO.LastUpdatedOn = objBE.LastUpdatedOn;
            objSO.LocationID = objBE.LocationID;
            objSO.NumberInRanges = objBE.NumberInRanges;
            objSO.PreFormedHeaderID = objBE.PreFormedHeaderID;
            objSO.RandomDuplicatePerCycle = objBE.RandomDuplicatePerCycle;
            objSO.RandomSplitPerCycle = objBE.RandomSplitPerCycle;
            objSO.RandomStandardPerCycle = objBE.RandomStandardPerCycle;
            objSO.SchemeID = objBE.SchemeID;
            objSO.PreFormedHeaderName = objBE.PreFormedHeaderName;
            objSO.WorkTypeID = objBE.WorkTypeID;
            objSO.CoalTypeID = objBE.CoalTypeID;
            objSO.SiteID = objBE.SiteID;
            objSO.DivisionID = objBE.DivisionID;
            objSO.ProductID = objBE.ProductID;
            objSO.GradeID = objBE.GradeID;
            objSO.ContractID = objBE.ContractID;
            objSO.Type = objBE.Type;
            objSO.Flags = objBE.Flags;
            objSO.SelectionCriteria = objBE.SelectionCriteria;
            objSO.CriteriaType = objBE.CriteriaType;
            objSO.OrderSequences = objBE.OrderSequences;
            objSO.PreformedHeaderDesc = objBE.PreformedHeaderDesc;
            objSO.MethodName = objBE.MethodName;
            objSO.AssetID = objBE.AssetID;
            objSO.FleetID = objBE.FleetID;
            objSO.AssetName = objBE.AssetName;
            objSO.FleetName = objBE.FleetName;
        }

        /// <summary>
        /// Mirror of TranslatePreFormedHeaderBOToSO covering the same properties in a different
        /// order, including PreFormedHeaderID and the created and updated stamps. Insert, update
        /// and delete all build their entity only through this method.
        /// </summary>
        static void TranslatePreFormedHeaderSOToBO(ref PreFormedHeaderSO objSO,
            ref DAL.BusinessEntities.PreFormedHeader objBE)
        {
            objBE.RCount = objSO.RCount;
            objBE.Active = objSO.Active;
            objBE.ClientID = objSO.ClientID;
            objBE.CreatedBy = objSO.CreatedBy;
            objBE.CreatedOn = objSO.CreatedOn;
            objBE.CycleSize = objSO.CycleSize;
            objBE.ExtraBlankAt = objSO.ExtraBlankAt;
            objBE.BlankAtZero = objSO.BlankAtZero;
            objBE.IsBlankFixed = objSO.IsBlankFixed;
            objBE.FixedDuplicateAt = objSO.FixedDuplicateAt;
            objBE.FixedStandardAt = objSO.FixedStandardAt;
            objBE.IncrementBetween = objSO.IncrementBetween;
            objBE.LastUpdatedBy = objSO.LastUpdatedBy;
            objBE.LastUpdatedOn = objSO.LastUpdatedOn;
            objBE.LocationID = objSO.LocationID;
            objBE.NumberInRanges = objSO.NumberInRanges;
            objBE.PreFormedHeaderID = objSO.PreFormedHeaderID;
            objBE.RandomDuplicatePerCycle = objSO.RandomDuplicatePerCycle;
            objBE.RandomSplitPerCycle = objSO.RandomSplitPerCycle;
            objBE.RandomStandardPerCycle = objSO.RandomStandardPerCycle;
            objBE.SchemeID = objSO.SchemeID;
            objBE.PreFormedHeaderName = objSO.PreFormedHeaderName;
            objBE.WorkTypeID = objSO.WorkTypeID;
            objBE.CoalTypeID = objSO.CoalTypeID;
            objBE.SiteID = objSO.SiteID;
            objBE.Flags = objSO.Flags;
            objBE.SelectionCriteria = objSO.SelectionCriteria;
            objBE.CriteriaType = objSO.CriteriaType;
            objBE.OrderSequences = objSO.OrderSequences;
            objBE.DivisionID = objSO.DivisionID;
            objBE.ProductID = objSO.ProductID;
            objBE.GradeID = objSO.GradeID;
            objBE.ContractID = objSO.ContractID;
            objBE.Type = objSO.Type;
            objBE.PreformedHeaderDesc = objSO.PreformedHeaderDesc;
            objBE.MethodName = objSO.MethodName;
            objBE.AssetName = objSO.AssetName;
            objBE.FleetName = objSO.FleetName;
            objBE.AssetID = objSO.AssetID;
            objBE.FleetID = objSO.FleetID;

        }
        #endregion
    }
}
