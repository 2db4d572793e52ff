/*
 * Maps caveat links between data-layer entities and service objects, handing each read, write,
 * search and bulk call to a new ObjectToCaveatDataController. The CRUD and search methods share
 * one shape: copy service objects into business entities with the field-by-field helpers, call the
 * controller, copy any results back, and on an exception log it through BVLogger and rethrow. The
 * class holds no state, so call order does not matter. The two report methods build a composite
 * result from notes, template caveats and object-to-caveat links, all matched by "Type.ID"
 * belongs-to strings; GetReportCommentCaveats also looks up the schemes of each sample through a
 * stored-procedure search.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System.Data.Common;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Has no fields, so nothing carries over between calls; each method creates its own controller
    /// and helper services.
    /// </summary>
    public class ObjectToCaveatService
    {
        /// <param name="id"></param>
        public ObjectToCaveatSO GetObjectToCaveatByObjectToCaveatID(int id)
        {
            // Created before the try, so if the controller returns no entity the translate helper
            // copies nothing and the caller gets a default ObjectToCaveatSO rather than null.
            ObjectToCaveatSO _ret = new ObjectToCaveatSO();

            try
            {
                ObjectToCaveat _retBE = new ObjectToCaveatDataController().GetOne(id);
                // The helper only sets properties on _ret; it never replaces the reference, so ref
                // changes nothing here.
                this.TranslateObjectToCaveatBusinessEntityToServiceObject(_retBE, ref _ret);
            }
            catch (Exception ex)
            {
                // Logging followed by a bare throw passes the original exception and stack trace
                // up to the caller.
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCaveatService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _ret;
        }

        /// <param name="id"></param>
        public List<ObjectToCaveatSO> GetManyObjectToCaveat(List<int> id)
        {
            List<ObjectToCaveatSO> _ret = new List<ObjectToCaveatSO>();

            try
            {
                // Results keep the order of the controller's array.
                ObjectToCaveat[] _retBEs = new ObjectToCaveatDataController().GetMany(id);
                foreach (ObjectToCaveat _retBE in _retBEs)
                {
                    // A fresh service object per entity keeps the list items from sharing one
                    // instance.
                    ObjectToCaveatSO _retSO = new ObjectToCaveatSO();
                    this.TranslateObjectToCaveatBusinessEntityToServiceObject(_retBE, ref _retSO);
                    _ret.Add(_retSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCaveatService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _ret;
        }

        public List<ObjectToCaveatSO> GetAllObjectToCaveat()
        {
            List<ObjectToCaveatSO> _ret = new List<ObjectToCaveatSO>();

            try
            {
                // Same shape as GetManyObjectToCaveat but with no filter, so the returned list
                // holds every row the controller returns.
                ObjectToCaveat[] _retBEs = new ObjectToCaveatDataController().GetAll();
                foreach (ObjectToCaveat _retBE in _retBEs)
                {
                    ObjectToCaveatSO _retSO = new ObjectToCaveatSO();
                    this.TranslateObjectToCaveatBusinessEntityToServiceObject(_retBE, ref _retSO);
                    _ret.Add(_retSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCaveatService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _ret;
        }

        /// <param name="ObjectToCaveat"></param>
        public ObjectToCaveatSO InsertObjectToCaveat(ObjectToCaveatSO ObjectToCaveat)
        {
            try
            {
                // If the argument is null the translation is skipped and an empty entity is
                // inserted, after which the copy-back below throws on the null argument.
                ObjectToCaveat _objBE = new ObjectToCaveat();
                this.TranslateObjectToCaveatServiceObjectToBusinessEntity(ObjectToCaveat, ref _objBE);
                ObjectToCaveat _retBE = new ObjectToCaveatDataController().InsertOne(_objBE);
                // Only the creator, creation time and new ID are copied back onto the caller's
                // object; any other value the insert sets on the entity is not reflected.
                ObjectToCaveat.CreatedBy = _retBE.CreatedBy;
                ObjectToCaveat.CreatedOn = _retBE.CreatedOn;
                ObjectToCaveat.ObjectToCaveatID = _retBE.ObjectToCaveatID;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCaveatService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same instance that was passed in, now carrying the generated ID.
            return ObjectToCaveat;
        }

        /// <param name="ObjectToCaveat"></param>
        public List<ObjectToCaveatSO> InsertManyObjectToCaveat(List<ObjectToCaveatSO> ObjectToCaveat)
        {
            // Unlike the single insert, this builds new service objects from the returned entities
            // and leaves the caller's list items unchanged.
            List<ObjectToCaveatSO> _ret = new List<ObjectToCaveatSO>();
            try
            {
                // Every item is translated before the single controller call, so a failure during
                // translation stops the method before anything is inserted.
                List<ObjectToCaveat> _objBEs = new List<ObjectToCaveat>();
                foreach (ObjectToCaveatSO item in ObjectToCaveat)
                {
                    ObjectToCaveat _objBE = new ObjectToCaveat();
                    this.TranslateObjectToCaveatServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEs.Add(_objBE);
                }
                ObjectToCaveat[] _retBEs = new ObjectToCaveatDataController().InsertMany(_objBEs);
                foreach (ObjectToCaveat _retBE in _retBEs)
                {
                    ObjectToCaveatSO _retSO = new ObjectToCaveatSO();
                    this.TranslateObjectToCaveatBusinessEntityToServiceObject(_retBE, ref _retSO);
                    _ret.Add(_retSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCaveatService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _ret;
        }

        /// <param name="ObjectToCaveat"></param>
        public void UpdateObjectToCaveat(ObjectToCaveatSO ObjectToCaveat)
        {
            try
            {
                // Every field of the service object, the ID and audit fields included, is copied
                // into the entity handed to UpdateOne.
                ObjectToCaveat _objBE = new ObjectToCaveat();
                this.TranslateObjectToCaveatServiceObjectToBusinessEntity(ObjectToCaveat, ref _objBE);
                new ObjectToCaveatDataController().UpdateOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCaveatService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <param name="ObjectToCaveat"></param>
        public void UpdateManyObjectToCaveat(List<ObjectToCaveatSO> ObjectToCaveat)
        {
            try
            {
                // The whole list goes to the controller in one UpdateMany call after all items are
                // translated.
                List<ObjectToCaveat> _objBEs = new List<ObjectToCaveat>();
                foreach (ObjectToCaveatSO item in ObjectToCaveat)
                {
                    ObjectToCaveat _objBE = new ObjectToCaveat();
                    this.TranslateObjectToCaveatServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEs.Add(_objBE);
                }
                new ObjectToCaveatDataController().UpdateMany(_objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCaveatService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <param name="ObjectToCaveat"></param>
        public void DeleteObjectToCaveat(ObjectToCaveatSO ObjectToCaveat)
        {
            try
            {
                // The full entity is translated and passed to DeleteOne, not just its ID.
                ObjectToCaveat _objBE = new ObjectToCaveat();
                this.TranslateObjectToCaveatServiceObjectToBusinessEntity(ObjectToCaveat, ref _objBE);
                new ObjectToCaveatDataController().DeleteOne(_objBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCaveatService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <param name="ObjectToCaveat"></param>
        public void DeleteManyObjectToCaveat(List<ObjectToCaveatSO> ObjectToCaveat)
        {
            try
            {
                // As with the bulk update, all items are translated first and then removed in one
                // DeleteMany call.
                List<ObjectToCaveat> _objBEs = new List<ObjectToCaveat>();

                foreach (ObjectToCaveatSO item in ObjectToCaveat)
                {
                    ObjectToCaveat _objBE = new ObjectToCaveat();
                    this.TranslateObjectToCaveatServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEs.Add(_objBE);
                }
                new ObjectToCaveatDataController().DeleteMany(_objBEs);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCaveatService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <param name="parameter"></param>
        public List<ObjectToCaveatSO> ObjectToCaveatSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<ObjectToCaveatSO> objectToCaveatSOs = new List<ObjectToCaveatSO>();
                // The search parameter is passed through untouched, and each returned entity
                // becomes one service object, in the controller's order.
                foreach (ObjectToCaveat objectToCaveatBE in new ObjectToCaveatDataController().Search(parameter))
                {
                    ObjectToCaveatSO objectToCaveatSO = new ObjectToCaveatSO();
                    this.TranslateObjectToCaveatBusinessEntityToServiceObject(objectToCaveatBE, ref objectToCaveatSO);
                    objectToCaveatSOs.Add(objectToCaveatSO);
                }
                return objectToCaveatSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary ObjectToCaveatService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }


        /// <param name="items"></param>
        public List<ObjectToCaveatSO> ProcessManyObjectToCaveatXML(List<ObjectToCaveatSO> items)
        {
            List<ObjectToCaveatSO> _ret = new List<ObjectToCaveatSO>();
            try
            {
                List<ObjectToCaveat> _objBEs = new List<ObjectToCaveat>();
                foreach (ObjectToCaveatSO item in items)
                {
                    ObjectToCaveat _objBE = new ObjectToCaveat();
                   // Every item is translated up front, as in the other bulk methods, before one
                   // controller call.
                   this.TranslateObjectToCaveatServiceObjectToBusinessEntity(item, ref _objBE);
                    _objBEs.Add(_objBE);
                }
                
                ObjectToCaveatDataController ctlr = new ObjectToCaveatDataController();
                
                // The cast gives the null argument the DbTransaction type for overload resolution;
                // this method supplies no transaction of its own.
                foreach (ObjectToCaveat _retBE in ctlr.ProcessManyObjectToCaveatXML(_objBEs, (DbTransaction)null))
                {
                    ObjectToCaveatSO _retSO = new ObjectToCaveatSO();
                    this.TranslateObjectToCaveatBusinessEntityToServiceObject(_retBE, ref _retSO);
                    _ret.Add(_retSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _ret;
        }

        /// <summary>
		/// Get Many ObjectToCaveats By Belongs To And Record IDs
		/// </summary>
		/// <param name="belongsTo">The Belongs To criteria</param>
		/// <param name="recordIDs">The list of Record IDs</param>
		/// <returns>A list of result ObjectToCaveats</returns>
		public List<ObjectToCaveatSO> GetManyObjectToCaveatsByBelongsToAndRecordIDs(string belongsTo, List<string> recordIDs)
        {
            try
            {
                // A null or empty ID list returns an empty list at once, without calling the
                // controller.
                if (recordIDs == null || !recordIDs.Any()) { return new List<ObjectToCaveatSO>(); }
                List<ObjectToCaveatSO> _retObjectToCaveatSOs = new List<ObjectToCaveatSO>();
                // The record IDs reach the controller as one indented JSON array string; for
                // example {"12","15"} is sent as a multi-line text holding ["12","15"].
                foreach (ObjectToCaveat _retObjectToCaveatBE in new ObjectToCaveatDataController().GetManyObjectToCaveatsByBelongsToAndJsonRecordIDs(belongsTo, JsonConvert.SerializeObject(recordIDs, Newtonsoft.Json.Formatting.Indented)))
                {
                    ObjectToCaveatSO _retObjectToCaveatSO = new ObjectToCaveatSO();
                    this.TranslateObjectToCaveatBusinessEntityToServiceObject(_retObjectToCaveatBE, ref _retObjectToCaveatSO);
                    _retObjectToCaveatSOs.Add(_retObjectToCaveatSO);
                }
                return _retObjectToCaveatSOs;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary StandardService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Get Report Comment Caveats
        /// </summary>
        /// <param name="reportEvents">The list of Report Events to get information for</param>
        /// <param name="filter">Filter a process of Report Comments OR Caveats</param>
        /// <returns> Report Comment Caveat SO</returns>
        public ReportCommentCaveatSO GetReportCommentCaveats(List<ReportEventSO> reportEvents, ReportCommentCaveatEnum filter)
        {
            // The method adds to Notes, ReportTemplateCaveats, ReportEventSampleDataList and
            // ObjectToCaveats without creating them, so the constructor must supply those lists. A
            // null reportEvents throws at the first Select, and the catch logs it and rethrows.
            // Each event ID becomes a belongs-to key, so ReportEventID 7 gives "ReportEvent.7";
            // that list drives both the note lookup and the Caveats flag below.
            ReportCommentCaveatSO _retReportCommentCaveatSO = new ReportCommentCaveatSO();
            try
            {
                //Get List of ReportEventID's from the Report Event list & format 
                List<string> _reportEventIDs = reportEvents.Select(x => string.Format("ReportEvent.{0}", x.ReportEventID)).ToList();

                // Comments
                if (filter.HasFlag(ReportCommentCaveatEnum.Comments))
                {
                    // Get Note By Belongs To List
                    List<Note> _retNoteBEs = new NoteDataController().SearchByBelongsToListAndNoteType(_reportEventIDs);
                    // One NoteService is reused to translate every note returned for the
                    // report-event keys.
                    NoteService _noteService = new NoteService();

                    // Translate from BE to SO & add to Comments list
                    foreach (Note _retNoteBE in _retNoteBEs)
                    {
                        NoteSO _retNoteSO = new NoteSO();
                        _noteService.TranslateBusinessEntityToServiceObject(_retNoteBE, ref _retNoteSO);
                        // Notes are added in the order the note controller returns them.
                        _retReportCommentCaveatSO.Notes.Add(_retNoteSO);
                    }
                }

                //Template Caveats
                if (filter.HasFlag(ReportCommentCaveatEnum.TemplateCaveats))
                {
                    // Get List of ReportingTemplateID's from the Report Event list
                    List<int> _joinIDs = reportEvents.Where(x => x.ReportingTemplateID.HasValue).Select(x => x.ReportingTemplateID.Value).Distinct().ToList();

                    //Get collection of Caveat Entities from Database by Reporting Template IDs
                    List<Caveat> _retCaveatBEs = new CaveatDataController().GetCaveatsByReportingTemplateIDs(_joinIDs);
                    // _joinIDs skips events with no template and drops repeats, so templates 3, 3,
                    // 5 and null give [3, 5], and the caveats are fetched once per template.
                    CaveatService _caveatService = new CaveatService();

                    // Translate from BE to SO & add to Report Template Caveats list
                    foreach (Caveat _retCaveatBE in _retCaveatBEs)
                    {
                        CaveatSO _retCaveatSO = new CaveatSO();
                        _caveatService.TranslateCaveatBusinessEntityToServiceObject(_retCaveatBE, ref _retCaveatSO);
                        // Template caveats go into their own list and are kept apart from the
                        // object-to-caveat links gathered at the end.
                        _retReportCommentCaveatSO.ReportTemplateCaveats.Add(_retCaveatSO);
                    }
                }


                // Collect the Sample IDs of each Report Event
                foreach (ReportEventSO _reo in reportEvents)
                {
                    // One sample-data entry is made per report event, even when the event has no
                    // sample items, so the list length equals the number of events and a repeated
                    // event gives repeated entries.
                    ReportEventSampleData _sampleData = new ReportEventSampleData
                    {
                        ReportEventID = _reo.ReportEventID,
                        ReportingTemplateID = _reo.ReportingTemplateID
                    };
                    // Added before its SampleIDs are filled, which works because the list holds
                    // this same instance and later AddRange calls show through it.
                    _retReportCommentCaveatSO.ReportEventSampleDataList.Add(_sampleData);

                    if(_reo.ReportEventItemSOs != null)
                    { 
                        // Only items whose BelongsTo is exactly "Sample" count; repeated sample
                        // IDs within one event are kept, and a null RecordID is kept as null.
                        _sampleData.SampleIDs.AddRange(_reo.ReportEventItemSOs.Where(r => r.BelongsTo == "Sample").Select(r => r.RecordID).ToList());
                    }
                }
                
                //Get Information from Database
                List<long?> _sampleIDs = reportEvents.Where(x => x.ReportEventItemSOs != null).SelectMany(x => x.ReportEventItemSOs.Where(r => r.BelongsTo == "Sample").Select(r => r.RecordID)).Distinct().ToList();
                // _sampleIDs spans every event with repeats removed; when it is empty no procedure
                // is run, so every event's TestMethods and TestItems stay empty and the
                // scheme-based keys below come out empty.
                if(_sampleIDs.Count > 0)
                {
                    // The order of these names matches Results indexes 0, 1 and 2 read below.
                    string[] fields = { "SampleID", "SchemeID", "SchemeElementID" };
                    // The distinct sample IDs are joined into one comma-separated quoted argument,
                    // so samples 101 and 102 give @sampleIDs='101,102'; a null ID shows up as an
                    // empty slot between commas.
                    string search = @"exec dbo.GetTestMethodAndSchemeBySampleIds @sampleIDs='" + string.Join(",", _sampleIDs) + "'";
                    // The command text travels as the third search object. The rows that come back
                    // are read through these field names, in this order.
                    WCFSearchParameter parameter = new WCFSearchParameter { SearchStrings = fields, SearchObjects = new object[] { string.Empty, string.Empty, search } };
                    // Each returned row is read by position, and a null column becomes a null
                    // value rather than going through Convert.
                    CommonService _common = new CommonService();
                    // Grouping by SampleID gathers every scheme row for one sample, so one group
                    // may carry several SchemeID and SchemeElementID pairs.
                    foreach (var group in _common.GenericSearchILSQL(parameter).Select(x => new {
                        SampleID = x.Results[0] == null ? (long?)null : Convert.ToInt64(x.Results[0]),
                        SchemeID = x.Results[1] == null ? (int?)null : Convert.ToInt32(x.Results[1]),
                        SchemeElementID = x.Results[2] == null ? (int?)null : Convert.ToInt32(x.Results[2]),
                    }).GroupBy(x => x.SampleID))
                    {
                        // A group is applied to every event entry that lists the sample, so a
                        // sample shared by two events enriches both. Repeats are removed only
                        // within one sample: an event with sample 101 (schemes 4, 4, 6) and sample
                        // 102 (scheme 4) ends with TestMethods [4, 6, 4].
                        foreach (ReportEventSampleData _groupSampleData in _retReportCommentCaveatSO.ReportEventSampleDataList.Where(x => x.SampleIDs.Contains(group.Key)))
                        {
                            _groupSampleData.TestMethods.AddRange(group.Select(x => x.SchemeID).Distinct().ToList());
                            _groupSampleData.TestItems.AddRange(group.Select(x => x.SchemeElementID).Distinct().ToList());
                        }
                    }
                }

             
                // Generate a unique list of Belongs To
                List<string> _reportEventBelongsTo = _reportEventIDs;
                // _reportEventBelongsTo above is the same list instance as _reportEventIDs, which
                // Union never changes. Sample keys are prefixed like the event keys, so sample 101
                // becomes "Sample.101".
                List<string> _sampleBelongsTo = _sampleIDs.Select(r => string.Format("Sample.{0}", r)).ToList();
                // Scheme and element IDs are de-duplicated across all events before formatting; a
                // null ID formats to the bare prefix, such as "Scheme.".
                List<string> _testMethodBelongsTo = _retReportCommentCaveatSO.ReportEventSampleDataList.SelectMany(x => x.TestMethods).Distinct().Select(r => string.Format("Scheme.{0}", r)).ToList();
                List<string> _testItemBelongsTo = _retReportCommentCaveatSO.ReportEventSampleDataList.SelectMany(x => x.TestItems).Distinct().Select(r => string.Format("SchemeElement.{0}", r)).ToList();

                // Concatinate the belongs to list
                List<string> _belongsTo = new List<string>();
                // Each flag adds its group of keys through Union, which keeps first-seen order and
                // drops duplicates. With none of the four flags set the list stays empty, the
                // joined string is empty, and the search below still runs with it.
                if (filter.HasFlag(ReportCommentCaveatEnum.Caveats))
                {
                    _belongsTo = _belongsTo.Union(_reportEventBelongsTo).ToList();
                }
                if (filter.HasFlag(ReportCommentCaveatEnum.Sample_Caveats))
                {
                    _belongsTo = _belongsTo.Union(_sampleBelongsTo).ToList();
                }
                if (filter.HasFlag(ReportCommentCaveatEnum.TestMethod_Caveats))
                {
                    _belongsTo = _belongsTo.Union(_testMethodBelongsTo).ToList();
                }
                if (filter.HasFlag(ReportCommentCaveatEnum.TestItem_Caveats))
                {
                    _belongsTo = _belongsTo.Union(_testItemBelongsTo).ToList();
                }
                // With the Caveats and Sample_Caveats flags, event 7 and sample 101 give
                // "ReportEvent.7,Sample.101".
                string _belongsToJoin = string.Join(",", _belongsTo);

                // Get Object To Caveats By Belongs To Collection
                List<ObjectToCaveat> _retObjectToCaveatBEs = new ObjectToCaveatDataController().SearchByBelongsToCollection(_belongsToJoin);
                // All matching links go into one ObjectToCaveats list, whichever flag brought in
                // their key.
                foreach (ObjectToCaveat _retObjectToCaveatBE in _retObjectToCaveatBEs)
                {
                    ObjectToCaveatSO _retObjectToCaveatSO = new ObjectToCaveatSO();
                    this.TranslateObjectToCaveatBusinessEntityToServiceObject(_retObjectToCaveatBE, ref _retObjectToCaveatSO);
                    _retReportCommentCaveatSO.ObjectToCaveats.Add(_retObjectToCaveatSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returned after the try, so a result with nothing selected by the filter is still a
            // non-null object.
            return _retReportCommentCaveatSO;
        }

        /// <summary>
        /// Get Batch Report Comment Caveats
        /// </summary>
        /// <param name="reportTemplateID">The Report Template to retrieve caveats from</param>
        /// <param name="reportBatchEventId">The report batch event id</param>
        /// <param name="belongsToList">The below belongs to list</param>
        /// <returns>Batch Report Comment Caveat SO</returns>
        public BatchReportCommentCaveatSO GetBatchReportCommentCaveats(int? reportTemplateID, int reportBatchEventId, List<string> belongsToList)
        {
            // The method adds to Notes, JobCaveats and ObjectToCaveats without creating them, so
            // the constructor must supply those lists.
            BatchReportCommentCaveatSO _retBatchReportCommentCaveatSO = new BatchReportCommentCaveatSO();

            try
            {
                // Get a list of formatted report batch event IDs 
                List<string> _reportBatchEventIDs = new List<string>() { string.Format("ReportBatchEvent.{0}", reportBatchEventId) };

                // Get Note By Belongs To List
                List<Note> _retNoteBEs = new NoteDataController().SearchByBelongsToListAndNoteType(_reportBatchEventIDs);
                // Notes are always fetched, under the single key made from the batch event, so ID
                // 12 gives "ReportBatchEvent.12".
                NoteService _noteService = new NoteService();

                //Translate from BE to SO & add to Comments list
                foreach (Note _retNoteBE in _retNoteBEs)
                {
                    NoteSO _retNoteSO = new NoteSO();
                    _noteService.TranslateBusinessEntityToServiceObject(_retNoteBE, ref _retNoteSO);
                    _retBatchReportCommentCaveatSO.Notes.Add(_retNoteSO);
                }

                // Template caveats are fetched only when a template ID is given, and they go into
                // JobCaveats; with no ID that list is left as the constructor made it.
                if (reportTemplateID.HasValue)
                {
                    // Get list of report template ids
                    List<int> _reportTemplateIDs = new List<int>() { reportTemplateID.Value };

                    // Get collection of Caveat Entities from Database by Report Template ID's
                    List<Caveat> _retCaveatBEs = new CaveatDataController().GetCaveatsByReportingTemplateIDs(_reportTemplateIDs);
                    CaveatService _caveatService = new CaveatService();

                    // Translate from BE to SO & add to Job Caveats list
                    foreach (Caveat _retCaveatBE in _retCaveatBEs)
                    {
                        CaveatSO _retCaveatSO = new CaveatSO();
                        _caveatService.TranslateCaveatBusinessEntityToServiceObject(_retCaveatBE, ref _retCaveatSO);
                        _retBatchReportCommentCaveatSO.JobCaveats.Add(_retCaveatSO);
                    }
                }


                // Get a list of belongs to values
                var _belongsTo = string.Join(",", belongsToList);

                //Get Information from Database
                List<ObjectToCaveat> _retObjectToCaveatBEs = new ObjectToCaveatDataController().SearchByBelongsToCollection(_belongsTo);
                // belongsToList is joined as given, with no prefixes added, so callers must pass
                // full "Type.ID" keys. A null list makes string.Join throw ArgumentNullException,
                // which is logged and rethrown.
                foreach (ObjectToCaveat _retObjectToCaveatBE in _retObjectToCaveatBEs)
                {
                    ObjectToCaveatSO _retObjectToCaveatSO = new ObjectToCaveatSO();
                    this.TranslateObjectToCaveatBusinessEntityToServiceObject(_retObjectToCaveatBE, ref _retObjectToCaveatSO);
                    _retBatchReportCommentCaveatSO.ObjectToCaveats.Add(_retObjectToCaveatSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _retBatchReportCommentCaveatSO;
        }

        #region internal methods

        /// <summary>
        /// Copies all nineteen properties, the row count and audit fields included, from entity to
        /// service object. If either argument is null it returns without copying anything and
        /// raises no error.
        /// </summary>
        private void TranslateObjectToCaveatBusinessEntityToServiceObject(ObjectToCaveat _objBE, ref ObjectToCaveatSO _objSO)
        {
            if (_objBE != null && _objSO != null)
            {

                _objSO.RCount = _objBE.RCount;
                _objSO.ObjectToCaveatID = _objBE.ObjectToCaveatID;
                _objSO.DivisionID = _objBE.DivisionID;
                _objSO.LocationID = _objBE.LocationID;
                _objSO.JobID = _objBE.JobID;
                _objSO.CaveatID = _objBE.CaveatID;
                _objSO.BelongsTo = _objBE.BelongsTo;
                _objSO.RecordID = _objBE.RecordID;
                _objSO.CaveatText = _objBE.CaveatText;
                _objSO.Flags = _objBE.Flags;
                _objSO.SequenceNo = _objBE.SequenceNo;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.ActionRequired = _objBE.ActionRequired;
                _objSO.CaveatCode = _objBE.CaveatCode;
                _objSO.Active = _objBE.Active;
                _objSO.JSONData = _objBE.JSONData;
            }
        }

        /// <summary>
        /// The public mirror of the helper above, copying the same nineteen properties from service
        /// object to entity. A null on either side makes it a silent no-op, leaving the caller with
        /// a default entity.
        /// </summary>
        public void TranslateObjectToCaveatServiceObjectToBusinessEntity(ObjectToCaveatSO _objSO, ref ObjectToCaveat _objBE)
        {
            if (_objBE != null && _objSO != null)
            {

                _objBE.RCount = _objSO.RCount;
                _objBE.ObjectToCaveatID = _objSO.ObjectToCaveatID;
                _objBE.DivisionID = _objSO.DivisionID;
                _objBE.LocationID = _objSO.LocationID;
                _objBE.JobID = _objSO.JobID;
                _objBE.CaveatID = _objSO.CaveatID;
                _objBE.BelongsTo = _objSO.BelongsTo;
                _objBE.RecordID = _objSO.RecordID;
                _objBE.CaveatText = _objSO.CaveatText;
                _objBE.Flags = _objSO.Flags;
                _objBE.SequenceNo = _objSO.SequenceNo;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.ActionRequired = _objSO.ActionRequired;
                _objBE.CaveatCode = _objSO.CaveatCode;
                _objBE.Active = _objSO.Active;
                _objBE.JSONData = _objSO.JSONData;
            }
        }

        #endregion
    }
}
