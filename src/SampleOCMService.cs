/*
 * Moves SampleOCMSO service objects to and from the data layer, for samples that carry a set of
 * equipment and oil fields on top of a base Sample record. Each SampleOCMSO is also a SampleSO,
 * and each BE.SampleOCM is also a BE.Sample, so one object can be translated twice: its base
 * fields through SampleService and its extra fields through the private translators at the end of
 * the class. The insert and update paths write the base Sample row before the SampleOCM row and
 * carry the SampleID across. The job and search lookups read SampleOCM rows and merge in the base
 * Samples that have the same SampleID. Remark fields on the service object are stored as separate
 * notes keyed by a "Sample.{id}" BelongsTo value. UpdateSampleRemakrNotes reads those notes and
 * UpdateManySampleOCM writes them. Most public methods log an exception and rethrow it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using SO = BraveNor.LIMS.ServiceObjects;
using BE = BraveNor.LIMS.DAL.BusinessEntities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no instance state, only constants. Each call creates its own services and data
    /// controllers, so nothing is shared between calls.
    /// </summary>
    public class SampleOCMService
    {
        /// <summary>
        /// These names are compared case-insensitively with NoteTypeName to find the IDs of the
        /// note types behind the remark fields. If no note type matches a name, its ID stays null,
        /// and notes of that kind are neither read nor written.
        /// </summary>
        private const string WorkSheetNoteTypeName = "Worksheet Note";
        private const string TestingRemarkTypeName = "Testing Remark";
        private const string COARemarkTypeName = "COA Remark";
        private const string LabInstructionTypeName = "Lab Instruction";
        private const string VesselCommentsTypeName = "VesselComments";

        /// <summary>
        /// Method to insert new SampleOCMSO
        /// </summary>
        /// <returns></returns>
        public BraveNor.LIMS.ServiceObjects.SampleOCMSO InsertSampleOCM(SO.SampleOCMSO SampleOCM)
        {
            try
            {
                // The base fields go into a separate BE.Sample here. The bulk paths below instead
                // use the SampleOCM entity itself as its base Sample.
                SampleService sampleServiceObject = new SampleService();
                BE.Sample beSample = new BE.Sample();
                sampleServiceObject.TranslateServiceObjectToBusinessEntity(SampleOCM, ref beSample);

                SampleDataController sampleDataControllerObject = new SampleDataController();
                // The base row is inserted first. The SampleID it returns links the SampleOCM row
                // created below.
                Sample sample = sampleDataControllerObject.InsertOne(beSample);

                BE.SampleOCM beSampleOCM = new BE.SampleOCM();
                TranslateSampleOCMServiceObjectToBusinessEntity(SampleOCM, ref beSampleOCM);
                // Replaces whatever SampleID the caller sent, so the extension row points at the
                // Sample that was just inserted.
                beSampleOCM.SampleID = sample.SampleID;
                BE.SampleOCM beSampleOCMReturn = new SampleOCMDataController().InsertOne(beSampleOCM);

                // The caller's object is changed in place and returned. Only the ID and the
                // creation stamps come back from the store; every other field stays as sent.
                SampleOCM.SampleID = beSampleOCMReturn.SampleID;
                SampleOCM.CreatedBy = beSampleOCMReturn.CreatedBy;
                SampleOCM.CreatedOn = beSampleOCMReturn.CreatedOn;

            }
            catch (Exception ex)
            {
                // Logs with context, then rethrows the original exception unchanged, so callers
                // still see its stack trace.
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOCMService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SampleOCM;
        }

        /// <summary>
        /// Method to insert many SampleOCMSOs
        /// </summary>
        /// <returns></returns>
        public List<SO.SampleOCMSO> InsertManySampleOCM(List<SO.SampleOCMSO> SampleOCM)
        {
            // Stays empty for an empty input list. In that case InsertMany is still called, with
            // an empty list.
            List<SO.SampleOCMSO> sortList = new List<SO.SampleOCMSO>();
            try
            {
                List<BE.SampleOCM> beSampleOCMList = new List<BE.SampleOCM>();
                SampleService sampleServiceObject = new SampleService();
                SampleDataController sampleDataControllerObject = new SampleDataController();
                foreach (SO.SampleOCMSO item in SampleOCM)
                {
                    BE.SampleOCM beSampleOCM = new BE.SampleOCM();
                    // The same object seen as its base type. Both translators fill this one
                    // entity, and this one instance is inserted into both tables.
                    BE.Sample beSample = beSampleOCM;
                    // The SampleOCM fields are filled first and the base fields second. Where both
                    // translators set the same property, the value from the base translation is
                    // the one kept.
                    TranslateSampleOCMServiceObjectToBusinessEntity(item, ref beSampleOCM);
                    sampleServiceObject.TranslateServiceObjectToBusinessEntity(item, ref beSample);
                    // The return value is not used. The SampleID for the SampleOCM row is read
                    // from the entity that was passed in.
                    sampleDataControllerObject.InsertOne(beSample);
                    beSampleOCM.SampleID = beSample.SampleID;
                    beSampleOCMList.Add(beSampleOCM);

                }
                SampleOCMDataController sampleOCMDataControllerObject = new SampleOCMDataController();
                // All SampleOCM rows are inserted in one batch, after every base Sample has been
                // inserted.
                List<BE.SampleOCM> returnedSampleOCMFromController = sampleOCMDataControllerObject.InsertMany(beSampleOCMList);
                foreach (BE.SampleOCM item in returnedSampleOCMFromController)
                {
                    SO.SampleOCMSO itemSO = new SO.SampleOCMSO();
                    // Only the SampleOCM mapping is copied back. Base Sample fields that this
                    // translator does not map keep their defaults in the returned objects.
                    TranslateSampleOCMBusinessEntityToServiceObject(item, ref itemSO);
                    sortList.Add(itemSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOCMService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sortList;
        }
        /// <summary>
        /// Method to insert new Samples
        /// </summary>
        /// <returns></returns>
        public List<SO.SampleOCMSO> SaveSamples(List<SO.SampleOCMSO> samples)
        {
            var results = new List<SO.SampleOCMSO>();
            try
            {
                var beSampleOCMList = new List<BE.SampleOCM>();
                var beSampleOCMLUpdateList = new List<BE.SampleOCM>();
                SampleService sampleServiceObject = new SampleService();
                foreach (SO.SampleOCMSO item in samples)
                {
                    var beSampleOCM = new BE.SampleOCM();
                    var beSample = beSampleOCM as BE.Sample;
                    sampleServiceObject.TranslateServiceObjectToBusinessEntity(item, ref beSample);
                    TranslateSampleOCMServiceObjectToBusinessEntity(item, ref beSampleOCM);
                    // SampleID picks the path: 1 or more means an existing sample to update, and 0
                    // or less means a new sample to insert. For example, IDs 15, 0 and -3 give one
                    // update and two inserts.
                    if (beSampleOCM.SampleID >= 1)
                    {
                        beSampleOCMLUpdateList.Add(beSampleOCM);
                    }
                    else
                    {
                        beSampleOCMList.Add(beSampleOCM);
                    }

                }
                SampleOCMDataController sampleOCMDataControllerObject = new SampleOCMDataController();
                SampleDataController sampleDataControllerObject = new SampleDataController();
                var insertedSampleOCMList = new List<BE.SampleOCM>();

                // Inserts run one at a time, so each new Sample's ID can be copied onto its
                // SampleOCM row before that row is inserted.
                foreach (var sample in beSampleOCMList)
                {
                    var beSample = sampleDataControllerObject.InsertOne(sample);
                    // Sets the generated ID on the same entity, which is both the base Sample and
                    // the SampleOCM row.
                    sample.SampleID = beSample.SampleID;
                    var _beSempleOPReturn = sampleOCMDataControllerObject.InsertOne(sample as BE.SampleOCM);
                    insertedSampleOCMList.Add(_beSempleOPReturn);
                }

                // Updates run in two batches, the base Sample table first and then the SampleOCM
                // table. Both calls run even when the update list is empty.
                sampleDataControllerObject.UpdateMany(beSampleOCMLUpdateList.Cast<BE.Sample>().ToList());

                sampleOCMDataControllerObject.UpdateMany(beSampleOCMLUpdateList);
                // Inserted rows are translated from what the controller returned, so values set by
                // the store show up. Updated rows are translated from the entities built from the
                // input.
                foreach (var item in insertedSampleOCMList)
                {
                    SO.SampleOCMSO itemSO = new SO.SampleOCMSO();
                    // A base-typed alias of itemSO, so that SampleService fills the inherited
                    // Sample fields on the same object.
                    SO.SampleSO sampleSo = itemSO;
                    sampleServiceObject.TranslateBusinessEntityToServiceObject(item, ref sampleSo);
                    TranslateSampleOCMBusinessEntityToServiceObject(item, ref itemSO);
                    results.Add(itemSO);
                }
                // Updated entries are added after the inserted ones, which decides how ties fall
                // in the sort below.
                foreach (var item in beSampleOCMLUpdateList)
                {
                    SO.SampleOCMSO itemSO = new SO.SampleOCMSO();
                    SO.SampleSO sampleSo = itemSO;
                    sampleServiceObject.TranslateBusinessEntityToServiceObject(item, ref sampleSo);
                    TranslateSampleOCMBusinessEntityToServiceObject(item, ref itemSO);
                    results.Add(itemSO);
                }

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Sorts by SampleSequence as a nullable int. Nulls sort first, and OrderBy is stable,
            // so equal keys keep inserted-before-updated order. For example, sequences 3, null, 1
            // come back as null, 1, 3.
            return results.OrderBy(item => item.SampleSequence as int?).ToList();
        }

        public List<SO.SampleOCMSO> InsertJobSampleOCMsAndCreateResults(InsertingSampleOCMAndCreateResultSO dataSo)
        {
            try
            {
                // Saves first, so new samples already have their generated SampleIDs when results
                // are created for them.
                List<SO.SampleOCMSO> newSamples = SaveSamples(dataSo.Samples);
                var SampleService = new SampleService();
                // OfType keeps every element, because each SampleOCMSO is a SampleSO. The two
                // false flags are passed through as they are.
                SampleService.CreateResultsForSamples(newSamples.OfType<SampleSO>().ToList(), dataSo, false, false);
                return newSamples;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Method to Get SampleOCMSO By ID
        /// </summary>
        /// <param name="id">SampleOCM_ID</param>
        /// <returns></returns>
        public BraveNor.LIMS.ServiceObjects.SampleOCMSO GetSampleOCMBySampleID(long id)
        {
            // If GetOne finds nothing, the caller gets an empty object rather than null, because
            // the translator skips a null entity.
            SO.SampleOCMSO SampleOCM = new SO.SampleOCMSO();
            try
            {
                BE.SampleOCM _beSampleOCMReturn = new SampleOCMDataController().GetOne(id);
                TranslateSampleOCMBusinessEntityToServiceObject(_beSampleOCMReturn, ref SampleOCM);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOCMService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SampleOCM;
        }
        /// <summary>
        /// Method to Get SampleOCMSO By ID
        /// </summary>
        /// <param name="id">SampleOCM_ID</param>
        /// <returns></returns>
        public List<SO.SampleOCMSO> GetManySampleOCM(List<long> id)
        {
            List<SO.SampleOCMSO> sortList = new List<SO.SampleOCMSO>();
            try
            {
                // Duplicate IDs are removed and the rest joined into one comma-separated string;
                // for example, [5, 3, 5] becomes "5,3". Only SampleOCM fields are filled here,
                // because no base Sample data is loaded.
                var sampleOCMs = new SampleOCMDataController().GetManySampleOCMsBySampleIDs(string.Join(",", id?.Distinct()));

                foreach (SampleOCM sampleOCM in sampleOCMs)
                {
                    SO.SampleOCMSO item = new SO.SampleOCMSO();
                    TranslateSampleOCMBusinessEntityToServiceObject(sampleOCM, ref item);
                    sortList.Add(item);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOCMService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sortList;
        }

        /// <summary>
        /// Fills the five remark properties of each given object in place from stored notes and
        /// writes nothing to the store. A property with no matching note keeps the value the
        /// caller's object already had. Unlike most public methods here, it has no logging catch.
        /// </summary>
        public void UpdateSampleRemakrNotes(IList<SampleOCMSO> samples)
        {
            // All note types are loaded, and their IDs are resolved by name on every call. If two
            // note types match the same name, the later one's ID wins.
            var noteTypes = new NoteTypeDataController().GetAll();
            int? COARemarkID = null;
            int? TestingRemarkID = null;
            int? WorkSheetNoteID = null;
            int? LabInstructionID = null;
            int? VesselCommentsID = null;

            foreach (var noteType in noteTypes)
            {
                if (COARemarkTypeName.Equals(noteType.NoteTypeName, StringComparison.OrdinalIgnoreCase))
                    COARemarkID = noteType.NoteTypeID;
                else if (TestingRemarkTypeName.Equals(noteType.NoteTypeName, StringComparison.OrdinalIgnoreCase))
                    TestingRemarkID = noteType.NoteTypeID;
                else if (WorkSheetNoteTypeName.Equals(noteType.NoteTypeName, StringComparison.OrdinalIgnoreCase))
                    WorkSheetNoteID = noteType.NoteTypeID;
                else if (LabInstructionTypeName.Equals(noteType.NoteTypeName, StringComparison.OrdinalIgnoreCase))
                    LabInstructionID = noteType.NoteTypeID;
                else if (VesselCommentsTypeName.Equals(noteType.NoteTypeName, StringComparison.OrdinalIgnoreCase))
                    VesselCommentsID = noteType.NoteTypeID;
            }
            var noteService = new NoteService();
            // Fetches notes for all samples in one call, using keys such as "Sample.42" for
            // SampleID 42.
            var dbNotes = noteService.GetManyNotesByField(samples.Select(x => $"Sample.{x.SampleID}").ToList(), "BelongsTo");
            foreach (var sampleOcm in samples)
            {
                // For each sample, the whole fetched list is scanned for that sample's own key,
                // case-insensitively.
                foreach (var dbNote in dbNotes.Where(x =>
                    string.Format("Sample.{0}", sampleOcm.SampleID).Equals(x.BelongsTo, StringComparison.OrdinalIgnoreCase)
                    ))
                {

                    // A note whose type matches none of the resolved IDs changes no property. If a
                    // sample has several notes of one type, the last one enumerated sets the
                    // property.
                    if (dbNote.NoteTypeID == COARemarkID)
                    {
                        sampleOcm.COARemark = dbNote.NoteText;
                    }
                    else if (dbNote.NoteTypeID == TestingRemarkID)
                    {
                        sampleOcm.TestingRemark = dbNote.NoteText;
                    }
                    else if (dbNote.NoteTypeID == WorkSheetNoteID)
                    {
                        sampleOcm.WorksheetNote = dbNote.NoteText;
                    }
                    else if (dbNote.NoteTypeID == LabInstructionID)
                    {
                        sampleOcm.LabComments = dbNote.NoteText;
                    }
                    else if (dbNote.NoteTypeID == VesselCommentsID)
                    {
                        sampleOcm.VesselComments = dbNote.NoteText;
                    }

                }
            }
        }
        /// <summary>
        /// Method to Get SampleOCMSO By Job ID 
        /// </summary>
        /// <param name="jobID"></param>
        /// <returns></returns>
        public List<SO.SampleOCMSO> GetManySampleOCMByJobID(long jobID)
        {
            List<SO.SampleOCMSO> sortList = new List<SO.SampleOCMSO>();
            try
            {

                // The base Samples and the SampleOCM rows for the job come from two queries and
                // are paired in memory by SampleID.
                var samples = new SampleDataController().GetSamplesByJobID(jobID);
                List<SampleOCM> SampleOCMs = new SampleOCMDataController().GetManyByJobID(jobID);
                var sampleService = new SampleService();
                // The loop runs over the SampleOCM rows, so a job sample without a SampleOCM row
                // is not returned.
                foreach (SampleOCM SampleOCM in SampleOCMs)
                {
                    var item = new SO.SampleOCMSO();
                    SO.SampleSO sampleSo = item;
                    // A linear search for each row. If no base Sample matches, only the SampleOCM
                    // fields are filled.
                    var sample = samples?.Find(s => s.SampleID == SampleOCM.SampleID);
                    if (sample != null)
                    {
                        sampleService.TranslateBusinessEntityToServiceObject(sample, ref sampleSo);
                    }
                    TranslateSampleOCMBusinessEntityToServiceObject(SampleOCM, ref item);
                    sortList.Add(item);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sortList;
        }
        /// <summary>
        /// Method to Get all SampleOCMSO
        /// </summary>
        /// <returns>List SampleOCMSO</returns>
        public List<SO.SampleOCMSO> GetAllSampleOCM()
        {
            List<SO.SampleOCMSO> sortList = new List<SO.SampleOCMSO>();
            try
            {
                // Only SampleOCM fields are filled, because base Sample data is not loaded.
                List<SampleOCM> SampleOCMs = new SampleOCMDataController().GetAll();
                foreach (SampleOCM SampleOCM in SampleOCMs)
                {
                    SO.SampleOCMSO item = new SO.SampleOCMSO();
                    TranslateSampleOCMBusinessEntityToServiceObject(SampleOCM, ref item);
                    sortList.Add(item);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOCMService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sortList;
        }
        /// <summary>
        /// Method to search SampleOCMSOs
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public List<SO.SampleOCMSO> SampleOCMSearch(SO.WCFSearchParameter parameter)
        {
            try
            {
                List<SO.SampleOCMSO> sortList = new List<SO.SampleOCMSO>();
                var SampleOCMs = new SampleOCMDataController().Search(parameter);
                var sampleService = new SampleService();
                var sampleDataController = new SampleDataController();
                // Loads the base Samples for all found rows in one call, passing their IDs as a
                // JSON array; for example, IDs 7 and 9 become an indented array holding 7 and 9.
                var samples = sampleDataController.GetManySamplesByJsonSampleIDs(JsonConvert.SerializeObject(SampleOCMs.Select(x => x.SampleID), Formatting.Indented));
                foreach (SampleOCM item in SampleOCMs)
                {
                    var itemSO = new SO.SampleOCMSO();
                    SO.SampleSO sampleSo = itemSO;
                    // Merges the same way as GetManySampleOCMByJobID: base fields are filled only
                    // when a Sample with the same ID came back.
                    var sample = samples?.Find(s => s.SampleID == item.SampleID);
                    if (sample != null)
                    {
                        sampleService.TranslateBusinessEntityToServiceObject(sample, ref sampleSo);
                    }
                    TranslateSampleOCMBusinessEntityToServiceObject(item, ref itemSO);
                    sortList.Add(itemSO);
                }

                return sortList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOCMService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// Method to update SampleOCMSO
        /// </summary>
        /// <param name="SampleOCM"></param>
        public void UpdateSampleOCM(SO.SampleOCMSO SampleOCM, List<NotificationTempQueueSO> notificationEvents = null)
        {
            try
            {
                BE.SampleOCM _beSampleOCM = new BE.SampleOCM();
                // One entity serves as both the base Sample and the SampleOCM row for the two
                // updates below.
                BE.Sample beSample = _beSampleOCM;
                SampleService sampleServiceObject = new SampleService();
                sampleServiceObject.TranslateServiceObjectToBusinessEntity(SampleOCM, ref beSample);

                TranslateSampleOCMServiceObjectToBusinessEntity(SampleOCM, ref _beSampleOCM);

                SampleDataController sampleDataControllerObject = new SampleDataController();
                // The base Sample row is updated before the SampleOCM row. Notes are not touched
                // here, unlike in UpdateManySampleOCM.
                sampleDataControllerObject.UpdateOne(beSample);

                SampleOCMDataController sampleOCMDataControllerObject = new SampleOCMDataController();
                sampleOCMDataControllerObject.UpdateOne(_beSampleOCM);

                // Notification events are pushed only after both updates return. The list may be
                // the default null.
                new NotificationTempQueueService().PushNewNotificationTempQueueSos(notificationEvents);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOCMService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        /// <summary>
        /// method t o update many sampleOCMs
        /// </summary>
        /// <param name="samples"></param>
        public void UpdateManySampleOCM(List<SO.SampleOCMSO> samples, List<NotificationTempQueueSO> notificationEvents = null)
        {
            try
            {
                // Holds each SampleOCM entity typed as its base Sample, so one list feeds both the
                // Sample update and the SampleOCM update.
                List<BE.Sample> sampleCollection = new List<BE.Sample>();
                SampleService sampleServiceObject = new SampleService();

                foreach (SO.SampleOCMSO sampleSO in samples)
                {
                    var sampleOCM = new SampleOCM();
                    var sample = sampleOCM as BE.Sample;
                    sampleServiceObject.TranslateServiceObjectToBusinessEntity(sampleSO, ref sample);

                    TranslateSampleOCMServiceObjectToBusinessEntity(sampleSO, ref sampleOCM);

                    sampleCollection.Add(sampleOCM);
                }

                // Updates the base Sample rows first, then the same entities as SampleOCM rows.
                // The Cast succeeds because each element was created as a SampleOCM.
                new SampleDataController().UpdateMany(sampleCollection);

                new SampleOCMDataController().UpdateMany(sampleCollection.Cast<BE.SampleOCM>().ToList());

                // Notifications are pushed before the note sync, so an exception during the note
                // sync happens after they were queued.
                new NotificationTempQueueService().PushNewNotificationTempQueueSos(notificationEvents);


                // Resolves the note type IDs by name, the same way UpdateSampleRemakrNotes does.
                var noteTypes = new NoteTypeDataController().GetAll();
                int? COARemarkID = null;
                int? TestingRemarkID = null;
                int? WorkSheetNoteID = null;
                int? LabInstructionID = null;
                int? VesselCommentsID = null;

                foreach (var noteType in noteTypes)
                {
                    if (COARemarkTypeName.Equals(noteType.NoteTypeName, StringComparison.OrdinalIgnoreCase))
                        COARemarkID = noteType.NoteTypeID;
                    else if (TestingRemarkTypeName.Equals(noteType.NoteTypeName, StringComparison.OrdinalIgnoreCase))
                        TestingRemarkID = noteType.NoteTypeID;
                    else if (WorkSheetNoteTypeName.Equals(noteType.NoteTypeName, StringComparison.OrdinalIgnoreCase))
                        WorkSheetNoteID = noteType.NoteTypeID;
                    else if (LabInstructionTypeName.Equals(noteType.NoteTypeName, StringComparison.OrdinalIgnoreCase))
                        LabInstructionID = noteType.NoteTypeID;
                    else if (VesselCommentsTypeName.Equals(noteType.NoteTypeName, StringComparison.OrdinalIgnoreCase))
                        VesselCommentsID = noteType.NoteTypeID;
                }
                var noteDataController = new NoteDataController();
                var noteService = new NoteService();

                // Loads every existing note that belongs to the updated samples in one call.
                var dbNotes = noteService.GetManyNotesByField(sampleCollection.Select(x => $"Sample.{x.SampleID}").ToList(), "BelongsTo");
                // notesModified collects both updates and inserts for a single batch write.
                // notesFound records "Sample.{SampleID}.{NoteTypeID}" keys, such as "Sample.42.3",
                // for note kinds that already exist.
                var notesModified = new List<NoteSO>();
                var notesFound = new HashSet<string>();
                foreach (var sampleOcmSO in samples)
                {
                    foreach (var dbNote in dbNotes.Where(x =>
                        string.Format("Sample.{0}", sampleOcmSO.SampleID).Equals(x.BelongsTo, StringComparison.OrdinalIgnoreCase)
                        ))
                    {
                        // Stays null for notes of other types, which are then left alone. A null
                        // remark on the input becomes an empty string, so clearing a field empties
                        // the stored note instead of deleting it.
                        string newText = null;
                        if (dbNote.NoteTypeID == COARemarkID)
                        {
                            newText = sampleOcmSO.COARemark ?? string.Empty;
                        }
                        else if (dbNote.NoteTypeID == TestingRemarkID)
                        {
                            newText = sampleOcmSO.TestingRemark ?? string.Empty;
                        }
                        else if (dbNote.NoteTypeID == WorkSheetNoteID)
                        {
                            newText = sampleOcmSO.WorksheetNote ?? string.Empty;
                        }
                        else if (dbNote.NoteTypeID == LabInstructionID)
                        {
                            newText = sampleOcmSO.LabComments ?? string.Empty;
                        }
                        else if (dbNote.NoteTypeID == VesselCommentsID)
                        {
                            newText = sampleOcmSO.VesselComments ?? string.Empty;
                        }
                        if (newText != null)
                        {
                            // Recorded even when the text has not changed, so the insert pass
                            // below does not add a second note of this kind.
                            notesFound.Add($"Sample.{sampleOcmSO.SampleID}.{dbNote.NoteTypeID}");
                            // The comparison is ordinal, and only a real text change marks the
                            // note for update, stamped with the sample's last-update time and
                            // user. For example, stored "A" and COARemark "B" give an Update with
                            // text "B". Stored "A" and "A" give nothing.
                            if (dbNote.NoteText != newText)
                            {
                                dbNote.NoteText = newText;
                                dbNote.LastUpdatedOn = sampleOcmSO.LastUpdatedOn;
                                dbNote.LastUpdatedBy = sampleOcmSO.LastUpdatedBy;
                                dbNote.ActionRequired = "Update";
                                notesModified.Add(dbNote);
                            }
                        }
                    }
                }


                // The second pass adds an Insert note for each recognised kind that has no stored
                // note and has non-blank text. Whitespace-only text adds nothing here, but it does
                // overwrite a note that already exists, in the pass above.
                foreach (var sampleOcmSO in samples)
                {
                    // The same test and note shape as PrepareNewNote, written out inline for the
                    // COA remark.
                    if (COARemarkID.HasValue
                        && !notesFound.Contains($"Sample.{sampleOcmSO.SampleID}.{COARemarkID}")
                        && !string.IsNullOrWhiteSpace(sampleOcmSO.COARemark))
                    {
                        notesModified.Add(new NoteSO
                        {
                            NoteID = -1,
                            LocationID = sampleOcmSO.LocationID,
                            BelongsTo = $"Sample.{sampleOcmSO.SampleID}",
                            NoteTypeID = (int)COARemarkID,
                            NoteText = sampleOcmSO.COARemark,
                            CreatedOn = sampleOcmSO.LastUpdatedOn,
                            CreatedBy = sampleOcmSO.LastUpdatedBy,
                            ActionRequired = "Insert"
                        });
                    }
                    PrepareNewNote(TestingRemarkID, sampleOcmSO, notesFound, sampleOcmSO.TestingRemark, notesModified);
                    PrepareNewNote(WorkSheetNoteID, sampleOcmSO, notesFound, sampleOcmSO.WorksheetNote, notesModified);
                    PrepareNewNote(LabInstructionID, sampleOcmSO, notesFound, sampleOcmSO.LabComments, notesModified);
                    PrepareNewNote(VesselCommentsID, sampleOcmSO, notesFound, sampleOcmSO.VesselComments, notesModified);
                }
                // The note store is called only when something changed. That one call carries both
                // the Update and the Insert entries.
                if (notesModified.Count > 0)
                {
                    noteService.ProcessManyNoteXML(notesModified);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOCMService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        /// <summary>
        /// Adds an Insert note for one note kind of one sample, but only when all three hold: the
        /// kind's type ID was resolved, no stored note of that kind was seen for the sample, and
        /// the text is not null, empty or whitespace. NoteID -1 and ActionRequired "Insert" mark
        /// the note as new. Its creation stamps come from the sample's last-update fields. Example:
        /// type ID 5, SampleID 42, text "check seal" and no key "Sample.42.5" seen gives a new note
        /// that belongs to "Sample.42".
        /// </summary>
        void PrepareNewNote(int? noteTypeID, SampleOCMSO v, HashSet<string> noteSampleKeyHashset, string noteText, IList<NoteSO> processingNotes)
        {
            if (noteTypeID.HasValue && !noteSampleKeyHashset.Contains($"Sample.{v.SampleID}.{noteTypeID}")
                && !string.IsNullOrWhiteSpace(noteText))
            {
                processingNotes.Add(new NoteSO
                {
                    NoteID = -1,
                    LocationID = v.LocationID,
                    BelongsTo = $"Sample.{v.SampleID}",
                    NoteTypeID = (int)noteTypeID,
                    NoteText = noteText,
                    CreatedOn = v.LastUpdatedOn,
                    CreatedBy = v.LastUpdatedBy,
                    ActionRequired = "Insert"
                });
            }
        }

        /// <summary>
        /// Method to Process Many SampleOCM XML
        /// </summary>
        /// <param name="items"></param>
        /// <returns>List><SO.SampleOCMSO></returns>
        public List<SO.SampleOCMSO> ProcessManySampleOCMXML(List<SO.SampleOCMSO> items)
        {
            List<SO.SampleOCMSO> sortList = new List<SO.SampleOCMSO>();
            try
            {
                List<BE.SampleOCM> beSampleOCMCollection = new List<BE.SampleOCM>();
                // Only the SampleOCM fields are translated, so base Sample fields are not sent.
                // The returned list reflects what the controller returns, not the input.
                foreach (SO.SampleOCMSO item in items)
                {
                    BE.SampleOCM beSampleOCM = new BE.SampleOCM();
                    TranslateSampleOCMServiceObjectToBusinessEntity(item, ref beSampleOCM);
                    beSampleOCMCollection.Add(beSampleOCM);
                }

                SampleOCMDataController SampleOCMDataControllerObject = new SampleOCMDataController();
                List<BE.SampleOCM> beprocessedSampleOCMs = SampleOCMDataControllerObject.ProcessManySampleOCMXML(beSampleOCMCollection);

                foreach (BE.SampleOCM item in beprocessedSampleOCMs)
                {
                    SO.SampleOCMSO itemSO = new SO.SampleOCMSO();
                    TranslateSampleOCMBusinessEntityToServiceObject(item, ref itemSO);
                    sortList.Add(itemSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return sortList;
        }
        /// <summary>
        /// Method to delete one SampleOCMSO
        /// </summary>
        /// <param name="SampleOCM"></param>
        public void DeleteSampleOCM(SO.SampleOCMSO SampleOCM)
        {
            try
            {
                // The same entity is passed to both deletes below, first as a SampleOCM row and
                // then as its base Sample.
                BE.SampleOCM _beSampleOCM_SO = new BE.SampleOCM();
                TranslateSampleOCMServiceObjectToBusinessEntity(SampleOCM, ref _beSampleOCM_SO);

                SampleOCMDataController SampleOCMDataControllerObject = new SampleOCMDataController();
                // The SampleOCM row is deleted before its base Sample row.
                SampleOCMDataControllerObject.DeleteOne(_beSampleOCM_SO);


                SampleDataController sampleDataControllerObject = new SampleDataController();
                sampleDataControllerObject.DeleteOne(_beSampleOCM_SO);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOCMService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to delete many  SampleOCMSOs
        /// </summary>
        /// <param name="SampleOCM"></param>
        public void DeleteManySampleOCM(List<SO.SampleOCMSO> SampleOCM)
        {
            try
            {
                // Deletes SampleOCM rows only. Unlike DeleteSampleOCM, it leaves the base Sample
                // rows in place.
                List<BE.SampleOCM> beSampleOCMCollection = new List<BE.SampleOCM>();
                foreach (SO.SampleOCMSO item in SampleOCM)
                {
                    BE.SampleOCM beSampleOCM = new BE.SampleOCM();
                    TranslateSampleOCMServiceObjectToBusinessEntity(item, ref beSampleOCM);
                    beSampleOCMCollection.Add(beSampleOCM);
                }

                SampleOCMDataController SampleOCMDataControllerObject = new SampleOCMDataController(); SampleOCMDataControllerObject.DeleteMany(beSampleOCMCollection);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOCMService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        /// <summary>
        /// Method to translate SampleOCMService BusinessEntity to SampleOCM Service Object.
        /// </summary>
        /// <param name="_objBE">Business Entity (SampleOCM)</param>
        /// <param name="_objSO">Service Object(SampleOCM)</param>
        private void TranslateSampleOCMBusinessEntityToServiceObject(BE.SampleOCM _objBE, ref SO.SampleOCMSO _objSO)
        {
            // Does nothing when either side is null, so the target comes back untouched. Copies
            // each SampleOCM property by name. A property added to both types must be added here
            // and in the reverse translator, or it will not round-trip.
            if (_objBE != null && _objSO != null)
            {
                _objSO.RCount = _objBE.RCount;
                _objSO.SampleID = _objBE.SampleID;
                _objSO.CollantType = _objBE.CollantType;
                _objSO.PowerRating = _objBE.PowerRating;
                _objSO.VoltageRating = _objBE.VoltageRating;
                _objSO.Rating = _objBE.Rating;
                _objSO.OilType = _objBE.OilType;
                _objSO.FuelType = _objBE.FuelType;
                _objSO.Position = _objBE.Position;
                _objSO.ManufacturerID = _objBE.ManufacturerID;
                _objSO.ManufacturerOther = _objBE.ManufacturerOther;
                _objSO.BrandID = _objBE.BrandID;
                _objSO.BrandOther = _objBE.BrandOther;
                _objSO.GradeID = _objBE.GradeID;
                _objSO.GradeOther = _objBE.GradeOther;
                _objSO.EquipmentUsage = _objBE.EquipmentUsage;
                _objSO.OilUsage = _objBE.OilUsage;
                _objSO.UsageUnitID = _objBE.UsageUnitID;
                _objSO.OilTemperature = _objBE.OilTemperature;
                _objSO.AmbientTemperature = _objBE.AmbientTemperature;
                _objSO.TimeSinceOverhaul = _objBE.TimeSinceOverhaul;
                _objSO.TimeSinceOilChange = _objBE.TimeSinceOilChange;
                _objSO.TimeSinceFilterChange = _objBE.TimeSinceFilterChange;
                _objSO.TimeSinceUnitID = _objBE.TimeSinceUnitID;
                _objSO.MakeupOilAmount = _objBE.MakeupOilAmount;
                _objSO.MakeupOilAmountUnitID = _objBE.MakeupOilAmountUnitID;
                _objSO.FilterMaintenance = _objBE.FilterMaintenance;
                _objSO.OilMaintenance = _objBE.OilMaintenance;
                _objSO.ClientIdentifier1 = _objBE.ClientIdentifier1;
                _objSO.ClientIdentifier2 = _objBE.ClientIdentifier2;
                _objSO.ClientIdentifier3 = _objBE.ClientIdentifier3;
                _objSO.ClientIdentifier4 = _objBE.ClientIdentifier4;
                _objSO.LandedDate = _objBE.LandedDate;
                _objSO.WorkOrderNumber = _objBE.WorkOrderNumber;
                _objSO.InspectionRef = _objBE.InspectionRef;
                _objSO.EquipmentCapacity = _objBE.EquipmentCapacity;
                _objSO.EquipmentCapacityUnitID = _objBE.EquipmentCapacityUnitID;
                _objSO.TypeOfBottle = _objBE.TypeOfBottle;
                _objSO.SealIntegrity = _objBE.SealIntegrity;
                _objSO.BottleNo = _objBE.BottleNo;
                _objSO.Filteration = _objBE.Filteration;
                _objSO.PurifierModelID = _objBE.PurifierModelID;
                _objSO.PurifierManufacturerID = _objBE.PurifierManufacturerID;
                _objSO.Field1 = _objBE.Field1;
                _objSO.Field2 = _objBE.Field2;
                _objSO.Field3 = _objBE.Field3;
                _objSO.Field4 = _objBE.Field4;
                _objSO.Field5 = _objBE.Field5;
                _objSO.Flags = _objBE.Flags;
                _objSO.CreatedBy = _objBE.CreatedBy;
                _objSO.CreatedOn = _objBE.CreatedOn;
                _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
                _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
                _objSO.ActionRequired = _objBE.ActionRequired;
            }
        }



        /// <summary>
        /// Method to translate SampleOCMService ServiceObject to SampleOCM Business Entity.
        /// </summary>
        /// <param name="_objSO">Service Entity(SampleOCM)</param>
        /// <param name="_objBE">Service Object(SampleOCM)</param>
        private void TranslateSampleOCMServiceObjectToBusinessEntity(SO.SampleOCMSO _objSO, ref BE.SampleOCM _objBE)
        {
            // The reverse of the copy above, with the same null guard. The SampleID it sets is the
            // value SaveSamples tests to choose between insert and update. InsertSampleOCM
            // replaces that SampleID afterwards.
            if (_objBE != null && _objSO != null)
            {
                _objBE.RCount = _objSO.RCount;
                _objBE.SampleID = _objSO.SampleID;
                _objBE.CollantType = _objSO.CollantType;
                _objBE.PowerRating = _objSO.PowerRating;
                _objBE.VoltageRating = _objSO.VoltageRating;
                _objBE.Rating = _objSO.Rating;
                _objBE.OilType = _objSO.OilType;
                _objBE.FuelType = _objSO.FuelType;
                _objBE.Position = _objSO.Position;
                _objBE.ManufacturerID = _objSO.ManufacturerID;
                _objBE.ManufacturerOther = _objSO.ManufacturerOther;
                _objBE.BrandID = _objSO.BrandID;
                _objBE.BrandOther = _objSO.BrandOther;
                _objBE.GradeID = _objSO.GradeID;
                _objBE.GradeOther = _objSO.GradeOther;
                _objBE.EquipmentUsage = _objSO.EquipmentUsage;
                _objBE.OilUsage = _objSO.OilUsage;
                _objBE.UsageUnitID = _objSO.UsageUnitID;
                _objBE.OilTemperature = _objSO.OilTemperature;
                _objBE.AmbientTemperature = _objSO.AmbientTemperature;
                _objBE.TimeSinceOverhaul = _objSO.TimeSinceOverhaul;
                _objBE.TimeSinceOilChange = _objSO.TimeSinceOilChange;
                _objBE.TimeSinceFilterChange = _objSO.TimeSinceFilterChange;
                _objBE.TimeSinceUnitID = _objSO.TimeSinceUnitID;
                _objBE.MakeupOilAmount = _objSO.MakeupOilAmount;
                _objBE.MakeupOilAmountUnitID = _objSO.MakeupOilAmountUnitID;
                _objBE.FilterMaintenance = _objSO.FilterMaintenance;
                _objBE.OilMaintenance = _objSO.OilMaintenance;
                _objBE.ClientIdentifier1 = _objSO.ClientIdentifier1;
                _objBE.ClientIdentifier2 = _objSO.ClientIdentifier2;
                _objBE.ClientIdentifier3 = _objSO.ClientIdentifier3;
                _objBE.ClientIdentifier4 = _objSO.ClientIdentifier4;
                _objBE.LandedDate = _objSO.LandedDate;
                _objBE.WorkOrderNumber = _objSO.WorkOrderNumber;
                _objBE.InspectionRef = _objSO.InspectionRef;
                _objBE.EquipmentCapacity = _objSO.EquipmentCapacity;
                _objBE.EquipmentCapacityUnitID = _objSO.EquipmentCapacityUnitID;
                _objBE.TypeOfBottle = _objSO.TypeOfBottle;
                _objBE.SealIntegrity = _objSO.SealIntegrity;
                _objBE.BottleNo = _objSO.BottleNo;
                _objBE.Filteration = _objSO.Filteration;
                _objBE.PurifierModelID = _objSO.PurifierModelID;
                _objBE.PurifierManufacturerID = _objSO.PurifierManufacturerID;
                _objBE.Field1 = _objSO.Field1;
                _objBE.Field2 = _objSO.Field2;
                _objBE.Field3 = _objSO.Field3;
                _objBE.Field4 = _objSO.Field4;
                _objBE.Field5 = _objSO.Field5;
                _objBE.Flags = _objSO.Flags;
                _objBE.CreatedBy = _objSO.CreatedBy;
                _objBE.CreatedOn = _objSO.CreatedOn;
                _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
                _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
                _objBE.ActionRequired = _objSO.ActionRequired;
            }
        }
    }
}
