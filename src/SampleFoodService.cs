/*
 * Manages food samples, each stored as a base Sample record plus a SampleFood record sharing one
 * SampleID. Free-text remarks and addresses are kept as separate Note rows keyed
 * "Sample.{SampleID}". Reads load the food rows through SampleFoodDataController, in some methods
 * merge in the base sample via SampleService, and then fill the seven note-backed properties by
 * note type. Writes turn service objects into entities with the two private translators, relying
 * on SampleFood deriving from Sample so one entity can carry both sets of fields. Inserts create
 * the Sample first so its generated SampleID can be stamped on the food row. Every public method
 * except UpdateSampleRemakrNotes logs failures through BVLogger and rethrows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using Newtonsoft.Json;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no state besides constants, and each method builds its own data controllers and
    /// services, so an instance carries nothing from one call to the next.
    /// </summary>
    public class SampleFoodService
    {
        /// <summary>
        /// Note type IDs compared with Note.NoteTypeID. On reads they route a note's text into the
        /// matching SampleFoodSO property; in UpdateManySampleFood they choose which existing note
        /// to update or which new note to insert. Each constant must equal the value stored in the
        /// Note table for that kind of note.
        /// </summary>
        private const int COARemarkNoteType = 28;
        private const int TestingRemarkNoteType = 42;
        private const int WorkSheetNoteType = 43;
        private const int AcknowledgementRemarkNoteType = 64;
        private const int ConsigneeAddressNoteType = 61;
        private const int NotifyPartyAddressNoteType = 62;
        private const int PackerAddressNoteType = 63;

        /// <summary>
        /// This method returns a sample food for given id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SampleFoodSO GetSampleFoodBySampleID(long id)
        {
            // Created before the lookup so that when GetOne yields null, the translator's null
            // guard leaves it blank and the caller receives an empty object rather than null.
            SampleFoodSO _objSO = new SampleFoodSO();
            try
            {
                SampleFood _objBE = new SampleFoodDataController().GetOne(id);

                // Only the food translator runs here, so properties that only SampleService's
                // translator sets, and the note-backed remarks and addresses, stay at their
                // defaults.
                TranslateSampleFoodBusinessEntityToServiceObject(_objBE, ref _objSO);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleFoodService Class -> BraveNor.LIMS.ServicesLibrary", e);
                // A bare throw rethrows the original exception with its stack trace after logging,
                // so the caller still sees the failure.
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// This method returns all sample food for given id.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<SampleFoodSO> GetManySampleFood(List<long> id)
        {
            var _items = new List<SampleFoodSO>();
            try
            {
                // Duplicates are removed before joining, so ids [5, 7, 5] reach GetMany as the
                // string "5,7".
                var _itemsBE = new SampleFoodDataController().GetMany(string.Join(",", id?.Distinct()));
                foreach (var _objBE in _itemsBE)
                {
                    var _objSO = new SampleFoodSO();
                    // Each entity gets its own fresh service object; only food fields are mapped,
                    // with no base-sample or note merge.
                    TranslateSampleFoodBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _items.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleFoodService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return _items;
        }

        /// <summary>
        /// Builds complete food samples for a job by joining three sources: base Sample rows,
        /// SampleFood rows and notes. The food rows drive the loop, so a sample with no SampleFood
        /// row is not returned. A food row whose base sample is missing still appears, with only
        /// food fields set.
        /// </summary>
        public List<SampleFoodSO> GetManySampleFoodByJobID(long jobID)
        {
            var _items = new List<SampleFoodSO>();
            try
            {
                var sampleDataController = new SampleDataController();
                var sampleBEs = sampleDataController.GetSamplesByJobID(jobID);
                var sampleFoodController = new SampleFoodDataController();
                var sampleFoodBeList = sampleFoodController.GetManyByJobID(jobID);
                var sampleService = new SampleService();
                var noteService = new NoteService();
                // One batched note lookup covers all the job's samples, keyed by the BelongsTo
                // string, instead of a query per sample; food rows for samples 4 and 9 ask for
                // "Sample.4" and "Sample.9".
                var noteList = noteService.GetManyNotesByField(
                    sampleFoodBeList.Select(x => $"Sample.{x.SampleID}").ToList(),
                    "BelongsTo");
                foreach (var item in sampleFoodBeList)
                {
                    var sampleFood = new SampleFoodSO();
                    // sample refers to the same object as sampleFood, so SampleService fills the
                    // inherited properties directly on the object that is later returned.
                    SampleSO sample = sampleFood;
                    // When sampleBEs is null the ?. yields null, and the base translation is
                    // skipped for that item.
                    var sampleBE = sampleBEs?.Find(s => s.SampleID == item.SampleID);
                    if (sampleBE != null)
                    {
                        sampleService.TranslateBusinessEntityToServiceObject(sampleBE, ref sample);
                    }

                    // Runs after the base translation, so for any property both translators write,
                    // the SampleFood row's value is the one that stands.
                    TranslateSampleFoodBusinessEntityToServiceObject(item, ref sampleFood);

                    // Matching on BelongsTo ignores case. Notes whose type is not one of the seven
                    // constants fall through the switch unused, and if several notes share a type,
                    // the last one in noteList wins.
                    foreach (var note in noteList.Where(x => $"Sample.{item.SampleID}".Equals(x.BelongsTo, StringComparison.OrdinalIgnoreCase)))
                    {
                        switch (note.NoteTypeID)
                        {
                            case COARemarkNoteType:
                                sampleFood.COARemark = note.NoteText;
                                break;
                            case TestingRemarkNoteType:
                                sampleFood.TestingRemark = note.NoteText;
                                break;
                            case WorkSheetNoteType:
                                sampleFood.WorksheetNote = note.NoteText;
                                break;
                            case ConsigneeAddressNoteType:
                                sampleFood.ConsigneeAddress = note.NoteText;
                                break;
                            case NotifyPartyAddressNoteType:
                                sampleFood.NotifyPartyAddress = note.NoteText;
                                break;
                            case PackerAddressNoteType:
                                sampleFood.PackerAddress = note.NoteText;
                                break;
                            case AcknowledgementRemarkNoteType:
                                sampleFood.AcknowledgementRemark = note.NoteText;
                                break;
                        }
                    }

                    _items.Add(sampleFood);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return _items;
        }

        /// <summary>
        /// This method returns all sample food.
        /// </summary>
        /// <returns></returns>
        public List<SampleFoodSO> GetAllSampleFood()
        {
            var _items = new List<SampleFoodSO>();
            try
            {
                // Loads every SampleFood row with food fields only; no base-sample or note merge
                // is done here.
                var _itemsBE = new SampleFoodDataController().GetAll();
                foreach (var _objBE in _itemsBE)
                {
                    var _objSO = new SampleFoodSO();
                    TranslateSampleFoodBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _items.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleFoodService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return _items;
        }

        /// <summary>
        /// This method inserts new SampleFood.
        /// </summary>
        /// <param name="SampleFood"></param>
        /// <returns></returns>
        public SampleFoodSO InsertSampleFood(SampleFoodSO SampleFood)
        {
            try
            {
                //create and link sample object.
                var serviceCls = new SampleService();
                // A separate Sample entity is filled from the same service object; SampleFoodSO
                // derives from SampleSO, so SampleService's translator accepts it.
                var sampleBE = new Sample();
                serviceCls.TranslateServiceObjectToBusinessEntity(SampleFood, ref sampleBE);
                var sampleController = new SampleDataController();
                // The Sample is inserted first because the returned entity carries the SampleID
                // the food row needs.
                var _sampleBE = sampleController.InsertOne(sampleBE);

                //Insert SampleFood object.
                var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.SampleFood();
                TranslateSampleFoodServiceObjectToBusinessEntity(SampleFood, ref _objBE);
                // Replaces whatever SampleID the service object carried with the newly generated
                // one, linking the food row to its Sample.
                _objBE.SampleID = _sampleBE.SampleID;
                var _objResultBE = new SampleFoodDataController().InsertOne(_objBE);

                // The input object is updated in place and returned, so the caller's reference
                // gains the new SampleID and the food insert's created stamps; no other values
                // from the inserts are copied back.
                SampleFood.SampleID = _sampleBE.SampleID;
                SampleFood.CreatedBy = _objResultBE.CreatedBy;
                SampleFood.CreatedOn = _objResultBE.CreatedOn;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleFoodService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return SampleFood;
        }

        /// <summary>
        /// Saves a job's samples with SaveSamples, which inserts or updates each one by SampleID,
        /// then has SampleService create results for them. The request object and the two false
        /// flags are passed to it unchanged. The returned list is the saved samples ordered by
        /// SampleSequence.
        /// </summary>
        public List<SampleFoodSO> InsertJobSampleFoodsAndCreateResults(InsertingSampleFoodAndCreateResultSO dataSo)
        {
            try
            {
                var sampleFoods = SaveSamples(dataSo.Samples);

                //AutoCreateResult
                var sampleService = new SampleService();
                // OfType<SampleSO> upcasts each SampleFoodSO to fit CreateResultsForSamples.
                // Results are created only after every sample is saved, so new samples already
                // carry their generated SampleIDs.
                sampleService.CreateResultsForSamples(sampleFoods.OfType<SampleSO>().ToList(), dataSo,
                    false, false);

                return sampleFoods;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// This method insert many samples.
        /// </summary>
        /// <param name="SampleFood"></param>
        /// <returns></returns>
        public List<SampleFoodSO> InsertManySampleFood(List<SampleFoodSO> SampleFood)
        {
            var _objSO = new List<SampleFoodSO>();
            try
            {
                var _listBE = new List<BraveNor.LIMS.DAL.BusinessEntities.SampleFood>();
                var _listJobBE = new List<Sample>();

                //create and link sample object.
                var serviceCls = new SampleService();
                var sampleController = new SampleDataController();

                foreach (var _objJobSO in SampleFood)
                {
                    var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.SampleFood();
                    // sampleBE is the same object as _objBE seen as Sample, so the Sample insert
                    // below uses the entity that later goes into the food batch.
                    BraveNor.LIMS.DAL.BusinessEntities.Sample sampleBE = _objBE;
                    // The food translation runs before the Sample translation, so for any property
                    // both set, SampleService's value is the one stored.
                    TranslateSampleFoodServiceObjectToBusinessEntity(_objJobSO, ref _objBE);
                    serviceCls.TranslateServiceObjectToBusinessEntity(_objJobSO, ref sampleBE);
                    // Samples are inserted one at a time to obtain each generated SampleID. The
                    // food rows are then inserted together in a single InsertMany call.
                    var _sampleBE =  sampleController.InsertOne(sampleBE);
                    _objBE.SampleID = _sampleBE.SampleID;
                    _listBE.Add(_objBE);
                }

                // The output is built from what InsertMany returns, translated with food fields
                // only, so base properties set by SampleService and notes are not echoed back.
                var _itemsBE = new SampleFoodDataController().InsertMany(_listBE);
                foreach (var _objBE in _itemsBE)
                {
                    var _obj = new SampleFoodSO();
                    TranslateSampleFoodBusinessEntityToServiceObject(_objBE, ref _obj);
                    _objSO.Add(_obj);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleFoodService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }

            return _objSO;
        }

        /// <summary>
        /// This method updates SampleFood.
        /// </summary>
        /// <param name="SampleFood"></param>
        public void UpdateSampleFood(SampleFoodSO SampleFood)
        {
            try
            {
                //Update Sample Food .
                var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.SampleFood();
                // sampleBE is the food entity seen as Sample, so both controllers below receive
                // the same object.
                Sample sampleBE = _objBE;
                TranslateSampleFoodServiceObjectToBusinessEntity(SampleFood, ref _objBE);
                // The food row is written here, before SampleService copies its fields onto the
                // shared object; at this point only the properties set by the food translator are
                // filled.
                new SampleFoodDataController().UpdateOne(_objBE);

                //Update Sample
                var  serviceCls = new SampleService();
                serviceCls.TranslateServiceObjectToBusinessEntity(SampleFood, ref sampleBE);
                // Note-backed properties such as COARemark are not saved by this method;
                // UpdateManySampleFood is the path that writes them to the Note table.
                new SampleDataController().UpdateOne(sampleBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleFoodService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// This method updates many samples.
        /// </summary>
        /// <param name="samples"></param>
        public void UpdateManySampleFood(List<SampleFoodSO> samples, List<NotificationTempQueueSO> notificationEvents = null)
        {
            // For each sample, syncs its seven note-backed properties with the Note table right
            // away. It then batch-updates all Sample and SampleFood rows, and finally queues the
            // notification events. Notes for every sample are written before either batch update
            // runs.
            try
            {
                var _items = new List<Sample>();
                var serviceCls = new SampleService();
                //update sample
                foreach (var _objSO in samples)
                {
                    // Created as SampleFood and viewed as Sample, which is what lets the later
                    // Cast<SampleFood>() over _items succeed.
                    var _objBE = new SampleFood();
                    Sample sampleBE = _objBE;
                    // Here the Sample translation runs first, so the food translator's value
                    // stands for any property both set; InsertManySampleFood uses the opposite
                    // order.
                    serviceCls.TranslateServiceObjectToBusinessEntity(_objSO, ref sampleBE);
                    TranslateSampleFoodServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _items.Add(_objBE);

                    var iLDC = new ILSqlDataController();
                    // Existing notes are read with a direct query. The pattern has no wildcard
                    // characters, so LIKE matches the key itself, e.g. "Sample.42" for SampleID
                    // 42, subject to the database's collation.
                    var sql = string.Format("SELECT NoteID, NoteTypeID, CreatedOn, CreatedBy from Note WHERE BelongsTo like 'Sample.{0}'",
                        _objSO.SampleID);
                    // The alias names line up with the SELECT columns; each result row is read by
                    // position as NoteID, NoteTypeID, CreatedOn, CreatedBy.
                    var alias = new[]
                    {
                        "NoteID",
                        "NoteTypeID",
                        "CreatedOn",
                        "CreatedBy"
                    };
                    var ilResults = iLDC.ExecuteQuery(sql, alias);
                    // One flag per note type records whether a note of that type already exists
                    // for this sample; a flag still false after the scan means an insert may be
                    // needed below.
                    var bCOARemark = false;
                    var bTestingRemark = false;
                    var bWorksheetNote = false;
                    var bConsigneeAddress = false;
                    var bNotifyPartyAddress = false;
                    var bPackerAddress = false;
                    var bAcknowledgementRemark = false;

                    // A null or empty result leaves every flag false, so every non-blank
                    // note-backed property becomes a new note.
                    if (ilResults?.Count > 0)
                    {
                        foreach (var il in ilResults)
                        {
                            var row = (object[])il.Results;
                            var noteID = Convert.ToInt64(row[0]);
                            var noteTypeId = Convert.ToInt32(row[1]);
                            // Convert.ToDateTime(null) returns DateTime.MinValue and
                            // Convert.ToString(null) returns an empty string, so a null creation
                            // stamp arrives here as those values.
                            var noteCreatedOn = Convert.ToDateTime(row[2]);
                            var noteCreatedBy = Convert.ToString(row[3]);

                            // When the stored note has no creation date, the sample's own
                            // CreatedOn and CreatedBy replace it, but only if the sample has a
                            // CreatedOn; otherwise MinValue and the converted creator are kept.
                            if (row[2] == null)
                            {
                                if (_objSO.CreatedOn != null)
                                {
                                    noteCreatedOn = _objSO.CreatedOn.Value;
                                    noteCreatedBy = _objSO.CreatedBy;
                                }
                            }

                            // Each recognised type updates the existing note by NoteID with the
                            // sample's current text. A null property becomes an empty string, so
                            // clearing a field blanks the note rather than deleting it. If several
                            // notes share a type, each is updated with the same text; notes of
                            // other types are left alone.
                            switch (noteTypeId)
                            {
                                case COARemarkNoteType:
                                    // Setting the flag here stops the insert block below from
                                    // adding a second COA remark note for this sample.
                                    bCOARemark = true;
                                    // update COARemark note
                                    var _objNoteBE = new Note
                                    {
                                        NoteID = noteID,
                                        LocationID = _objSO.LocationID,
                                        BelongsTo = $"Sample.{_objSO.SampleID}",
                                        NoteTypeID = COARemarkNoteType,
                                        NoteText = _objSO.COARemark ?? string.Empty,
                                        LastUpdatedOn = _objSO.LastUpdatedOn,
                                        LastUpdatedBy = _objSO.LastUpdatedBy,
                                        CreatedOn = noteCreatedOn,
                                        CreatedBy = noteCreatedBy
                                    };

                                    // The original creation stamps are written back with the
                                    // update, while LastUpdatedOn and LastUpdatedBy come from the
                                    // sample being saved.
                                    new NoteDataController().UpdateOne(_objNoteBE);

                                    break;

                                case TestingRemarkNoteType:
                                    bTestingRemark = true;
                                    // update TestingRemark note
                                    var _objNoteBE_TestingRemark = new Note
                                    {
                                        NoteID = noteID,
                                        LocationID = _objSO.LocationID,
                                        BelongsTo = $"Sample.{_objSO.SampleID}",
                                        NoteTypeID = TestingRemarkNoteType,
                                        NoteText = _objSO.TestingRemark ?? string.Empty,
                                        LastUpdatedOn = _objSO.LastUpdatedOn,
                                        LastUpdatedBy = _objSO.LastUpdatedBy,
                                        CreatedOn = noteCreatedOn,
                                        CreatedBy = noteCreatedBy
                                    };

                                    new NoteDataController().UpdateOne(_objNoteBE_TestingRemark);
                                    break;

                                case WorkSheetNoteType:
                                    bWorksheetNote = true;
                                    // update WorkSheetNote note
                                    var _objNoteBE_WorkSheetNote = new Note
                                    {
                                        NoteID = noteID,
                                        LocationID = _objSO.LocationID,
                                        BelongsTo = $"Sample.{_objSO.SampleID}",
                                        NoteTypeID = WorkSheetNoteType,
                                        NoteText = _objSO.WorksheetNote ?? string.Empty,
                                        LastUpdatedOn = _objSO.LastUpdatedOn,
                                        LastUpdatedBy = _objSO.LastUpdatedBy,
                                        CreatedOn = noteCreatedOn,
                                        CreatedBy = noteCreatedBy
                                    };

                                    new NoteDataController().UpdateOne(_objNoteBE_WorkSheetNote);
                                    break;

                                case ConsigneeAddressNoteType:
                                    bConsigneeAddress = true;
                                    // update ConsigneeAddress note
                                    var _objNoteBE_ConsigneeAddress = new Note
                                    {
                                        NoteID = noteID,
                                        LocationID = _objSO.LocationID,
                                        BelongsTo = $"Sample.{_objSO.SampleID}",
                                        NoteTypeID = ConsigneeAddressNoteType,
                                        NoteText = _objSO.ConsigneeAddress ?? string.Empty,
                                        LastUpdatedOn = _objSO.LastUpdatedOn,
                                        LastUpdatedBy = _objSO.LastUpdatedBy,
                                        CreatedOn = noteCreatedOn,
                                        CreatedBy = noteCreatedBy
                                    };

                                    new NoteDataController().UpdateOne(_objNoteBE_ConsigneeAddress);
                                    break;

                                case NotifyPartyAddressNoteType:
                                    bNotifyPartyAddress = true;
                                    // update NotifyPartyAddress note
                                    var _objNoteBE_NotifyPartyAddress = new Note
                                    {
                                        NoteID = noteID,
                                        LocationID = _objSO.LocationID,
                                        BelongsTo = $"Sample.{_objSO.SampleID}",
                                        NoteTypeID = NotifyPartyAddressNoteType,
                                        NoteText = _objSO.NotifyPartyAddress ?? string.Empty,
                                        LastUpdatedOn = _objSO.LastUpdatedOn,
                                        LastUpdatedBy = _objSO.LastUpdatedBy,
                                        CreatedOn = noteCreatedOn,
                                        CreatedBy = noteCreatedBy
                                    };

                                    new NoteDataController().UpdateOne(_objNoteBE_NotifyPartyAddress);
                                    break;

                                case PackerAddressNoteType:
                                    bPackerAddress = true;
                                    // update PackerAddress note
                                    var _objNoteBE_PackerAddress = new Note
                                    {
                                        NoteID = noteID,
                                        LocationID = _objSO.LocationID,
                                        BelongsTo = $"Sample.{_objSO.SampleID}",
                                        NoteTypeID = PackerAddressNoteType,
                                        NoteText = _objSO.PackerAddress ?? string.Empty,
                                        LastUpdatedOn = _objSO.LastUpdatedOn,
                                        LastUpdatedBy = _objSO.LastUpdatedBy,
                                        CreatedOn = noteCreatedOn,
                                        CreatedBy = noteCreatedBy
                                    };

                                    new NoteDataController().UpdateOne(_objNoteBE_PackerAddress);
                                    break;

                                case AcknowledgementRemarkNoteType:
                                    bAcknowledgementRemark = true;
                                    // update AcknowledgementRemark note
                                    var _objNoteBE_AcknowledgementRemark = new Note
                                    {
                                        NoteID = noteID,
                                        LocationID = _objSO.LocationID,
                                        BelongsTo = $"Sample.{_objSO.SampleID}",
                                        NoteTypeID = AcknowledgementRemarkNoteType,
                                        NoteText = _objSO.AcknowledgementRemark ?? string.Empty,
                                        LastUpdatedOn = _objSO.LastUpdatedOn,
                                        LastUpdatedBy = _objSO.LastUpdatedBy,
                                        CreatedOn = noteCreatedOn,
                                        CreatedBy = noteCreatedBy
                                    };

                                    new NoteDataController().UpdateOne(_objNoteBE_AcknowledgementRemark);
                                    break;
                            }
                        }
                    }


                    // A missing note is inserted only when the text has non-whitespace content:
                    // COARemark "   " creates nothing, while "Retest" creates one note. Its
                    // creation stamps are the sample's LastUpdatedOn and LastUpdatedBy, and no
                    // NoteID is set, so InsertOne receives the note without one.
                    if (!bCOARemark && !string.IsNullOrWhiteSpace(_objSO.COARemark))
                    {
                        // insert COARemark note
                        var _objNoteBE = new Note
                        {
                            LocationID = _objSO.LocationID,
                            BelongsTo = $"Sample.{_objSO.SampleID}",
                            NoteTypeID = COARemarkNoteType,
                            NoteText = _objSO.COARemark,
                            CreatedOn = _objSO.LastUpdatedOn,
                            CreatedBy = _objSO.LastUpdatedBy
                        };

                        new NoteDataController().InsertOne(_objNoteBE);
                    }


                    // The same rule applies to each remaining type. A type that already had a note
                    // never reaches its insert, even if that note was just blanked.
                    if (!bTestingRemark && !string.IsNullOrWhiteSpace(_objSO.TestingRemark))
                    {
                        var _objNoteBE_TestingRemark = new Note
                        {
                            LocationID = _objSO.LocationID,
                            BelongsTo = $"Sample.{_objSO.SampleID}",
                            NoteTypeID = TestingRemarkNoteType,
                            NoteText = _objSO.TestingRemark ?? string.Empty,
                            CreatedOn = _objSO.LastUpdatedOn,
                            CreatedBy = _objSO.LastUpdatedBy
                        };

                        new NoteDataController().InsertOne(_objNoteBE_TestingRemark);
                    }

                    if (!bWorksheetNote && !string.IsNullOrWhiteSpace(_objSO.WorksheetNote))
                    {
                        var _objNoteBE_WorkSheetNote = new Note
                        {
                            LocationID = _objSO.LocationID,
                            BelongsTo = $"Sample.{_objSO.SampleID}",
                            NoteTypeID = WorkSheetNoteType,
                            NoteText = _objSO.WorksheetNote ?? string.Empty,
                            CreatedOn = _objSO.LastUpdatedOn,
                            CreatedBy = _objSO.LastUpdatedBy
                        };

                        new NoteDataController().InsertOne(_objNoteBE_WorkSheetNote);
                    }

                    if (!bConsigneeAddress && !string.IsNullOrWhiteSpace(_objSO.ConsigneeAddress))
                    {
                        var _objNoteBE_ConsigneeAddress = new Note
                        {
                            LocationID = _objSO.LocationID,
                            BelongsTo = $"Sample.{_objSO.SampleID}",
                            NoteTypeID = ConsigneeAddressNoteType,
                            NoteText = _objSO.ConsigneeAddress ?? string.Empty,
                            CreatedOn = _objSO.LastUpdatedOn,
                            CreatedBy = _objSO.LastUpdatedBy
                        };

                        new NoteDataController().InsertOne(_objNoteBE_ConsigneeAddress);
                    }

                    if (!bNotifyPartyAddress && !string.IsNullOrWhiteSpace(_objSO.NotifyPartyAddress))
                    {
                        var _objNoteBE_NotifyPartyAddress = new Note
                        {
                            LocationID = _objSO.LocationID,
                            BelongsTo = $"Sample.{_objSO.SampleID}",
                            NoteTypeID = NotifyPartyAddressNoteType,
                            NoteText = _objSO.NotifyPartyAddress ?? string.Empty,
                            CreatedOn = _objSO.LastUpdatedOn,
                            CreatedBy = _objSO.LastUpdatedBy
                        };

                        new NoteDataController().InsertOne(_objNoteBE_NotifyPartyAddress);
                    }

                    if (!bPackerAddress && !string.IsNullOrWhiteSpace(_objSO.PackerAddress))
                    {
                        var _objNoteBE_PackerAddress = new Note
                        {
                            LocationID = _objSO.LocationID,
                            BelongsTo = $"Sample.{_objSO.SampleID}",
                            NoteTypeID = PackerAddressNoteType,
                            NoteText = _objSO.PackerAddress ?? string.Empty,
                            CreatedOn = _objSO.LastUpdatedOn,
                            CreatedBy = _objSO.LastUpdatedBy
                        };

                        new NoteDataController().InsertOne(_objNoteBE_PackerAddress);
                    }

                    if (!bAcknowledgementRemark && !string.IsNullOrWhiteSpace(_objSO.AcknowledgementRemark))
                    {
                        var _objNoteBE_AcknowledgementRemark = new Note
                        {
                            LocationID = _objSO.LocationID,
                            BelongsTo = $"Sample.{_objSO.SampleID}",
                            NoteTypeID = AcknowledgementRemarkNoteType,
                            NoteText = _objSO.AcknowledgementRemark ?? string.Empty,
                            CreatedOn = _objSO.LastUpdatedOn,
                            CreatedBy = _objSO.LastUpdatedBy
                        };

                        new NoteDataController().InsertOne(_objNoteBE_AcknowledgementRemark);
                    }
                }
                // The batch writes run only after every sample's notes have been processed: base
                // Sample rows first, then SampleFood rows from the same entities.
                new SampleDataController().UpdateMany(_items);
                // The cast succeeds because every item in _items was created as SampleFood in the
                // loop above.
                new SampleFoodDataController().UpdateMany(_items.Cast<SampleFood>().ToList());
                
                // notificationEvents defaults to null and is passed on as given; it is reached
                // only if both batch updates complete without throwing.
                new NotificationTempQueueService().PushNewNotificationTempQueueSos(notificationEvents);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleFoodService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// This method deletes SampleFood.
        /// </summary>
        /// <param name="SampleFood"></param>
        public void DeleteSampleFood(SampleFoodSO SampleFood)
        {
            try
            {
                var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.SampleFood();
                // Only the food translator runs, so the entity carries SampleID and the food
                // fields but not properties that only SampleService's translator sets.
                TranslateSampleFoodServiceObjectToBusinessEntity(SampleFood, ref _objBE);
                // The food row is deleted before its base Sample row, and the same entity is
                // passed to both controllers.
                new SampleFoodDataController().DeleteOne(_objBE);
                new SampleDataController().DeleteOne(_objBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleFoodService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// This method deletes many Samples.
        /// </summary>
        /// <param name="SampleFood"></param>
        public void DeleteManySampleFood(List<SampleFoodSO> SampleFood)
        {
            try
            {
                var _itemsBE = new List<BraveNor.LIMS.DAL.BusinessEntities.SampleFood>();
                foreach (var _objSO in SampleFood)
                {
                    var _objBE = new BraveNor.LIMS.DAL.BusinessEntities.SampleFood();
                    TranslateSampleFoodServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _itemsBE.Add(_objBE);
                }
                // Removes only SampleFood rows, in one batch; unlike DeleteSampleFood, the base
                // Sample rows are not deleted here.
                new SampleFoodDataController().DeleteMany(_itemsBE);
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleFoodService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// This method search samples.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<SampleFoodSO> SampleFoodSearch(WCFSearchParameter parameter)
        {
            try
            {
                var _items = new List<SampleFoodSO>();
                // Search decides which food rows are returned; base samples and notes are then
                // fetched in one batch each for those SampleIDs.
                var dbEntities = new SampleFoodDataController().Search(parameter);
                var serviceCls = new SampleService();
                var dataCtrl = new SampleDataController();
                // The SampleIDs are serialized to a JSON array, e.g. IDs 3 and 9 become [3, 9]
                // spread over indented lines. This is the same array form
                // GetManySampleFoodBySampleIDs builds by hand.
                var _itemsBEs = dataCtrl.GetManySamplesByJsonSampleIDs(JsonConvert.SerializeObject(dbEntities.Select(x => x.SampleID), Formatting.Indented));

                var noteService = new NoteService();
                var noteList = noteService.GetManyNotesByField(
                    dbEntities.Select(x => $"Sample.{x.SampleID}").ToList(),
                    "BelongsTo");

                foreach (var item in dbEntities)
                {
                    var sampleFood = new SampleFoodSO();
                    SampleSO sample = sampleFood;
                    // Same merge as GetManySampleFoodByJobID: base fields when a matching Sample
                    // exists, then food fields, then note texts by type.
                    var sampleBE = _itemsBEs?.Find(s => s.SampleID == item.SampleID);
                    if (sampleBE != null)
                    {
                        serviceCls.TranslateBusinessEntityToServiceObject(sampleBE, ref sample);
                    }

                    TranslateSampleFoodBusinessEntityToServiceObject(item, ref sampleFood);

                    foreach (var note in noteList.Where(x => $"Sample.{item.SampleID}".Equals(x.BelongsTo, StringComparison.OrdinalIgnoreCase)))
                    {
                        switch (note.NoteTypeID)
                        {
                            case COARemarkNoteType:
                                sampleFood.COARemark = note.NoteText;
                                break;
                            case TestingRemarkNoteType:
                                sampleFood.TestingRemark = note.NoteText;
                                break;
                            case WorkSheetNoteType:
                                sampleFood.WorksheetNote = note.NoteText;
                                break;
                            case ConsigneeAddressNoteType:
                                sampleFood.ConsigneeAddress = note.NoteText;
                                break;
                            case NotifyPartyAddressNoteType:
                                sampleFood.NotifyPartyAddress = note.NoteText;
                                break;
                            case PackerAddressNoteType:
                                sampleFood.PackerAddress = note.NoteText;
                                break;
                            case AcknowledgementRemarkNoteType:
                                sampleFood.AcknowledgementRemark = note.NoteText;
                                break;
                        }
                    }

                    _items.Add(sampleFood);
                }             

                return _items;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleFoodService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// sampleIds is a comma-separated list used two ways: wrapped in brackets as a JSON array
        /// for the base samples, and passed as is to SampleFoodDataController.GetMany.
        /// </summary>
        public List<SampleFoodSO> GetManySampleFoodBySampleIDs(string sampleIds)
        {
            try
            {
                var _items = new List<SampleFoodSO>();
                var sampleDataController = new SampleDataController();
                // Brackets turn the list into a JSON array, e.g. "3,9" becomes "[3,9]".
                var sampleBEs = sampleDataController.GetManySamplesByJsonSampleIDs("[" + sampleIds + "]");

                var sampleFoodController = new SampleFoodDataController();
                var sampleFoodBeList = sampleFoodController.GetMany(sampleIds);
                var noteService = new NoteService();
                var noteList = noteService.GetManyNotesByField(
                    sampleFoodBeList.Select(x => $"Sample.{x.SampleID}").ToList(),
                    "BelongsTo");

                var sampleService = new SampleService();

                // As with the job lookup, only IDs that have a SampleFood row produce an item;
                // base fields are filled only when the Sample lookup found a match.
                foreach (var item in sampleFoodBeList)
                {
                    var sampleFood = new SampleFoodSO();
                    SampleSO sample = sampleFood;
                    var sampleBE = sampleBEs?.Find(s => s.SampleID == item.SampleID);
                    if (sampleBE != null)
                    {
                        sampleService.TranslateBusinessEntityToServiceObject(sampleBE, ref sample);
                    }

                    TranslateSampleFoodBusinessEntityToServiceObject(item, ref sampleFood);

                    foreach (var note in noteList.Where(x => $"Sample.{item.SampleID}".Equals(x.BelongsTo, StringComparison.OrdinalIgnoreCase)))
                    {
                        switch (note.NoteTypeID)
                        {
                            case COARemarkNoteType:
                                sampleFood.COARemark = note.NoteText;
                                break;
                            case TestingRemarkNoteType:
                                sampleFood.TestingRemark = note.NoteText;
                                break;
                            case WorkSheetNoteType:
                                sampleFood.WorksheetNote = note.NoteText;
                                break;
                            case ConsigneeAddressNoteType:
                                sampleFood.ConsigneeAddress = note.NoteText;
                                break;
                            case NotifyPartyAddressNoteType:
                                sampleFood.NotifyPartyAddress = note.NoteText;
                                break;
                            case PackerAddressNoteType:
                                sampleFood.PackerAddress = note.NoteText;
                                break;
                            case AcknowledgementRemarkNoteType:
                                sampleFood.AcknowledgementRemark = note.NoteText;
                                break;
                        }
                    }

                    _items.Add(sampleFood);
                }
                
                return _items;
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleFoodService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
        }

        /// <summary>
        /// Writes nothing to storage. It refreshes the seven note-backed properties on the given
        /// objects in place from the stored notes, and properties whose type has no note keep their
        /// current values. It has no try/catch, so lookup errors reach the caller without being
        /// logged.
        /// </summary>
        public void UpdateSampleRemakrNotes(IList<SampleFoodSO> samples)
        {
            var noteService = new NoteService();
            // One batched note query covers every sample in the list; an item's SampleID forms its
            // BelongsTo key.
            var noteList = noteService.GetManyNotesByField(
                samples.Select(x => $"Sample.{x.SampleID}").ToList(),
                "BelongsTo");
            foreach (var sampleOpSo in samples)
            {
                foreach (var note in noteList.Where(x => $"Sample.{sampleOpSo.SampleID}".Equals(x.BelongsTo, StringComparison.OrdinalIgnoreCase)))
                {
                    switch (note.NoteTypeID)
                    {
                        case COARemarkNoteType:
                            sampleOpSo.COARemark = note.NoteText;
                            break;
                        case TestingRemarkNoteType:
                            sampleOpSo.TestingRemark = note.NoteText;
                            break;
                        case WorkSheetNoteType:
                            sampleOpSo.WorksheetNote = note.NoteText;
                            break;
                        case ConsigneeAddressNoteType:
                            sampleOpSo.ConsigneeAddress = note.NoteText;
                            break;
                        case NotifyPartyAddressNoteType:
                            sampleOpSo.NotifyPartyAddress = note.NoteText;
                            break;
                        case PackerAddressNoteType:
                            sampleOpSo.PackerAddress = note.NoteText;
                            break;
                        case AcknowledgementRemarkNoteType:
                            sampleOpSo.AcknowledgementRemark = note.NoteText;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// This method processes many samples through xml data.
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public List<SampleFoodSO> ProcessManySampleFoodXML(List<SampleFoodSO> items)
        {
            var _items = new List<SampleFoodSO>();
            try
            {
                var _itemsBE = new List<SampleFood>();
                foreach (var _objSO in items)
                {
                    var _objBE = new SampleFood();
                    // Only the food translator runs, so each entity carries SampleID and the food
                    // fields, not properties set only by SampleService.
                    TranslateSampleFoodServiceObjectToBusinessEntity(_objSO, ref _objBE);
                    _itemsBE.Add(_objBE);
                }

                // The controller's returned rows, not the submitted ones, are mapped back, again
                // with food fields only.
                foreach (var _objBE in new SampleFoodDataController().ProcessManySampleFoodXML(_itemsBE))
                {
                    var _objSO = new SampleFoodSO();
                    TranslateSampleFoodBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _items.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            return _items;
        }

        /// <summary>
        /// Save up many samples.
        /// </summary>
        /// <param name="samples"></param>
        /// <returns></returns>
        public List<SampleFoodSO> SaveSamples(List<SampleFoodSO> samples)
        {
            // Splits the samples into inserts and updates by SampleID. New samples are inserted
            // one at a time and existing ones are updated in batches. All of them come back as
            // service objects ordered by SampleSequence.
            var _soList = new List<SampleFoodSO>();
            try
            {
                var _itemsInsert = new List<SampleFood>();
                var _itemsUpdate = new List<SampleFood>();

                //create and link sample object.
                var serviceCls = new SampleService();

                foreach (var _objJobSO in samples)
                {
                    var _objBE = new SampleFood();
                    // One SampleFood object also seen as Sample; the Sample translation runs
                    // first, so the food translator's value stands for any property both set.
                    Sample sampleBE = _objBE;
                    serviceCls.TranslateServiceObjectToBusinessEntity(_objJobSO, ref sampleBE);
                    TranslateSampleFoodServiceObjectToBusinessEntity(_objJobSO, ref _objBE);

                    // SampleID decides the path: 0 or any negative value means a new sample. A row
                    // with SampleID 0 is inserted, while one with 57 is updated.
                    if (_objBE.SampleID >= 1)
                        _itemsUpdate.Add(_objBE);
                    else
                        _itemsInsert.Add(_objBE);
                }

                var sampleFoodController = new SampleFoodDataController();
                var sampleController = new SampleDataController();

                var _itemResultBE = new List<SampleFood>();

                // Each new sample needs two inserts in order: the Sample insert yields the
                // SampleID, which is stamped on the entity before the food insert.
                foreach(var _objBE in _itemsInsert)
                {
                    var sampleBE = sampleController.InsertOne(_objBE);
                    _objBE.SampleID = sampleBE.SampleID;
                    var foodBE = sampleFoodController.InsertOne(_objBE);
                    // The entity returned by the food insert is kept, so values the controller
                    // sets on it flow into the result.
                    _itemResultBE.Add(foodBE);
                }

                var _allResultBE = new List<SampleFood>();
                // Updates go in two batch calls over the same entities, base Sample rows then
                // SampleFood rows; both calls are made even when the update list is empty.
                sampleController.UpdateMany(_itemsUpdate.Cast<Sample>().ToList());
                sampleFoodController.UpdateMany(_itemsUpdate);
                // Updated items are returned as they were submitted; nothing is re-read from
                // storage after the update.
                _allResultBE.AddRange(_itemsUpdate);

                // Inserted items are translated back with both translators and added first; the
                // updated ones follow in the next loop.
                foreach (var _objBE in _itemResultBE)
                {
                    var _objSO = new SampleFoodSO();
                    SampleSO sampleSO = _objSO;
                    serviceCls.TranslateBusinessEntityToServiceObject(_objBE, ref sampleSO);
                    TranslateSampleFoodBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _soList.Add(_objSO);
                }

                foreach (var _objBE in _allResultBE)
                {
                    var _objSO = new SampleFoodSO();
                    SampleSO sampleSO = _objSO;
                    serviceCls.TranslateBusinessEntityToServiceObject(_objBE, ref sampleSO);
                    TranslateSampleFoodBusinessEntityToServiceObject(_objBE, ref _objSO);
                    _soList.Add(_objSO);
                }
            }
            catch (Exception e)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", e);
                throw;
            }
            // OrderBy is stable, so samples with equal SampleSequence keep the
            // inserted-then-updated order built above; an inserted and an updated sample both at
            // sequence 2 come out with the inserted one first.
            return _soList.OrderBy(item => item.SampleSequence).ToList();
        }

        /// <summary>
        /// This method translates sampleFood business entity to sampleFood service object.
        /// </summary>
        /// <param name="_objBE"></param>
        /// <param name="_objSO"></param>
        private void TranslateSampleFoodBusinessEntityToServiceObject(SampleFood _objBE, ref SampleFoodSO _objSO)
        {
            // When either argument is null, nothing is copied and no error is raised. The ref
            // parameter is never reassigned, so the caller's object is filled in place.
            if (_objBE != null && _objSO != null)
            {
                // Copies a fixed list of properties. A property added to the food entity or
                // service object has to be added here and in the reverse translator to survive a
                // round trip.
                _objSO.RCount = _objBE.RCount;
                _objSO.SampleID = _objBE.SampleID;

                _objSO.BSGrade = _objBE.BSGrade;
                _objSO.ManufactureDate = _objBE.ManufactureDate;
                _objSO.ManufactureDateOther = _objBE.ManufactureDateOther;
                _objSO.OtherInformation = _objBE.OtherInformation;
                _objSO.ModeOfPacking = _objBE.ModeOfPacking;
                _objSO.ScientificName = _objBE.ScientificName;
                _objSO.SamplingByLab = _objBE.SamplingByLab;
                _objSO.Ingredients = _objBE.Ingredients;
                _objSO.Nutritions = _objBE.Nutritions;
                _objSO.IsVegetarian = _objBE.IsVegetarian;
                _objSO.Additives = _objBE.Additives;
                _objSO.BestBefore = _objBE.BestBefore;
                _objSO.CountryOfOrigin = _objBE.CountryOfOrigin;
                _objSO.RegulationCategory = _objBE.RegulationCategory;
                _objSO.RegulationNo = _objBE.RegulationNo;
                _objSO.Remarks = _objBE.Remarks;
                _objSO.IsRegConformed = _objBE.IsRegConformed;
                _objSO.Brand = _objBE.Brand;
                _objSO.TestRequested = _objBE.TestRequested;
                _objSO.SealCondition = _objBE.SealCondition;
                _objSO.IsSigned = _objBE.IsSigned;
                _objSO.Standard = _objBE.Standard;
                _objSO.Flags = _objBE.Flags;
                // Creation and update stamps are copied too, which is how InsertSampleFood and the
                // read methods expose the stored audit values.
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;


                _objSO.ApprovalNo = _objBE.ApprovalNo;
                _objSO.DeliveredDate = _objBE.DeliveredDate;
                _objSO.DeliveredBy = _objBE.DeliveredBy;
                _objSO.Volume = _objBE.Volume;
                _objSO.Preservation = _objBE.Preservation;
                _objSO.PreservationUnitID = _objBE.PreservationUnitID;
                _objSO.Temperature = _objBE.Temperature;
                _objSO.TemperatureUnitID = _objBE.TemperatureUnitID;
                _objSO.Source = _objBE.Source;
                _objSO.DeliveredTo = _objBE.DeliveredTo;
                _objSO.VolumeUnitID = _objBE.VolumeUnitID;
                _objSO.ActionRequired = _objBE.ActionRequired;
                _objSO.Discipline = _objBE.Discipline;
                _objSO.ReceiptCondition = _objBE.ReceiptCondition;
                _objSO.SampleCondition = _objBE.SampleCondition;
            }
        }

        /// <summary>
        /// This method translates sampleFood service object to sampleFood business entity.
        /// </summary>
        /// <param name="_objSO"></param>
        /// <param name="_objBE"></param>
        private void TranslateSampleFoodServiceObjectToBusinessEntity(SampleFoodSO _objSO, ref SampleFood _objBE)
        {
            // Mirror of the method above, with the same null guard and the same property list in
            // the opposite direction; the two lists are kept identical.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SampleID = _objSO.SampleID;

                _objBE.BSGrade = _objSO.BSGrade;
                _objBE.ManufactureDate = _objSO.ManufactureDate;
                _objBE.ManufactureDateOther = _objSO.ManufactureDateOther;
                _objBE.OtherInformation = _objSO.OtherInformation;
                _objBE.ModeOfPacking = _objSO.ModeOfPacking;
                _objBE.ScientificName = _objSO.ScientificName;
                _objBE.SamplingByLab = _objSO.SamplingByLab;
                _objBE.Ingredients = _objSO.Ingredients;
                _objBE.Nutritions = _objSO.Nutritions;
                _objBE.IsVegetarian = _objSO.IsVegetarian;
                _objBE.Additives = _objSO.Additives;
                _objBE.BestBefore = _objSO.BestBefore;
                _objBE.CountryOfOrigin = _objSO.CountryOfOrigin;
                _objBE.RegulationCategory = _objSO.RegulationCategory;
                _objBE.RegulationNo = _objSO.RegulationNo;
                _objBE.Remarks = _objSO.Remarks;
                _objBE.IsRegConformed = _objSO.IsRegConformed;
                _objBE.Brand = _objSO.Brand;
                _objBE.TestRequested = _objSO.TestRequested;
                _objBE.SealCondition = _objSO.SealCondition;
                _objBE.IsSigned = _objSO.IsSigned;
                _objBE.Standard = _objSO.Standard;
                _objBE.Flags = _objSO.Flags;
                // Stamps are taken from the service object as given, so a caller that leaves them
                // unset sends default values to whichever controller receives the entity.
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;


                _objBE.ApprovalNo = _objSO.ApprovalNo;
                _objBE.DeliveredDate = _objSO.DeliveredDate;
                _objBE.DeliveredBy = _objSO.DeliveredBy;
                _objBE.Volume = _objSO.Volume;
                _objBE.Preservation = _objSO.Preservation;
                _objBE.PreservationUnitID = _objSO.PreservationUnitID;
                _objBE.Temperature = _objSO.Temperature;
                _objBE.TemperatureUnitID = _objSO.TemperatureUnitID;
                _objBE.Source = _objSO.Source;
                _objBE.DeliveredTo = _objSO.DeliveredTo;
                _objBE.VolumeUnitID = _objSO.VolumeUnitID;
                _objBE.ActionRequired = _objSO.ActionRequired;
                _objBE.Discipline = _objSO.Discipline;
                _objBE.ReceiptCondition = _objSO.ReceiptCondition;
                _objBE.SampleCondition = _objSO.SampleCondition;
            }
        }
    }
}
