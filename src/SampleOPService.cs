/*
 * Turns sample service objects into a pair of business entities, a base Sample row and a SampleOP
 * row that extends it, and drives the data controllers that store and read them. Write paths
 * usually translate each service object twice into one shared entity, once through SampleService
 * for the Sample fields and once through the local translator for the SampleOP fields, and store
 * the Sample row first so its SampleID can key the SampleOP row. Read paths load both kinds of
 * row, join them in memory by SampleID and can fill the three remark fields from notes whose
 * BelongsTo is "Sample.<id>". Larger operations build on these steps. The job sample inserts add
 * containers, storage regimes, notes and hazards. Cloning copies samples with their spec links,
 * containers, caveats, tests, results, result units and spec limits, finding each clone through
 * OldSampleID. Every public method that catches logs the exception and rethrows it.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Holds no instance state beyond three note type constants; each method creates its own
    /// controllers and services, so one instance can serve any number of calls and nothing carries
    /// over between them.
    /// </summary>
    public class SampleOPService
    {
        /// <summary>
        /// These three note type ids link notes to sample remarks: 28 fills COARemark, 42
        /// TestingRemark and 43 WorksheetNote when notes are read, and UpdateManySampleOP uses the
        /// same ids to find or create the note behind each remark.
        /// </summary>
        private const int COARemarkNoteType = 28;
        private const int TestingRemarkNoteType = 42;
        private const int WorkSheetNoteType = 43;

        #region InsertSampleOP
        /// <summary>
        /// Inserts one sample in two steps: the base Sample row first, which yields the SampleID,
        /// then the SampleOP row keyed by that id. It fills SampleID, CreatedBy and CreatedOn on
        /// the caller's object and returns that same object, so every other field keeps the value
        /// the caller sent.
        /// </summary>
        public SampleOPSO InsertSampleOP(SampleOPSO SampleOP)
        {
            try
            {

                #region BusinessEntity
                SampleService _sampleClient = new SampleService();
                Sample _stBE = new Sample();
                // SampleService's translator fills the Sample entity from the service object; the
                // SampleOP fields go into a separate entity below, so the two inserts use two
                // different objects.
                _sampleClient.TranslateServiceObjectToBusinessEntity(SampleOP, ref _stBE);
                #endregion
                SampleDataController _stDC = new SampleDataController();
                Sample _stResult_BE = _stDC.InsertOne(_stBE);


                #region BusinessEntity
                SampleOP _opBE = new SampleOP();
                // The SampleOP translator copies SampleID from the service object, which for a new
                // sample is not yet a stored id, so the cast assignment that follows replaces it
                // with the id the Sample insert produced before the SampleOP row is written.
                TranslateSampleOPServiceObjectToBusinessEntity(SampleOP, ref _opBE);
                ((Sample)_opBE).SampleID = _stResult_BE.SampleID;
                #endregion

                SampleOPDataController _opDC = new SampleOPDataController();
                // The inserted SampleOP entity is read back only for its audit fields; the id
                // comes from the Sample insert above.
                var _opResult_BE = _opDC.InsertOne(_opBE);

                #region ServiceObject
                // These three assignments are the only changes made to the caller's object, so it
                // reflects the stored row for the id and creation audit fields and nothing else.
                SampleOP.SampleID = _stResult_BE.SampleID;
                SampleOP.CreatedBy = _opResult_BE.CreatedBy;
                SampleOP.CreatedOn = _opResult_BE.CreatedOn;
                #endregion
            }
            catch (Exception ex)
            {
                // The message text is fixed and does not depend on the input; the bare throw that
                // follows rethrows the original exception with its stack trace, so callers see the
                // data layer's error unchanged.
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return SampleOP;
        }
        #endregion

        #region InsertManySampleOP
        /// <summary>
        /// Inserts SampleOP rows in one batch and creates no Sample rows, so the SampleID on each
        /// input is passed through as given. The returned objects are new ones built from the
        /// inserted entities, which means only the fields the SampleOP translator copies are set on
        /// them.
        /// </summary>
        public List<SampleOPSO> InsertManySampleOP(List<SampleOPSO> SampleOP)
        {
            List<SampleOPSO> _opSOList = new List<SampleOPSO>();
            try
            {
                #region BusinessEntity
                List<SampleOP> _opBEList = new List<SampleOP>();

                // An empty input list reaches InsertMany as an empty list and the method returns
                // an empty result list built from whatever InsertMany returns.
                foreach (var _opItem in SampleOP)
                {
                    SampleOP _opBE = new SampleOP();
                    TranslateSampleOPServiceObjectToBusinessEntity(_opItem, ref _opBE);
                    _opBEList.Add(_opBE);
                }
                #endregion

                SampleOPDataController _opDC = new SampleOPDataController();
                var _opResultList_BE = _opDC.InsertMany(_opBEList);

                #region ServiceObject

                // Output follows the order and count of InsertMany's result, not of the input
                // list.
                foreach (var _opItem in _opResultList_BE)
                {
                    SampleOPSO _opSO = new SampleOPSO();
                    TranslateSampleOPBusinessEntityToServiceObject(_opItem, ref _opSO);
                    _opSOList.Add(_opSO);
                }
                #endregion

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _opSOList;
        }
        #endregion

        #region InsertSamplesByXML
        /// <summary>
        /// Inserts or updates a batch of samples through the XML processors, passing the optional
        /// transaction to both writes. It runs in four steps: the Sample rows are processed, the
        /// returned SampleIDs are copied onto the matching SampleOP entities, the SampleOP rows are
        /// processed, and the output is built from the Sample results joined to the SampleOP
        /// results by SampleID.
        /// </summary>
        public List<SampleOPSO> InsertSamplesByXML(List<SampleOPSO> samples, DbTransaction dbTransaction = null)
        {
            List<SampleOPSO> returnList = new List<SampleOPSO>();
            try
            {
                #region BusinessEntity
                List<SampleOP> _opBEList = new List<SampleOP>();
                SampleService sampleServiceController = new SampleService();
                foreach (var item in samples)
                {
                    // Each SampleOP entity is also a Sample, so the Sample variable below is the
                    // same object seen as its base type. The Sample translator therefore writes
                    // straight into the SampleOP entity, and the SampleOP translator then adds its
                    // own fields to that same object.
                    SampleOP _opBE = new SampleOP();
                    // first entity -> Sample
                    Sample _stBE = _opBE;
                    sampleServiceController.TranslateServiceObjectToBusinessEntity(item, ref _stBE);

                    // second entity -> SampleOP
                    TranslateSampleOPServiceObjectToBusinessEntity(item, ref _opBE);

                    // The same entity objects are cast to Sample for the first processor and
                    // reused as SampleOP for the second, so the ids copied onto them below carry
                    // into the second call.
                    _opBEList.Add(_opBE);
                }
                #endregion
                SampleDataController sampleDataController = new SampleDataController();

                // 1. Confirm Current locationID and SampleID by ClientSampleNo and Job ID -> result in sample business entity list
                var stBEList = sampleDataController.ProcessManySampleXML(_opBEList.Cast<Sample>().ToList(), dbTransaction);

                // 2. for each item in _stBEResultList -> assign sampleId to each OP Sample -> result sampleOP Business Entity List
                foreach (var sampleOp in _opBEList)
                {
                    // A processed Sample is matched to its entity by ClientSampleNo ignoring case,
                    // plus SampleSequence and JobID. For example, a result of 'abc-001', sequence
                    // 1, job 7 matches an entity of 'ABC-001', 1, 7. A result whose ClientSampleNo
                    // is null never matches, because the null-conditional call yields null and
                    // null == true is false. When several results match, the first one is used.
                    var stBE = stBEList.FirstOrDefault(x => x.ClientSampleNo?.Equals(sampleOp.ClientSampleNo, StringComparison.OrdinalIgnoreCase) == true
                                                            && x.SampleSequence == sampleOp.SampleSequence
                                                            && x.JobID == sampleOp.JobID);
                    // An entity with no matching result keeps the SampleID its translation gave
                    // it, for example -1 on a new clone.
                    if (stBE is not null)
                        sampleOp.SampleID = stBE.SampleID;
                }


                // 3. For remaining Business Entity List update in the database.

                SampleOPDataController opDC = new SampleOPDataController();
                // The second processor receives the entities with their updated SampleIDs, and its
                // result supplies the SampleOP half of the output.
                var _opBEResultList = opDC.ProcessManySampleOPXML(_opBEList, dbTransaction);

                // The output is driven by the Sample results, so its order follows that list. Each
                // result becomes a SampleOPSO whose Sample fields are filled first; the SampleOP
                // fields are added from the SampleOP result with the same SampleID.
                foreach (Sample stdBE in stBEList)
                {
                    SampleOPSO opResult = new SampleOPSO();
                    // The cast returns the same instance typed as SampleSO, so the Sample
                    // translation fills the SampleOPSO that is added to the list.
                    var soResult = (SampleSO)opResult;
                    // current Sample service object
                    sampleServiceController.TranslateBusinessEntityToServiceObject(stdBE, ref soResult);

                    // sampleOP Business Entity 
                    var opBE = _opBEResultList.FirstOrDefault(x => x.SampleID == stdBE.SampleID);
                    // A Sample result with no SampleOP result of the same id is dropped, so the
                    // returned list can be shorter than the input; callers that match by
                    // ClientSampleNo then find nothing for that sample.
                    if (opBE is not null)
                    {
                        TranslateSampleOPBusinessEntityToServiceObject(opBE, ref opResult);

                        returnList.
                            Add(opResult);
                    }
                }

                return returnList;


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region InsertJobSampleOPsAndCreateResults
        /// <summary>
        /// Saves the samples through SaveSamples, which inserts those with SampleID below 1 and
        /// updates the rest, then passes the saved samples and the whole request to
        /// SampleService.CreateResults. It returns the saved list in SampleSequence order.
        /// </summary>
        public List<SampleOPSO> InsertJobSampleOPsAndCreateResults(InsertingSampleOPAndCreateResultSO dataSo)
        {
            try
            {
                // Only dataSo.Samples is used here; the rest of the request is read by
                // CreateResults.
                List<SampleOPSO> sampleList = SaveSamples(dataSo.Samples);

                // Convert to the list of type sample so to review, used OfType instead of direct casting since we have multiple level of casting 
                var returnList = sampleList.OfType<SampleSO>().ToList();

                // OfType keeps the same object references, so if CreateResults changes any of
                // these samples the change also shows in the returned sampleList.
                var sampleService = new SampleService();
                sampleService.CreateResults(returnList, dataSo);

                return sampleList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region InsertJobSampleAndInsertContainers
        /// <summary>
        /// Insert Job Samples and related containers
        /// </summary>
        public List<SampleOPSO> InsertJobSampleAndInsertContainers(
            List<SampleOPSO> sampleSolList,
            List<HazardObjectSO> hazardObjects,
            List<NoteSO> notes)
        {
            // Saves the samples, then inserts their containers, one storage regime per inserted
            // container, and every given note and hazard for every saved sample. Each step calls
            // its own data controller without a transaction argument, and the step's result is not
            // merged back into the returned samples.
            try
            {
                // returnList is ordered by SampleSequence and holds the stored ids that the
                // containers, notes and hazards below are keyed on.
                List<SampleOPSO> returnList = SaveSamples(sampleSolList);
                var _sampleContainerClient = new SampleContainerService();
                List<SampleContainer> listToBeSave = new();
                // Containers come from the caller's objects, but their SampleID comes from the
                // saved sample with exactly the same ClientSampleNo. This match is case-sensitive,
                // unlike the match in InsertSamplesByXML. If two samples share a number, both sets
                // of containers go to the first saved one, and an input whose number is not found
                // adds no containers.
                foreach (var sampleOpso in sampleSolList)
                {
                    // Find the equivalent sample item;
                    var so = returnList.FirstOrDefault(x => x.ClientSampleNo == sampleOpso.ClientSampleNo);
                    if (so != null)
                    {
                        // Each input sample that finds its saved match must carry a non-null
                        // SampleContainers list, because the foreach reads it directly.
                        foreach (var containerSo in sampleOpso.SampleContainers)
                        {
                            // The caller's container objects are changed in place to point at the
                            // saved sample.
                            containerSo.SampleID = so.SampleID;
                            var be = new SampleContainer();
                            _sampleContainerClient.TranslateSampleContainerServiceObjectToBusinessEntity(containerSo, ref be);
                            listToBeSave.Add(be);
                        }
                    }
                }
                if (listToBeSave.Count > 0)
                {
                    #region Insert Container
                    // The inserted containers come back with their generated SampleContainerIDs,
                    // which the storage regimes below use as RecordID.
                    List<SampleContainer> containerResult = new SampleContainerDataController().InsertMany(listToBeSave);
                    List<JobStorageRegime> listOfJobStorageRegimes = new();

                    // One storage regime is built per inserted container. Its BelongsTo is
                    // 'SampleContainer' and its RecordID is the container id as text, so container
                    // 314 gives RecordID '314'. A container whose SampleID is not among the saved
                    // samples gets no regime.
                    foreach (var item in containerResult)
                    {
                        JobStorageRegime jobStorageRegime = new();
                        var sample = returnList.FirstOrDefault(x => x.SampleID == item.SampleID);
                        if (sample != null)
                        {
                            // The input sample is found again by ClientSampleNo only to read
                            // HoldDays. If no input matches, the null-conditional read below
                            // leaves HoldDays null.
                            var s = sampleSolList.FirstOrDefault(x => x.ClientSampleNo == sample.ClientSampleNo);
                            jobStorageRegime.BelongsTo = "SampleContainer";
                            jobStorageRegime.RecordID = item.SampleContainerID.ToString();
                            jobStorageRegime.SampleID = sample.SampleID;
                            jobStorageRegime.JobID = sample.JobID;
                            jobStorageRegime.HoldDays = s?.HoldDays;

                            listOfJobStorageRegimes.Add(jobStorageRegime);
                        }

                    }

                    if (listOfJobStorageRegimes.Count > 0)
                    {
                        new JobStorageRegimeDataController().InsertMany(listOfJobStorageRegimes);
                    }

                    #endregion

                }


                #region new note
                // Every note is attached to every saved sample, so 3 samples and 2 notes give 6
                // Note rows, each with BelongsTo 'Sample.<SampleID>', for example 'Sample.1042'.
                // The notes list must be non-null whenever at least one sample was saved.
                List<Note> _noteList = new List<Note>();
                NoteService _noteService = new NoteService();
                foreach (var item in returnList)
                {
                    foreach (NoteSO note in notes)
                    {
                        Note _bo = new Note();
                        _noteService.TranslateServiceObjectToBusinessEntity(note, ref _bo);
                        // The sample link is held entirely in BelongsTo as 'Sample.' plus the id,
                        // which is the form the note readers in this class match against.
                        _bo.BelongsTo = "Sample." + item.SampleID.ToString();
                        _noteList.Add(_bo);
                    }
                }
                if (_noteList.Count > 0)
                {
                    var result = new NoteDataController().InsertMany(_noteList);
                }
                #endregion

                #region insert hazard
                // Every hazard is attached to every saved sample in the same cross-product way as
                // the notes, but the link is split over two fields, BelongsTo 'Sample' and
                // RecordID with the id as text. hazardObjects must be non-null whenever any sample
                // was saved.
                List<HazardObject> _bolist = new List<HazardObject>();
                HazardObjectService _hazardObjectService = new HazardObjectService();
                foreach (var item in returnList)
                {
                    foreach (HazardObjectSO hazard in hazardObjects)
                    {
                        HazardObject _bo = new HazardObject();
                        _hazardObjectService.TranslateHazardObjectServiceObjectToBusinessEntity(hazard, ref _bo);
                        _bo.BelongsTo = "Sample";
                        _bo.RecordID = item.SampleID.ToString();
                        _bolist.Add(_bo);
                    }
                }
                if (_bolist.Count > 0)
                {
                    var result = new HazardObjectDataController().InsertMany(_bolist);
                }
                #endregion

                // Returns the saved samples only; the inserted container, regime, note and hazard
                // rows are not attached to them.
                return returnList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region InsertJobSampleAndInsertContainersWithTransactionControl
        /// <summary>
        /// Packs the three lists under fixed keys and hands them, together with the worker method,
        /// to DatabaseTransactionDataController.Execute using IsolationLevel.ReadUncommitted. The
        /// worker receives the DbTransaction and passes it to every write it makes, unlike the
        /// method above, which passes none.
        /// </summary>
        public List<SampleOPSO> InsertJobSampleAndInsertContainersWithTransactionControl(
            List<SampleOPSO> sampleSolList,
            List<HazardObjectSO> hazardObjects,
            List<NoteSO> notes)
        {
            // The worker reads these keys back by the same strings, so renaming one here without
            // renaming it there makes the lookup throw KeyNotFoundException.
            var dataDict = new Dictionary<string, object>
            {
                ["SampleList"] = sampleSolList,
                ["HazardList"] = hazardObjects,
                ["NoteList"] = notes
            };


            // The worker's return value, the processed samples, is what the caller gets back.
            return DatabaseTransactionDataController.Execute(dataDict,
                DoInsertJobSampleAndInsertContainersWithDbTransaction, IsolationLevel.ReadUncommitted);
        }

        /// <summary>
        /// Process Job sample and insert containers in one sql transaction scope.
        /// </summary>
        private List<SampleOPSO> DoInsertJobSampleAndInsertContainersWithDbTransaction(
            IDictionary<string, object> dataDictionary, DbTransaction dbTransaction)
        {
            // The as casts yield null if a key holds some other type, and the loops below then
            // throw on the null list instead of failing at the cast.
            var sampleSolList = dataDictionary["SampleList"] as List<SampleOPSO>;
            var hazardObjects = dataDictionary["HazardList"] as List<HazardObjectSO>;
            var notes = dataDictionary["NoteList"] as List<NoteSO>;

            var sampleContainerService = new SampleContainerService();

            // Setting the action required = insert to process manyXML

            foreach (var sampleOpso in sampleSolList)
            {
                // Marks every input sample for insertion before it reaches the XML processors,
                // changing the caller's objects in place; any action they carried before is
                // replaced.
                sampleOpso.ActionRequired = "Insert";
            }

            // get the sample with or without sampleId
            List<SampleOPSO> returnList = InsertSamplesByXML(sampleSolList, dbTransaction);

            #region making sampleContainersList

            // Containers are gathered exactly as in the non-transactional version, by exact
            // ClientSampleNo match against the processed samples, but each one is also reset for
            // insertion.
            List<SampleContainer> listToBeSaveContainer = new();
            // fill sampleContainersList with containers
            foreach (var sampleOpso in sampleSolList)
            {
                // Find the equivalent Sample item in the response;
                var sampleSo = returnList.FirstOrDefault(x => x.ClientSampleNo == sampleOpso.ClientSampleNo);
                if (sampleSo != null)
                {
                    foreach (var containerSo in sampleOpso.SampleContainers)
                    {
                        // SampleContainerID -1 and ActionRequired 'Insert' mark each container as
                        // a new row for the XML processor. The caller's container objects are
                        // changed in place to the new id and SampleID.
                        containerSo.SampleContainerID = -1;
                        containerSo.SampleID = sampleSo.SampleID;
                        var be = new SampleContainer();
                        sampleContainerService.TranslateSampleContainerServiceObjectToBusinessEntity(containerSo, ref be);
                        // ActionRequired is set after translation, so it replaces whatever the
                        // container service object carried.
                        be.ActionRequired = "Insert";
                        listToBeSaveContainer.Add(be);
                    }
                }
            }

            #endregion


            #region Insert Container with Storage regime

            if (listToBeSaveContainer.Count > 0)
            {
                // The container processor receives the same transaction as the sample writes, and
                // its result carries the stored container ids used for the regimes.
                List<SampleContainer> containerResult = new SampleContainerDataController().ProcessManySampleContainerXML(listToBeSaveContainer, dbTransaction);
                List<JobStorageRegime> listOfJobStorageRegimes = new();

                // A regime is added for each processed container whose SampleID belongs to a
                // returned sample, marked with id -1 and 'Insert' like the containers. HoldDays is
                // copied from the input sample with the same ClientSampleNo, or left null when
                // none matches.
                foreach (var item in containerResult)
                {
                    var sample = returnList.FirstOrDefault(x => x.SampleID == item.SampleID);
                    if (sample != null)
                    {
                        var sampleSODetails = sampleSolList.FirstOrDefault(x => x.ClientSampleNo == sample.ClientSampleNo);

                        listOfJobStorageRegimes.Add(
                            new JobStorageRegime()
                            {
                                JobStorageRegimeID = -1,
                                BelongsTo = "SampleContainer",
                                RecordID = item.SampleContainerID.ToString(),
                                SampleID = sample.SampleID,
                                JobID = sample.JobID,
                                HoldDays = sampleSODetails?.HoldDays,
                                ActionRequired = "Insert"
                            });
                    }
                }

                if (listOfJobStorageRegimes.Count > 0)
                {
                    new JobStorageRegimeDataController().ProcessManyJobStorageRegimeXML(listOfJobStorageRegimes, dbTransaction);
                }
            }

            #endregion


            #region Insert Note

            // Builds the same note cross-product as the non-transactional version, every note for
            // every returned sample, with NoteID -1 and ActionRequired 'Insert' so the processor
            // inserts each one.
            List<Note> noteList = new List<Note>();
            NoteService _noteService = new NoteService();
            foreach (var sample in returnList)
            {
                foreach (NoteSO note in notes)
                {
                    Note bo = new Note();
                    _noteService.TranslateServiceObjectToBusinessEntity(note, ref bo);
                    // nameof(Sample) is the string 'Sample', so this yields the same 'Sample.<id>'
                    // form as the concatenation in the non-transactional method.
                    bo.BelongsTo = $"{nameof(Sample)}.{sample.SampleID}";
                    bo.ActionRequired = "Insert";
                    bo.NoteID = -1;
                    noteList.Add(bo);
                }
            }

            if (noteList.Count > 0)
            {
                var result = new NoteDataController().ProcessManyNoteXML(noteList, dbTransaction);
            }

            #endregion


            #region Insert Hazard
            // Builds the hazard cross-product with BelongsTo 'Sample', RecordID set to the sample
            // id as text, id -1 and 'Insert', and passes the transaction to the processor.
            List<HazardObject> listOfHazardObjects = new List<HazardObject>();
            HazardObjectService _hazardObjectService = new HazardObjectService();
            foreach (var sample in returnList)
            {
                foreach (HazardObjectSO hazard in hazardObjects)
                {
                    HazardObject hazardObject = new HazardObject();
                    _hazardObjectService.TranslateHazardObjectServiceObjectToBusinessEntity(hazard, ref hazardObject);
                    hazardObject.BelongsTo = "Sample";
                    hazardObject.RecordID = sample.SampleID.ToString();
                    hazardObject.HazardObjectID = -1;
                    hazardObject.ActionRequired = "Insert";

                    listOfHazardObjects.Add(hazardObject);
                }
            }
            if (listOfHazardObjects.Count > 0)
            {
                var result = new HazardObjectDataController().ProcessManyHazardObjectXML(listOfHazardObjects, dbTransaction);
            }

            #endregion

            // Returns the processed samples; the results of the container, regime, note and hazard
            // processors are not merged into them.
            return returnList;
        }

        #endregion



        #region UpdateManySampleOP
        /// <summary>
        /// Runs the same two processor calls as InsertSamplesByXML but skips the SampleID matching
        /// step, so each input must already carry its stored SampleID. It returns the caller's own
        /// list, which the processors' results do not update.
        /// </summary>
        public List<SampleOPSO> UpdateSamplesByXML(List<SampleOPSO> samples, DbTransaction dbTransaction)
        {
            try
            {
                #region BusinessEntity
                List<SampleOP> soList = new List<SampleOP>();
                SampleService sampleServiceController = new SampleService();
                foreach (var item in samples)
                {
                    // As in the insert path, the Sample variable and the SampleOP entity are one
                    // object, so both translations fill the same entity.
                    SampleOP sampleOp = new SampleOP();
                    // first entity -> Sample
                    Sample sampleBe = sampleOp;
                    sampleServiceController.TranslateServiceObjectToBusinessEntity(item, ref sampleBe);

                    // second entity -> SampleOP
                    TranslateSampleOPServiceObjectToBusinessEntity(item, ref sampleOp);

                    soList.Add(sampleOp);
                }
                #endregion
                SampleDataController sampleDataController = new SampleDataController();

                // 1. Confirm Current locationID and SampleID by ClientSampleNo and Job ID -> result in sample business entity list
                var stBEList = sampleDataController.ProcessManySampleXML(soList.Cast<Sample>().ToList(), dbTransaction);

                // 2. For remaining Business Entity List update in the database.

                SampleOPDataController opDC = new SampleOPDataController();
                // The SampleOP processor runs after the Sample processor with the same
                // transaction; its result is not read by this method.
                var soResult = opDC.ProcessManySampleOPXML(soList, dbTransaction);

                return samples;


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region DeleteSampleOP
        /// <summary>
        /// Deletes the SampleOP row and then the Sample row, removing the extending row before the
        /// base row it shares an id with. Both controllers receive the same entity, filled only by
        /// the SampleOP translator, so its SampleID is the one from the service object.
        /// </summary>
        public void DeleteSampleOP(SampleOPSO SampleOP)
        {
            try
            {
                #region BusinessEntity
                SampleOP _opBE = new SampleOP();
                TranslateSampleOPServiceObjectToBusinessEntity(SampleOP, ref _opBE);
                #endregion
                SampleOPDataController _opDC = new SampleOPDataController();
                _opDC.DeleteOne(_opBE);
                SampleDataController _stDC = new SampleDataController();
                _stDC.DeleteOne(_opBE);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region DeleteManySampleOP
        /// <summary>
        /// Deletes SampleOP rows in one batch; unlike DeleteSampleOP it makes no call to the Sample
        /// controller.
        /// </summary>
        public void DeleteManySampleOP(List<SampleOPSO> SampleOP)
        {
            try
            {
                #region BusinessEntity
                List<SampleOP> _opBEList = new List<SampleOP>();

                foreach (var _opItem in SampleOP)
                {
                    SampleOP _opBE = new SampleOP();
                    TranslateSampleOPServiceObjectToBusinessEntity(_opItem, ref _opBE);
                    _opBEList.Add(_opBE);
                }
                #endregion

                SampleOPDataController _opDC = new SampleOPDataController();
                _opDC.DeleteMany(_opBEList);

            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }


        }
        #endregion

        /// <summary>
        /// Clones existing samples, and the records that belong to them, into new samples. Each
        /// clone gets the next free sequence number in its job and a new ClientSampleNo, drops its
        /// lifecycle history, and records its source in OldSampleID. Every later copy step uses
        /// OldSampleID to find the clone for a source record. Returns the created samples, or an
        /// empty list when no ids are given or no source samples are found.
        /// </summary>
        public List<SampleOPSO> CloneSampleOPs(List<long> sourceSampleIDs, int sampleStatusID, string createdBy,
            DateTime createdOn)
        {
            List<SampleOPSO> creatingSamples = new List<SampleOPSO>();
            List<SampleOPSO> createdSamples = new List<SampleOPSO>();
            try
            {
                // A null or empty id list skips all work and returns the empty createdSamples
                // list.
                if (sourceSampleIDs is not null && sourceSampleIDs.Count > 0)
                {
                    // The ids are joined with commas, so 5 and 9 give '5,9', which
                    // GetManySampleOPBySampleIDs wraps as '[5,9]'. The empty extras list means job
                    // clients are not loaded.
                    var sourceSamples = GetManySampleOPBySampleIDs(string.Join(",", sourceSampleIDs),
                        new List<string>());
                    if (sourceSamples is not null && sourceSamples.Count > 0)
                    {
                        var sourceJobIDs = sourceSamples.Select(s => s.JobID).Distinct();

                        List<JobSO> jobs = null;
                        if (sourceJobIDs is not null && sourceJobIDs.Count() > 0)
                        {
                            var jobService = new JobService();
                            jobs = jobService.GetManyJob(sourceJobIDs.ToList());
                        }

                        // Holds the last sequence number handed out per job, so several clones in
                        // one job get consecutive numbers, each above the job's existing ones.
                        Dictionary<long, int> jobIDsMaxSequenceNumberDictionary = new Dictionary<long, int>();
                        int sampleSequence = 0;

                        foreach (SampleOPSO sourceSample in sourceSamples)
                        {
                            var job = jobs != null
                                ? jobs.FirstOrDefault(j => j.JobID == sourceSample.JobID)
                                : null;
                            // A job's existing samples are read only when the job is met for the
                            // first time; later clones in that job use the stored counter.
                            if (!jobIDsMaxSequenceNumberDictionary.ContainsKey(sourceSample.JobID))
                            {
                                var sampleOPService = new SampleOPService();
                                List<SampleOPSO> existingSamples =
                                    sampleOPService.GetManySampleOPByJobID(sourceSample.JobID);
                                if (existingSamples is null || existingSamples.Count() == 0)
                                {
                                    jobIDsMaxSequenceNumberDictionary.Add(sourceSample.JobID, 0);
                                }
                                else
                                {
                                    // The starting point is the larger of the highest
                                    // SampleSequence, with null counted as 0, and the number of
                                    // existing samples. For example, four samples with sequences
                                    // 1, 2, null and null give a maximum of 2 but a count of 4, so
                                    // the start is 4.
                                    int sequenceNumber =
                                        existingSamples.Max(s => s.SampleSequence.GetValueOrDefault(0));
                                    if (sequenceNumber < existingSamples.Count)
                                    {
                                        sequenceNumber = existingSamples.Count;
                                    }

                                    jobIDsMaxSequenceNumberDictionary.Add(sourceSample.JobID, sequenceNumber);
                                }
                            }

                            // The counter is incremented and stored back, so from a start of 4 two
                            // clones in the same job get 5 and 6.
                            sampleSequence = jobIDsMaxSequenceNumberDictionary[sourceSample.JobID];
                            sampleSequence++;
                            jobIDsMaxSequenceNumberDictionary[sourceSample.JobID] = sampleSequence;

                            // CopyFrom copies the source field by field, including its SampleID;
                            // the assignments below then overwrite the id, status, name, sequence,
                            // audit fields and lifecycle fields so the clone starts as a new
                            // sample.
                            SampleOPSO newSample = CopyFrom(sourceSample);
                            // -1 marks the clone as not yet stored, and the insert below returns
                            // it with a stored id.
                            newSample.SampleID = -1;
                            newSample.StatusID = sampleStatusID;
                            var jobName = string.Empty;
                            // When the job could not be loaded, the name is cut from the source
                            // ClientSampleNo up to its last dash, so 'JOB12-003' gives 'JOB12'. A
                            // number with no dash makes LastIndexOf return -1, and Substring then
                            // throws.
                            if (job is null)
                            {
                                var dashIndex = sourceSample.ClientSampleNo.LastIndexOf('-');
                                jobName = sourceSample.ClientSampleNo.Substring(0, dashIndex);
                            }
                            else
                            {
                                jobName = job.JobName;
                            }

                            // Trailing dashes are trimmed so the join below adds exactly one; for
                            // example 'JOB12-' becomes 'JOB12'.
                            if (!string.IsNullOrEmpty(jobName))
                            {
                                jobName = jobName.TrimEnd('-');
                            }

                            // The sequence is padded to three digits, so 'JOB12' with 5 gives
                            // 'JOB12-005'. PadLeft does not truncate, so 1234 gives 'JOB12-1234'.
                            newSample.ClientSampleNo = jobName +
                                                       "-" + sampleSequence.ToString().PadLeft(3, '0');
                            newSample.SampleSummary = sourceSample.SampleSummary;
                            newSample.SampleSequence = sampleSequence;
                            newSample.CreatedOn = createdOn;
                            newSample.CreatedBy = createdBy;
                            // OldSampleID is the only link from the clone back to its source, and
                            // every copy step below finds clones through it.
                            newSample.OldSampleID = sourceSample.SampleID;
                            // Receipt, delivery, approval, reporting, invoicing, cancellation,
                            // verification, sending, final condition and completion fields are
                            // cleared so the clone carries none of the source's history.
                            // ReceivedBy, DeliveredBy and SourceSystemSampleID become empty
                            // strings, while the other cleared fields become null.
                            newSample.ReceivedOn = null;
                            newSample.ReceivedBy = "";
                            newSample.SourceSystemSampleID = string.Empty;
                            newSample.DeliveredDate = null;
                            newSample.DeliveredBy = string.Empty;
                            newSample.ApprovedOn = null;
                            newSample.ApprovedBy = null;
                            newSample.ReportedBy = null;
                            newSample.ReportedOn = null;
                            newSample.InvoicedOn = null;
                            newSample.InvoicedBy = null;
                            newSample.CancelledOn = null;
                            newSample.CancelledBy = null;
                            newSample.VerifiedOn = null;
                            newSample.VerifiedBy = null;
                            newSample.InvoiceID = null;
                            newSample.SentOn = null;
                            newSample.SentBy = null;
                            newSample.FinalCondition = null;
                            newSample.FinalConditionColor = null;
                            newSample.DateCompleted = null;
                            newSample.CompletedBy = null;

                            // When Flags is set, the bits held in sampleResultsImportedFlag and
                            // isClosedFlag are cleared. Each XOR runs only when its bit is on, so
                            // it turns that bit off and leaves every other bit as it was: a value
                            // holding the closed bit and one other bit keeps only the other.
                            if (newSample.Flags != null)
                            {
                                const long sampleResultsImportedFlag = 2147483648;
                                // SampleResultsImportedFlag ,
                                if ((newSample.Flags & sampleResultsImportedFlag) == sampleResultsImportedFlag)
                                {
                                    newSample.Flags ^= sampleResultsImportedFlag;
                                }

                                // SampleResultsImportedFlag,
                                if ((newSample.Flags & 2147483648) == 2147483648)
                                {
                                    newSample.Flags = (newSample.Flags ?? 0) ^ 2147483648;
                                }

                                // IsClosedFlag,
                                const long isClosedFlag = 134217728;
                                if ((newSample.Flags & isClosedFlag) == isClosedFlag)
                                {
                                    newSample.Flags ^= isClosedFlag;
                                }

                                // IsClosedFlag,
                                if ((newSample.Flags & 134217728) == 134217728)
                                {
                                    newSample.Flags = (newSample.Flags ?? 0) ^ 134217728;
                                }
                            }

                            // Marks each clone for insertion by the XML processors inside
                            // InsertSamplesByXML.
                            newSample.ActionRequired = "Insert";
                            creatingSamples.Add(newSample);

                        }

                        if (creatingSamples.Count > 0)
                        {
                            // The insert runs without a transaction, and each copy step below is a
                            // separate service call. A clone that does not come back in
                            // createdSamples gets none of its related records copied, because
                            // every step looks clones up in this list.
                            createdSamples = InsertSamplesByXML(creatingSamples);

                        }

                        // All copy steps run only when at least one clone was created.
                        if (createdSamples is not null && createdSamples.Count > 0)
                        {
                            #region Copy SampleToSpecs
                            // Spec links for all source samples are read in one call. Each link is
                            // copied to the clone whose OldSampleID equals the link's SampleID,
                            // with fresh creation audit fields and the clone's JobID. Links whose
                            // source sample produced no clone are skipped.
                            SampleToSpecService sampleToSpecService = new SampleToSpecService();
                            List<SampleToSpecSO> sampleToSpecs =
                                sampleToSpecService.GetSampleToSpecsBySampleIDs(sourceSampleIDs);
                            if (sampleToSpecs is not null && sampleToSpecs.Count > 0)
                            {
                                List<SampleToSpecSO> creatingSampleToSpecs = new();
                                foreach (SampleToSpecSO sourceSampleToSpec in sampleToSpecs)
                                {
                                    SampleOPSO clonedSampleOP =
                                        createdSamples.Find(s => s.OldSampleID == sourceSampleToSpec.SampleID);
                                    if (clonedSampleOP is not null)
                                    {
                                        SampleToSpecSO localSampleToSpec = new SampleToSpecSO
                                        {
                                            SampleID = clonedSampleOP.SampleID,
                                            LastUpdatedBy = string.Empty,
                                            LastUpdatedOn = null,
                                            CreatedBy = createdBy,
                                            CreatedOn = createdOn,
                                            SpecID = sourceSampleToSpec.SpecID,
                                            JobID = clonedSampleOP.JobID
                                        };
                                        creatingSampleToSpecs.Add(localSampleToSpec);
                                    }
                                }

                                if (creatingSampleToSpecs.Count > 0)
                                {
                                    sampleToSpecService.InsertManySampleToSpec(creatingSampleToSpecs);
                                }
                            }
                            #endregion

                            #region Copy Sample Container
                            SampleContainerService sampleContainerService = new SampleContainerService();
                            List<SampleContainerSO> sampleContainers =
                                sampleContainerService.GetManySampleContainerByIDs(
                                    sourceSampleIDs.Select(s => s.ToString()).ToList(), nameof(SampleContainer.SampleID),
                                    null);
                            List<SampleContainerSO> createdSampleContainers = null;
                            if (sampleContainers is not null && sampleContainers.Count > 0)
                            {
                                List<SampleContainerSO> creatingSampleContainers = new();
                                // The counter is shared by all cloned containers rather than reset
                                // per sample. With two samples of two containers each,
                                // descriptions end in -1 and -2 for the first sample and -3 and -4
                                // for the second.
                                var containerSequenceNumber = 1;
                                foreach (SampleContainerSO sourceSampleContainer in sampleContainers)
                                {
                                    SampleOPSO clonedSampleSO =
                                        createdSamples.Find(s => s.OldSampleID == sourceSampleContainer.SampleID);
                                    if (clonedSampleSO is not null)
                                    {
                                        // LastUpdatedBy temporarily holds the source container id
                                        // as text. It is the only link from a new container back
                                        // to its source, it is used below to attach copied storage
                                        // regimes, and it is cleared afterwards in the regime
                                        // branch.
                                        SampleContainerSO newSampleContainer = new SampleContainerSO
                                        {
                                            SampleContainerID = -1,
                                            SampleID = clonedSampleSO.SampleID,
                                            Description =
                                                $"{clonedSampleSO.ClientSampleNo}-{containerSequenceNumber++}",
                                            StatusID = sourceSampleContainer.StatusID,
                                            DisposalMethodID = sourceSampleContainer.DisposalMethodID,
                                            IsAllowEarlyDisposal = sourceSampleContainer.IsAllowEarlyDisposal,
                                            LastUpdatedBy = sourceSampleContainer.SampleContainerID.ToString(),
                                            LastUpdatedOn = null,
                                            CreatedBy = createdBy,
                                            CreatedOn = createdOn,
                                            Flags = sourceSampleContainer.Flags,
                                            Qty = sourceSampleContainer.Qty,
                                            QtyUnit = sourceSampleContainer.QtyUnit,
                                            Capacity = sourceSampleContainer.Capacity,
                                            CapacityUnit = sourceSampleContainer.CapacityUnit
                                        };
                                        creatingSampleContainers.Add(newSampleContainer);
                                    }
                                }

                                if (creatingSampleContainers.Count > 0)
                                {
                                    // The inserted containers come back with their new ids, which
                                    // become the RecordID of the copied regimes.
                                    createdSampleContainers =
                                        sampleContainerService.InsertManySampleContainer(creatingSampleContainers);
                                }

                                #region Copy SampleContainer JobStorageRegimes

                                // Regimes are looked up by the source containers' ids under
                                // 'SampleContainer', and the loop below filters on that BelongsTo
                                // again.
                                StorageService storageService = new StorageService();
                                List<JobStorageRegimeSO> jobStorageRegimes =
                                    storageService.GetManyJobStorageRegimeByIDs(
                                        sampleContainers.Select(s => s.SampleContainerID.ToString()).ToList(),
                                        "SampleContainer", null);

                                if (jobStorageRegimes is not null && jobStorageRegimes.Count > 0)
                                {
                                    List<JobStorageRegimeSO> creatingJobStorageRegimes = new();
                                    foreach (var sourceJobStorageRegime in jobStorageRegimes.Where(s =>
                                                 s.BelongsTo == "SampleContainer"))
                                    {
                                        var sourceSampleContainer = sampleContainers.Find(s =>
                                            s.SampleID == sourceJobStorageRegime.SampleID &&
                                            s.SampleContainerID.ToString() == sourceJobStorageRegime.RecordID);
                                        // The new container is found in two hops. The regime's
                                        // sample id leads to its clone through OldSampleID, and
                                        // the clone then leads to its container whose
                                        // LastUpdatedBy equals the regime's RecordID. For example,
                                        // a regime with RecordID '77' on sample 5 finds the clone
                                        // of sample 5 and then that clone's container carrying
                                        // '77'. If there is no clone, the container match compares
                                        // against null and fails, so the regime is skipped.
                                        SampleOPSO clonedSampleSO =
                                            createdSamples.Find(s => s.OldSampleID == sourceJobStorageRegime.SampleID);
                                        SampleContainerSO clonedSampleContainer =
                                            createdSampleContainers?.Find(s =>
                                                s.SampleID == clonedSampleSO?.SampleID &&
                                                s.LastUpdatedBy == sourceJobStorageRegime.RecordID);
                                        if (clonedSampleContainer is not null)
                                        {
                                            JobStorageRegimeSO newJobStorageRegime = new JobStorageRegimeSO()
                                            {
                                                JobStorageRegimeID = -1,
                                                JobID = sourceJobStorageRegime.JobID,
                                                ClientStorageConfigurationID =
                                                    sourceJobStorageRegime.ClientStorageConfigurationID,
                                                SampleTypeID = sourceJobStorageRegime.SampleTypeID,
                                                StorageActionID = sourceJobStorageRegime.StorageActionID,
                                                StorageMaterialTypeID = sourceJobStorageRegime.StorageMaterialTypeID,
                                                Comments = sourceJobStorageRegime.Comments,
                                                FreeDays = sourceJobStorageRegime.FreeDays,
                                                HoldDays = sourceJobStorageRegime.HoldDays,
                                                Flags = sourceJobStorageRegime.Flags,
                                                LastUpdatedOn = null,
                                                LastUpdatedBy = string.Empty,
                                                CreatedOn = createdOn,
                                                CreatedBy = createdBy,
                                                IntoStoreBy = sourceJobStorageRegime.IntoStoreBy,
                                                IntoStoreOn = sourceJobStorageRegime.IntoStoreOn,
                                                OutOfStoreBy = sourceJobStorageRegime.OutOfStoreBy,
                                                OutOfStoreOn = sourceJobStorageRegime.OutOfStoreOn,
                                                SampleID = clonedSampleSO.SampleID,
                                                BelongsTo = "SampleContainer",

                                                RecordID = clonedSampleContainer.SampleContainerID.ToString()
                                            };
                                            creatingJobStorageRegimes.Add(newJobStorageRegime);
                                        }
                                    }

                                    if (creatingJobStorageRegimes.Count > 0)
                                    {
                                        storageService.InsertManyJobStorageRegime(creatingJobStorageRegimes);
                                    }

                                    // Inside the regime branch, the temporary source ids held in
                                    // LastUpdatedBy are wiped from the new containers, and the
                                    // containers are sent back with ActionRequired 'Update' and no
                                    // transaction.
                                    if (createdSampleContainers?.Count > 0)
                                    {
                                        foreach (var sampleContainerSO in createdSampleContainers)
                                        {
                                            sampleContainerSO.LastUpdatedBy = string.Empty;
                                            sampleContainerSO.LastUpdatedOn = null;
                                            sampleContainerSO.ActionRequired = "Update";
                                        }
                                        sampleContainerService.ProcessManySampleContainerXML(createdSampleContainers, null);
                                    }
                                }

                                #endregion
                            }

                            #endregion

                            // Caveats are read by BelongsTo 'Sample' and the source ids as text,
                            // then copied with fresh audit fields and RecordID set to the clone's
                            // id.
                            ObjectToCaveatService objectToCaveatService = new ObjectToCaveatService();
                            List<ObjectToCaveatSO> objectToCaveats =
                                objectToCaveatService.GetManyObjectToCaveatsByBelongsToAndRecordIDs(
                                    nameof(Sample),
                                    sourceSampleIDs.Select(s => s.ToString()).ToList());
                            if (objectToCaveats is not null && objectToCaveats.Count() > 0)
                            {
                                List<ObjectToCaveatSO> creatingObjectToCaveats = new();
                                foreach (ObjectToCaveatSO sourceObjectToCaveat in objectToCaveats)
                                {
                                    // RecordID is text, so the clone is matched on the text form
                                    // of OldSampleID: RecordID '5' matches a clone whose
                                    // OldSampleID is 5.
                                    SampleOPSO clonedSampleSO =
                                        createdSamples.Find(s =>
                                            s.OldSampleID?.ToString() == sourceObjectToCaveat.RecordID);
                                    if (clonedSampleSO is not null)
                                    {
                                        ObjectToCaveatSO newObjectToCaveat = new ObjectToCaveatSO()
                                        {
                                            ObjectToCaveatID = -1,
                                            DivisionID = sourceObjectToCaveat.DivisionID,
                                            LocationID = sourceObjectToCaveat.LocationID,
                                            JobID = sourceObjectToCaveat.JobID,
                                            CaveatID = sourceObjectToCaveat.CaveatID,
                                            BelongsTo = nameof(Sample),

                                            RecordID = clonedSampleSO.SampleID.ToString(),
                                            CaveatText = sourceObjectToCaveat.CaveatText,
                                            Flags = sourceObjectToCaveat.Flags,
                                            SequenceNo = sourceObjectToCaveat.SequenceNo,
                                            Active = sourceObjectToCaveat.Active,
                                            JSONData = sourceObjectToCaveat.JSONData,
                                            CreatedOn = createdOn,
                                            CreatedBy = createdBy,
                                            LastUpdatedOn = null,
                                            LastUpdatedBy = string.Empty
                                        };
                                        creatingObjectToCaveats.Add(newObjectToCaveat);
                                    }
                                }

                                if (creatingObjectToCaveats.Count > 0)
                                {
                                    objectToCaveatService.InsertManyObjectToCaveat(creatingObjectToCaveats);
                                }
                            }

                            #region Copy Library Tests

                            // Tests of all source samples are copied to their clones with the
                            // fixed StatusID 81 rather than the source's status. A test whose
                            // sample produced no clone is skipped.
                            TestService testService = new TestService();
                            List<TestSO> sourceTests =
                                new TestService().GetManyTestBySampleIDs(string.Join(",", sourceSampleIDs), null);
                            if (sourceTests is not null && sourceTests.Count > 0)
                            {
                                List<TestSO> creatingTests = new List<TestSO>();
                                foreach (TestSO sourceTest in sourceTests)
                                {
                                    SampleOPSO clonedSampleOP =
                                        createdSamples.Find(s => s.OldSampleID == sourceTest.SampleID);
                                    if (clonedSampleOP is null) continue;
                                    TestSO newTest = new TestSO()
                                    {
                                        TestID = -1,
                                        LocationID = sourceTest.LocationID,
                                        JobID = sourceTest.JobID,
                                        SampleID = clonedSampleOP.SampleID,
                                        SuiteID = sourceTest.SuiteID,
                                        SuiteReplicateCount = sourceTest.SuiteReplicateCount,
                                        StatusID = 81,
                                        SequenceNo = sourceTest.SequenceNo,
                                        Flag = sourceTest.Flag,
                                        CreatedBy = createdBy,
                                        CreatedOn = createdOn,
                                        StandardRevNo = sourceTest.StandardRevNo,
                                        PreFormedHeaderID = sourceTest.PreFormedHeaderID,
                                        ReportedName = sourceTest.ReportedName,
                                        ActionRequired = "Insert"
                                    };
                                    creatingTests.Add(newTest);
                                }

                                if (creatingTests.Count > 0)
                                {
                                    // The inserted tests replace the list, so the lookups below
                                    // read TestIDs from the stored tests; the result copy depends
                                    // on this reassignment.
                                    creatingTests = testService.InsertManyTest(creatingTests);
                                }

                                #region Copy Results

                                ResultService resultService = new ResultService();
                                var sourceResults =
                                    resultService.GetResultsBySampleIDs(string.Join(",", sourceSampleIDs));
                                // Maps each source TestID to its cloned TestID. It is filled while
                                // results are copied, so a test with no results gets no entry, and
                                // the unit and spec-limit steps below resolve cloned tests only
                                // through this map.
                                Dictionary<long, long> sourceClonedTestIDs = new Dictionary<long, long>();
                                if (sourceResults is not null && sourceResults.Count > 0)
                                {
                                    List<ResultSO> creatingResults = new List<ResultSO>();
                                    foreach (ResultSO sourceResult in sourceResults)
                                    {
                                        // A result is skipped when its test is not among the
                                        // source tests or its sample has no clone.
                                        TestSO sourceTest = sourceTests.Find(t => t.TestID == sourceResult.TestID);
                                        SampleOPSO clonedSampleOP =
                                            createdSamples.Find(s => s.OldSampleID == sourceResult.SampleID);
                                        if (sourceTest is null || clonedSampleOP is null) continue;
                                        // The cloned test is the first inserted test on the cloned
                                        // sample whose SuiteID, SuiteReplicateCount, SequenceNo,
                                        // Flag, StandardRevNo and PreFormedHeaderID all equal the
                                        // source test's; TestID itself cannot be compared because
                                        // the clone has a new one.
                                        TestSO clonedTest = creatingTests.Find(t =>
                                            t.SampleID == clonedSampleOP.SampleID
                                            && t.SuiteID == sourceTest.SuiteID
                                            && t.SuiteReplicateCount == sourceTest.SuiteReplicateCount
                                            && t.SequenceNo == sourceTest.SequenceNo
                                            && t.Flag == sourceTest.Flag
                                            && t.StandardRevNo == sourceTest.StandardRevNo
                                            && t.PreFormedHeaderID == sourceTest.PreFormedHeaderID);
                                        if (clonedTest is null) continue;

                                        if (sourceTest is not null && clonedTest is not null)
                                        {
                                            // Only the first pairing seen for a source test is
                                            // recorded; later results of the same test find the
                                            // same clone and leave the entry as it is.
                                            if (!sourceClonedTestIDs.ContainsKey(sourceTest.TestID))
                                            {
                                                sourceClonedTestIDs.Add(sourceTest.TestID, clonedTest.TestID);
                                            }
                                        }

                                        // The result is copied field by field onto the cloned
                                        // sample and test, with a new id and fresh audit fields.
                                        ResultSO newResult = new ResultSO()
                                        {
                                            ResultID = -1,
                                            LocationID = sourceResult.LocationID,
                                            JobID = sourceResult.JobID,
                                            SampleID = clonedSampleOP.SampleID,
                                            ElementID = sourceResult.ElementID,
                                            DigestCode = sourceResult.DigestCode,
                                            AnalysisCode = sourceResult.AnalysisCode,
                                            ElementSymbol = sourceResult.ElementSymbol,
                                            OriginalUnitID = sourceResult.OriginalUnitID,
                                            ReportedUnitID = sourceResult.ReportedUnitID,
                                            EquationID = sourceResult.EquationID,
                                            ElementName = sourceResult.ElementName,
                                            ReportedName = sourceResult.ReportedName,
                                            Reportable = sourceResult.Reportable,
                                            DetectionLimit = sourceResult.DetectionLimit,
                                            ResultIncrement = sourceResult.ResultIncrement,
                                            SignificantFigure = sourceResult.SignificantFigure,
                                            PrintWorkSheet = sourceResult.PrintWorkSheet,
                                            WeightColumn = sourceResult.WeightColumn,
                                            AllowNegatives = sourceResult.AllowNegatives,
                                            ReportOrder = sourceResult.ReportOrder,
                                            Flags = sourceResult.Flags,
                                            AppliedEquation = sourceResult.AppliedEquation,
                                            StatusID = sourceResult.StatusID,
                                            LastUpdatedOn = null,
                                            LastUpdatedBy = string.Empty,
                                            CreatedOn = createdOn,
                                            CreatedBy = createdBy,
                                            StandardID = sourceResult.StandardID,
                                            InstrumentRawData = sourceResult.InstrumentRawData,
                                            InstrumentRawDataUnit = sourceResult.InstrumentRawDataUnit,
                                            TestID = clonedTest.TestID,
                                            CatchWeight = sourceResult.CatchWeight,
                                            RepDetectionLimit = sourceResult.RepDetectionLimit,
                                            RepResultIncrement = sourceResult.RepResultIncrement,
                                            RepSignificantFigure = sourceResult.RepSignificantFigure,
                                            RepUnitID = sourceResult.RepUnitID,
                                            RepReportedName = sourceResult.RepReportedName,
                                            DisplayFormat = sourceResult.DisplayFormat,
                                            ReportedFormat = sourceResult.ReportedFormat,
                                            EquationText = sourceResult.EquationText,
                                            MinDLDisplay = sourceResult.MinDLDisplay,
                                            MaxDLDisplay = sourceResult.MaxDLDisplay,
                                            MinDL = sourceResult.MinDL,
                                            MaxDL = sourceResult.MaxDL,
                                            WorksheetOrder = sourceResult.WorksheetOrder
                                        };
                                        creatingResults.Add(newResult);
                                    }

                                    if (creatingResults.Count > 0)
                                    {
                                        // The inserted results replace the list so their new
                                        // ResultIDs are available for the unit and spec-limit
                                        // copies that follow.
                                        creatingResults = resultService.InsertManyResults(creatingResults);
                                        if (creatingResults is not null && creatingResults.Count > 0)
                                        {
                                            #region Copy Result Additional Units

                                            ResultAdditionalUnitService resultAdditionalUnitService =
                                                new ResultAdditionalUnitService();
                                            // Additional units are read by the ResultIDs of the
                                            // source results. Each unit is traced from result to
                                            // test to sample, then to the cloned sample, and from
                                            // test to cloned test through the id map.
                                            List<ResultAdditionalUnitSO> sourceResultAdditionalUnits =
                                                resultAdditionalUnitService.GetManyResultAdditionalUnitsByField(
                                                    sourceResults.Select(r => r.ResultID.ToString()).ToList(),
                                                    "ResultID", "");
                                            if (sourceResultAdditionalUnits is not null &&
                                                sourceResultAdditionalUnits.Count > 0)
                                            {
                                                List<ResultAdditionalUnitSO> creatingResultAdditionalUnits =
                                                    new List<ResultAdditionalUnitSO>();
                                                foreach (var sourceResultAdditionalUnit in
                                                         sourceResultAdditionalUnits)
                                                {
                                                    ResultSO sourceResult = sourceResults?.Find(r =>
                                                        r.ResultID == sourceResultAdditionalUnit.ResultID);
                                                    TestSO sourceTest = sourceTests?.Find(t =>
                                                        t.TestID == sourceResult?.TestID);
                                                    SampleSO sourceSample =
                                                        sourceSamples?.Find(s => s.SampleID == sourceTest?.SampleID);
                                                    SampleSO clonedSample =
                                                        createdSamples?.Find(s =>
                                                            s.OldSampleID == sourceSample?.SampleID);
                                                    TestSO clonedTest = null;
                                                    if (sourceTest is not null)
                                                    {
                                                        if (sourceClonedTestIDs.TryGetValue(sourceTest.TestID,
                                                                out var clonedTestID))
                                                        {
                                                            clonedTest = creatingTests?.Find(t =>
                                                                t.TestID == clonedTestID);
                                                        }
                                                    }

                                                    // The cloned result is the first one on the cloned
                                                    // sample and test with the source result's
                                                    // DigestCode and ElementSymbol. If any step of the
                                                    // trace is missing, the null-conditional chain
                                                    // yields null, the match fails, and the unit is
                                                    // skipped.
                                                    ResultSO clonedResult = creatingResults?.Find(r =>
                                                        r.SampleID == clonedSample?.SampleID
                                                        && r.TestID == clonedTest?.TestID &&
                                                        r.DigestCode == sourceResult?.DigestCode
                                                        && r.ElementSymbol == sourceResult?.ElementSymbol);
                                                    if (clonedResult is not null)
                                                    {
                                                        ResultAdditionalUnitSO newResultAdditionalUnit =
                                                            new ResultAdditionalUnitSO()
                                                            {
                                                                ResultAdditionalUnitID = -1,
                                                                ResultID = clonedResult.ResultID,
                                                                UnitID = sourceResultAdditionalUnit.UnitID,
                                                                DisplayFormat = sourceResultAdditionalUnit.DisplayFormat,
                                                                MinDL = sourceResultAdditionalUnit.MinDL,
                                                                MinDLDisplay = sourceResultAdditionalUnit.MinDLDisplay,
                                                                MaxDL = sourceResultAdditionalUnit.MaxDL,
                                                                MaxDLDisplay = sourceResultAdditionalUnit.MaxDLDisplay,
                                                                Flags = sourceResultAdditionalUnit.Flags,
                                                                Active = sourceResultAdditionalUnit.Active,
                                                                CreatedOn = createdOn,
                                                                CreatedBy = createdBy,
                                                                LastUpdatedOn = null,
                                                                LastUpdatedBy = string.Empty
                                                            };
                                                        creatingResultAdditionalUnits.Add(
                                                            newResultAdditionalUnit);
                                                    }
                                                }

                                                if (creatingResultAdditionalUnits.Count > 0)
                                                {
                                                    resultAdditionalUnitService.InsertManyResultAdditionalUnit(
                                                        creatingResultAdditionalUnits);
                                                }
                                            }

                                            #endregion

                                            #region Copy Result Spec Limits

                                            // Spec limits of the source results are copied with
                                            // the same trace and matching rules as the additional
                                            // units, keyed to the cloned ResultID and given fresh
                                            // audit fields.
                                            ResultSpecLimitService resultSpecLimitService =
                                                new ResultSpecLimitService();
                                            List<ResultSpecLimitSO> sourceResultSpecLimits =
                                                resultSpecLimitService
                                                    .GetManyResultSpecLimitByResultID(
                                                        sourceResults.Select(r => r.ResultID.ToString()).ToList(),
                                                        null);
                                            if (sourceResultSpecLimits is not null &&
                                                sourceResultSpecLimits.Count > 0)
                                            {
                                                List<ResultSpecLimitSO> creatingResultSpecLimits =
                                                    new List<ResultSpecLimitSO>();
                                                foreach (var sourceResultSpecLimit in sourceResultSpecLimits)
                                                {
                                                    ResultSO sourceResult = sourceResults?.Find(r =>
                                                        r.ResultID == sourceResultSpecLimit.ResultID);
                                                    TestSO sourceTest = sourceTests?.Find(t =>
                                                        t.TestID == sourceResult?.TestID);
                                                    SampleSO sourceSample =
                                                        sourceSamples?.Find(s => s.SampleID == sourceTest?.SampleID);
                                                    SampleSO clonedSample =
                                                        createdSamples?.Find(s =>
                                                            s.OldSampleID == sourceSample?.SampleID);
                                                    TestSO clonedTest = null;
                                                    if (sourceTest is not null)
                                                    {
                                                        if (sourceClonedTestIDs.TryGetValue(sourceTest.TestID,
                                                                out var clonedTestID))
                                                        {
                                                            clonedTest = creatingTests?.Find(t =>
                                                                t.TestID == clonedTestID);
                                                        }
                                                    }

                                                    // Matched on the same four keys as the units above,
                                                    // so two results of one test that share DigestCode
                                                    // and ElementSymbol resolve to the first cloned one.
                                                    ResultSO clonedResult = creatingResults?.Find(r =>
                                                        r.SampleID == clonedSample?.SampleID
                                                        && r.TestID == clonedTest?.TestID &&
                                                        r.DigestCode == sourceResult?.DigestCode
                                                        && r.ElementSymbol == sourceResult?.ElementSymbol);
                                                    if (clonedResult is not null)
                                                    {
                                                        ResultSpecLimitSO newResultSpecLimit =
                                                            new ResultSpecLimitSO()
                                                            {
                                                                ResultSpecLimitID = -1,
                                                                ResultID = clonedResult.ResultID,
                                                                SpecID = sourceResultSpecLimit.SpecID,
                                                                SpecVersionNo = sourceResultSpecLimit.SpecVersionNo,
                                                                SpecName = sourceResultSpecLimit.SpecName,
                                                                SpecElementLimitID =
                                                                    sourceResultSpecLimit.SpecElementLimitID,
                                                                Operator1 = sourceResultSpecLimit.Operator1,
                                                                Operand1 = sourceResultSpecLimit.Operand1,
                                                                Operand1Type = sourceResultSpecLimit.Operand1Type,
                                                                OperatorBitwise = sourceResultSpecLimit.OperatorBitwise,
                                                                Operator2 = sourceResultSpecLimit.Operator2,
                                                                Operand2 = sourceResultSpecLimit.Operand2,
                                                                Operand2Type = sourceResultSpecLimit.Operand2Type,
                                                                UnitID = sourceResultSpecLimit.UnitID,
                                                                Comment = sourceResultSpecLimit.Comment,
                                                                Equation = sourceResultSpecLimit.Equation,
                                                                Flags = sourceResultSpecLimit.Flags,
                                                                LimitTypeID = sourceResultSpecLimit.LimitTypeID,
                                                                ReportFormat = sourceResultSpecLimit.ReportFormat,
                                                                ReportFormatPriority =
                                                                    sourceResultSpecLimit.ReportFormatPriority,
                                                                ConditionAlias = sourceResultSpecLimit.ConditionAlias,
                                                                CreatedOn = createdOn,
                                                                CreatedBy = createdBy,
                                                                LastUpdatedOn = null,
                                                                LastUpdatedBy = string.Empty
                                                            };
                                                        creatingResultSpecLimits.Add(newResultSpecLimit);
                                                    }
                                                }

                                                if (creatingResultSpecLimits.Count > 0)
                                                {
                                                    resultSpecLimitService.InsertManyResultSpecLimit(
                                                        creatingResultSpecLimits);
                                                }
                                            }

                                            #endregion
                                        }
                                    }
                                }

                                #endregion
                            }
                            #endregion
                        }

                    }
                }


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // Holds the samples returned by InsertSamplesByXML, or the empty starting list when
            // there were no ids or no source samples.
            return createdSamples;
        }

        #region GetSampleOPBySampleID
        /// <summary>
        /// Reads only the SampleOP row, so the returned object has the SampleOP fields set and its
        /// Sample-only fields left at their defaults.
        /// </summary>
        public SampleOPSO GetSampleOPBySampleID(long id)
        {
            SampleOPSO _opSO = new SampleOPSO();
            try
            {
                SampleOPDataController _opDC = new SampleOPDataController();
                SampleOP _opBE = _opDC.GetOne(id);
                // If GetOne returns null, the translator returns early and an empty SampleOPSO
                // comes back instead of null.
                TranslateSampleOPBusinessEntityToServiceObject(_opBE, ref _opSO);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _opSO;
        }
        #endregion

        #region GetManySampleOP
        /// <summary>
        /// Returns SampleOP fields only, for the distinct ids given. A null list passes a null
        /// sequence to string.Join, which throws ArgumentNullException; that exception is logged
        /// and rethrown.
        /// </summary>
        public List<SampleOPSO> GetManySampleOP(List<long> id)
        {
            List<SampleOPSO> _opSOList = new();
            try
            {
                SampleOPDataController _opDC = new();
                // Duplicate ids are removed before joining, so 4, 4, 7 becomes '4,7'.
                List<SampleOP> _opBEList = _opDC.GetManySampleOPsBySampleIDs(string.Join(",", id?.Distinct()));

                foreach (var _opItem in _opBEList)
                {
                    SampleOPSO _opSO = new SampleOPSO();
                    TranslateSampleOPBusinessEntityToServiceObject(_opItem, ref _opSO);
                    _opSOList.Add(_opSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _opSOList;
        }
        #endregion

        #region GetManySampleOPByJobID
        /// <summary>
        /// Loads the job's Sample rows and SampleOP rows separately and joins them by SampleID. The
        /// SampleOP rows drive the output, so a Sample without a SampleOP row is left out, while a
        /// SampleOP row without a Sample row keeps only its SampleOP fields. The notes of all
        /// listed samples come from one query.
        /// </summary>
        public List<SampleOPSO> GetManySampleOPByJobID(long jobID)
        {
            List<SampleOPSO> _opSOList = new List<SampleOPSO>();
            try
            {
                var sampleDataController = new SampleDataController();
                List<Sample> stList = sampleDataController.GetSamplesByJobID(jobID);

                #region BusinessEntity
                SampleOPDataController _opDC = new SampleOPDataController();
                List<SampleOP> _opBEList = _opDC.GetManyByJobID(jobID);
                #endregion
                SampleService sampleServiceController = new SampleService();

                /* Added for Notes */
                var notes = new NoteService().GetManyNotesByField(_opBEList
                    .Select(x => $"{nameof(Sample)}.{x.SampleID}").ToList(),
                    nameof(Note.BelongsTo));

                foreach (var _opItem in _opBEList)
                {
                    SampleOPSO _opSO = new SampleOPSO();

                    // sampleSo and _opSO are the same instance, so the Sample translation fills
                    // the object that is later added to the list.
                    SampleSO sampleSo = _opSO;
                    var st = stList?.Find(s => s.SampleID == _opItem.SampleID);
                    if (st is not null)
                    {
                        sampleServiceController.TranslateBusinessEntityToServiceObject(st, ref sampleSo);
                    }


                    // Runs after the Sample translation, so for any field both translators set,
                    // such as SampleID, the audit fields and ActionRequired, the SampleOP value
                    // stays; Flags is replaced only when the SampleOP value is not null.
                    TranslateSampleOPBusinessEntityToServiceObject(_opItem, ref _opSO);

                    /* Added for Notes */
                    foreach (var noteSO in notes.Where(x =>
                                 $"{nameof(Sample)}.{_opItem.SampleID}"
                                     .Equals(x.BelongsTo, StringComparison.OrdinalIgnoreCase)))
                    {
                        // Notes are matched on 'Sample.<id>' ignoring case. When a sample has
                        // several notes of one type, the last one in the list sets the remark, and
                        // notes of any other type are ignored.
                        switch (noteSO.NoteTypeID)
                        {
                            case COARemarkNoteType:
                                _opSO.COARemark = noteSO.NoteText;
                                break;
                            case TestingRemarkNoteType:
                                _opSO.TestingRemark = noteSO.NoteText;
                                break;
                            case WorkSheetNoteType:
                                _opSO.WorksheetNote = noteSO.NoteText;
                                break;
                        }
                    }
                    _opSOList.Add(_opSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _opSOList;
        }
        #endregion

        #region GetAllSampleOP
        /// <summary>
        /// Returns every SampleOP row with only its SampleOP fields; no Sample rows or notes are
        /// loaded.
        /// </summary>
        public List<SampleOPSO> GetAllSampleOP()
        {
            List<SampleOPSO> _opSOList = new List<SampleOPSO>();
            try
            {
                #region BusinessEntity
                SampleOPDataController _opDC = new SampleOPDataController();
                List<SampleOP> _opBEList = _opDC.GetAll();
                #endregion

                foreach (var _opItem in _opBEList)
                {
                    SampleOPSO _opSO = new SampleOPSO();
                    TranslateSampleOPBusinessEntityToServiceObject(_opItem, ref _opSO);
                    _opSOList.Add(_opSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return _opSOList;
        }
        #endregion

        #region SampleOPSearch
        public List<SampleOPSO> SampleOPSearch(WCFSearchParameter parameter)
        {
            try
            {
                List<SampleOPSO> _opSOList = new List<SampleOPSO>();

                #region BusinessEntity
                SampleOPDataController _opDC = new SampleOPDataController();
                var _opBEList = _opDC.Search(parameter);
                #endregion
                SampleService sampleServiceController = new SampleService();

                /* Added for Sample Service Object */
                var sampleDataController = new SampleDataController();
                // The SampleIDs are serialized as an indented JSON array, for example [ 3, 8 ]
                // spread over lines, so all matching Sample rows come back from one call.
                var stList = sampleDataController.GetManySamplesByJsonSampleIDs(JsonConvert.SerializeObject(_opBEList.Select(x => x.SampleID), Formatting.Indented));

                /* Added for Notes */
                var notes = new NoteService().GetManyNotesByField(_opBEList
                    .Select(x => $"{nameof(Sample)}.{x.SampleID}").ToList(),
                    nameof(Note.BelongsTo));

                foreach (var _opItem in _opBEList)
                {
                    SampleOPSO _opSO = new SampleOPSO();

                    /* Added for Sample Service Object */
                    SampleSO sampleSo = _opSO;
                    // A search hit whose Sample row is not found keeps only its SampleOP fields
                    // and its remarks.
                    var st = stList?.Find(s => s.SampleID == _opItem.SampleID);
                    if (st is not null)
                    {
                        sampleServiceController.TranslateBusinessEntityToServiceObject(st, ref sampleSo);
                    }

                    TranslateSampleOPBusinessEntityToServiceObject(_opItem, ref _opSO);

                    /* Added for Notes */
                    foreach (var noteSO in notes.Where(x =>
                                 $"{nameof(Sample)}.{_opItem.SampleID}"
                                     .Equals(x.BelongsTo, StringComparison.OrdinalIgnoreCase)))
                    {
                        switch (noteSO.NoteTypeID)
                        {
                            case COARemarkNoteType:
                                _opSO.COARemark = noteSO.NoteText;
                                break;
                            case TestingRemarkNoteType:
                                _opSO.TestingRemark = noteSO.NoteText;
                                break;
                            case WorkSheetNoteType:
                                _opSO.WorksheetNote = noteSO.NoteText;
                                break;
                        }
                    }

                    _opSOList.Add(_opSO);
                }

                return _opSOList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region GetManySampleOPsBySealNumber
        /// <summary>
        /// Finds samples by seal number and returns only those that also have a SampleOP row, in
        /// the order of the Sample results. A null list makes string.Join throw, and the exception
        /// is logged and rethrown.
        /// </summary>
        public List<SampleOPSO> GetManySampleOPsBySealNumber(List<string> sealNumbers)
        {
            List<SampleOPSO> _opSOList = new List<SampleOPSO>();

            try
            {

                #region BusinessEntity
                SampleDataController _stDC = new SampleDataController();
                SampleService sampleServiceController = new SampleService();
                List<Sample> _stBEList = _stDC.GetManySamplesBySealNumber(string.Join(",", sealNumbers));
                Dictionary<long, SampleOP> opList = new Dictionary<long, SampleOP>();
                if (_stBEList.Count > 0)
                {
                    // The SampleOP lookup is skipped when no samples were found. ToDictionary
                    // throws if that lookup returns two rows with the same SampleID.
                    opList = new SampleOPDataController().GetManySampleOPsBySampleIDs(string.Join(",", _stBEList.Select(x => x.SampleID).Distinct())).
                        ToDictionary(x => x.SampleID);
                }

                foreach (var st in _stBEList)
                {
                    // Each object is built from the translated SampleSO through the SampleOPSO
                    // constructor, and the SampleOP fields are added on top.
                    if (st is not null && opList.TryGetValue(st.SampleID, out var opBE))
                    {
                        SampleSO sampleSo = new SampleSO();
                        sampleServiceController.TranslateBusinessEntityToServiceObject(st, ref sampleSo);
                        var opObj = new SampleOPSO(sampleSo);
                        TranslateSampleOPBusinessEntityToServiceObject(opBE, ref opObj);

                        _opSOList.Add(opObj);
                    }
                }
                #endregion


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _opSOList;
        }
        #endregion

        #region GetManySampleOPBySampleIDs
        /// <summary>
        /// sampleIds is a comma-separated id list such as '5,9'. The Sample lookup receives it
        /// wrapped as the JSON array '[5,9]', and the SampleOP lookup receives it as given. Only
        /// samples present in both lookups are returned.
        /// </summary>
        public List<SampleOPSO> GetManySampleOPBySampleIDs(string sampleIds, List<string> extraParams)
        {
            List<SampleOPSO> _opSOList = new List<SampleOPSO>();

            try
            {
                #region BusinessEntity
                SampleDataController _stDC = new SampleDataController();
                string sampleIds2 = "[" + sampleIds + "]";

                List<Sample> _stBEList = _stDC.GetManySamplesByJsonSampleIDs(sampleIds2);
                if (_stBEList.Count > 0)
                {
                    Dictionary<long, SampleOP> opList = new SampleOPDataController().GetManySampleOPsBySampleIDs(sampleIds)
                        .ToDictionary(x => x.SampleID);

                    SampleService sampleServiceController = new SampleService();
                    foreach (var st in _stBEList)
                    {
                        if (opList.TryGetValue(st.SampleID, out var opBE))
                        {
                            SampleSO sampleSo = new SampleSO();
                            sampleServiceController.TranslateBusinessEntityToServiceObject(st, ref sampleSo);
                            var opSo = new SampleOPSO(sampleSo);
                            TranslateSampleOPBusinessEntityToServiceObject(opBE, ref opSo);
                            // extraParams must be non-null whenever a sample is found, since
                            // Contains is called on it. 'JobClients' adds one job client lookup
                            // per sample, keyed by BelongsTo 'Sample' and the id as text.
                            if (extraParams.Contains("JobClients"))
                            {
                                var jobClients = new JobClientService().GetJobClientByBelongsToAndRecordID(nameof(Sample),
                                    st.SampleID.ToString());
                                opSo.JobClients = jobClients;
                            }
                            _opSOList.Add(opSo);
                        }
                    }
                }
                #endregion


            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return _opSOList;
        }
        #endregion

        /// <summary>
        /// objectType selects whether ids are job ids or sample ids, because nameof(Job) and
        /// nameof(Sample) are the strings 'Job' and 'Sample'. Any other value leaves the Sample
        /// list empty, and the result is then empty. A null or empty id list returns an empty list
        /// before any lookup.
        /// </summary>
        public List<SampleOPSO> GetManySampleOPByIDs(List<long> ids, string objectType, List<string> options)
        {
            try
            {
                if (ids is null || ids.Count == 0)
                {
                    return new List<SampleOPSO>();
                }

                var oneItem = ids.Count == 1;
                var oneValue = ids.First();

                var sampleDataController = new SampleDataController();
                var sampleOPDataController = new SampleOPDataController();
                List<Sample> sampleBEList = new List<Sample>();
                // A single id uses the single-item lookup, while several ids are sent as one
                // indented JSON array, for example [ 5, 9 ] spread over lines.
                switch (objectType)
                {
                    case nameof(Job):
                        if (oneItem)
                            sampleBEList = sampleDataController.GetSamplesByJobID(oneValue);
                        else
                            sampleBEList =
                                sampleDataController.GetSamplesByManyJobIDs(JsonConvert.SerializeObject(ids, Formatting.Indented));
                        break;
                    case nameof(Sample):
                        if (oneItem)
                            sampleBEList = new List<Sample>
                            {
                                sampleDataController.GetOne(oneValue)
                            };
                        else
                            sampleBEList =
                                sampleDataController.GetManySamplesByJsonSampleIDs(JsonConvert.SerializeObject(ids, Formatting.Indented));
                        break;
                }

                // Only Sample rows that also have a SampleOP row reach the output, in the order of
                // the Sample list.
                var sampleIDs = sampleBEList.Select(x => x.SampleID);
                var sampleOpBeList =
                    sampleOPDataController.GetManySampleOPsBySampleIDs(string.Join(",", sampleIDs));
                var opSoList = new List<SampleOPSO>();
                var sampleService = new SampleService();
                // ToDictionary throws if two SampleOP rows share a SampleID.
                var sampleOpBeDict = sampleOpBeList.ToDictionary(x => x.SampleID);
                foreach (var st in sampleBEList)
                {
                    if (sampleOpBeDict.TryGetValue(st.SampleID, out var opBE))
                    {
                        var sampleSo = new SampleSO();
                        sampleService.TranslateBusinessEntityToServiceObject(st, ref sampleSo);
                        var opObj = new SampleOPSO(sampleSo);
                        TranslateSampleOPBusinessEntityToServiceObject(opBE, ref opObj);

                        opSoList.Add(opObj);
                    }
                }


                return opSoList;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary TestService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }

        #region UpdateSampleRemakrNotes
        /// <summary>
        /// Reads notes and writes nothing to the database. Every note for the given samples is
        /// fetched in one call, and their text is copied onto the passed objects in place. A remark
        /// with no matching note keeps the value it already had.
        /// </summary>
        public void UpdateSampleRemakrNotes(IList<SampleOPSO> samples)
        {
            /* Added for Notes */
            var notes = new NoteService().GetManyNotesByField(samples
                .Select(x => $"{nameof(Sample)}.{x.SampleID}").ToList(),
                nameof(Note.BelongsTo));

            foreach (var item in samples)
            {
                foreach (var noteSO in notes.Where(x =>
                             $"{nameof(Sample)}.{item.SampleID}"
                                 .Equals(x.BelongsTo, StringComparison.OrdinalIgnoreCase)))
                {
                    // When several notes of one type exist for a sample, the last one read sets
                    // the remark.
                    switch (noteSO.NoteTypeID)
                    {
                        case COARemarkNoteType:
                            item.COARemark = noteSO.NoteText;
                            break;
                        case TestingRemarkNoteType:
                            item.TestingRemark = noteSO.NoteText;
                            break;
                        case WorkSheetNoteType:
                            item.WorksheetNote = noteSO.NoteText;
                            break;
                    }
                }
            }
        }
        #endregion



        #region UpdateSampleOP
        /// <summary>
        /// Updates the Sample row and then the SampleOP row from the same entity, then queues the
        /// given notification events. The remark fields are not written here, unlike in
        /// UpdateManySampleOP.
        /// </summary>
        public void UpdateSampleOP(SampleOPSO sampleOPSO, List<NotificationTempQueueSO> notificationEvents = null)
        {
            try
            {
                SampleOP sampleOP = new SampleOP();
                Sample stBE = sampleOP;
                SampleService sampleServiceController = new SampleService();
                sampleServiceController.TranslateServiceObjectToBusinessEntity(sampleOPSO, ref stBE);
                TranslateSampleOPServiceObjectToBusinessEntity(sampleOPSO, ref sampleOP);

                // The Sample variable is the SampleOP entity seen as its base type, so both
                // updates receive the same object.
                new SampleDataController().UpdateOne(stBE);
                new SampleOPDataController().UpdateOne(sampleOP);

                new NotificationTempQueueService().PushNewNotificationTempQueueSos(notificationEvents);
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }



        /// <summary>
        /// For each sample this translates the object into one entity, collects its job clients and
        /// synchronises its three remark notes. After the loop, the Sample rows and then the
        /// SampleOP rows are updated in batch, the collected job clients are resent as updates, and
        /// the notification events are queued. Note writes happen one per call inside the loop,
        /// before the batch updates.
        /// </summary>
        public void UpdateManySampleOP(List<SampleOPSO> samples, List<NotificationTempQueueSO> notificationEvents = null)
        {
            try
            {
                List<Sample> sampleBEList = new();

                var sampleService = new SampleService();
                List<JobClientSO> jobClients = new();
                #region Note
                foreach (var item in samples)
                {
                    SampleOP sampleOP = new();
                    Sample stBE = sampleOP;
                    sampleService.TranslateServiceObjectToBusinessEntity(item, ref stBE);
                    TranslateSampleOPServiceObjectToBusinessEntity(item, ref sampleOP);

                    // Job clients from all samples go into one list, and that list is sent once
                    // after the loop.
                    if (item.JobClients is not null)
                        jobClients.AddRange(item.JobClients);

                    sampleBEList.Add(sampleOP);

                    var fromILSql = new ILSqlDataController();
                    var query =
                        $"SELECT NoteID, NoteTypeID from Note WHERE BelongsTo like 'Sample.{item.SampleID}'";

                    // Each row's Results holds the requested columns in the order asked for, so
                    // index 0 is read as NoteID and index 1 as NoteTypeID.
                    var ret = fromILSql.ExecuteQuery(query, new[] { "NoteID", "NoteTypeID" }, null);
                    // These flags record which remark types already have a note. For example, a
                    // sample with only a COA note gets that note updated, and its testing remark
                    // and worksheet note are inserted as new notes if their text is not blank.
                    var indicator1 = false;
                    var indicator2 = false;
                    var indicator3 = false;
                    if (ret != null && ret.Count > 0)
                    {
                        foreach (var item2 in ret)
                        {
                            var id = Convert.ToInt64(((object[])item2.Results)[0]);
                            var type = Convert.ToInt32(((object[])item2.Results)[1]);
                            switch (type)
                            {
                                case COARemarkNoteType:
                                    indicator1 = true;
                                    // An existing note is updated even when the remark is null;
                                    // its text then becomes an empty string and the note row
                                    // itself stays.
                                    var note1 = new Note
                                    {
                                        NoteID = id,
                                        LocationID = item.LocationID,
                                        BelongsTo = $"Sample.{item.SampleID}",
                                        NoteTypeID = COARemarkNoteType,
                                        NoteText = item.COARemark ?? string.Empty,
                                        LastUpdatedOn = item.LastUpdatedOn,
                                        LastUpdatedBy = item.LastUpdatedBy
                                    };
                                    new NoteDataController().UpdateOne(note1);
                                    break;
                                case TestingRemarkNoteType:
                                    indicator2 = true;
                                    var note2 = new Note
                                    {
                                        NoteID = id,
                                        LocationID = item.LocationID,
                                        BelongsTo = $"Sample.{item.SampleID}",
                                        NoteTypeID = TestingRemarkNoteType,
                                        NoteText = item.TestingRemark ?? string.Empty,
                                        LastUpdatedOn = item.LastUpdatedOn,
                                        LastUpdatedBy = item.LastUpdatedBy
                                    };
                                    new NoteDataController().UpdateOne(note2);
                                    break;
                                case WorkSheetNoteType:
                                    indicator3 = true;
                                    var note3 = new Note
                                    {
                                        NoteID = id,
                                        LocationID = item.LocationID,
                                        BelongsTo = $"Sample.{item.SampleID}",
                                        NoteTypeID = WorkSheetNoteType,
                                        NoteText = item.WorksheetNote ?? string.Empty,
                                        LastUpdatedOn = item.LastUpdatedOn,
                                        LastUpdatedBy = item.LastUpdatedBy
                                    };
                                    new NoteDataController().UpdateOne(note3);
                                    break;
                            }
                        }
                    }

                    // A missing note is created only for a non-blank remark, and its CreatedOn and
                    // CreatedBy are taken from the sample's LastUpdatedOn and LastUpdatedBy.
                    if (!indicator1 && !string.IsNullOrWhiteSpace(item.COARemark))
                    {
                        var note1 = new Note
                        {
                            LocationID = item.LocationID,
                            BelongsTo = $"Sample.{item.SampleID}",
                            NoteTypeID = COARemarkNoteType,
                            NoteText = item.COARemark,
                            CreatedOn = item.LastUpdatedOn,
                            CreatedBy = item.LastUpdatedBy
                        };
                        new NoteDataController().InsertOne(note1);
                    }
                    if (!indicator2 && !string.IsNullOrWhiteSpace(item.TestingRemark))
                    {
                        var note2 = new Note
                        {
                            LocationID = item.LocationID,
                            BelongsTo = $"Sample.{item.SampleID}",
                            NoteTypeID = TestingRemarkNoteType,
                            NoteText = item.TestingRemark ?? string.Empty,
                            CreatedOn = item.LastUpdatedOn,
                            CreatedBy = item.LastUpdatedBy
                        };
                        new NoteDataController().InsertOne(note2);
                    }
                    if (!indicator3 && !string.IsNullOrWhiteSpace(item.WorksheetNote))
                    {
                        var note3 = new Note
                        {
                            LocationID = item.LocationID,
                            BelongsTo = $"Sample.{item.SampleID}",
                            NoteTypeID = WorkSheetNoteType,
                            NoteText = item.WorksheetNote ?? string.Empty,
                            CreatedOn = item.LastUpdatedOn,
                            CreatedBy = item.LastUpdatedBy
                        };
                        new NoteDataController().InsertOne(note3);
                    }
                }
                #endregion

                // sampleBEList holds SampleOP instances typed as Sample, so the Cast back to
                // SampleOP succeeds and both updates receive the same entities.
                new SampleDataController().UpdateMany(sampleBEList);
                new SampleOPDataController().UpdateMany(sampleBEList.Cast<SampleOP>().ToList());

                // Changes the caller's job client objects in place to 'Update', and the processor
                // is called even when the list is empty.
                jobClients.ForEach(x=> x.ActionRequired = "Update");
                new JobClientService().ProcessManyJobClientXML(jobClients);
                #region Notification
                new NotificationTempQueueService().PushNewNotificationTempQueueSos(notificationEvents);
                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleOPService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
        #endregion

        #region ProcessManySampleOPXML
        /// <summary>
        /// Sends SampleOP entities to the XML processor without a transaction and without touching
        /// the Sample rows. The output follows the processor's result list and carries only
        /// SampleOP fields.
        /// </summary>
        public List<SampleOPSO> ProcessManySampleOPXML(List<SampleOPSO> items)
        {
            List<SampleOPSO> returnList = new List<SampleOPSO>();
            try
            {

                #region BusinessEntity
                List<SampleOP> list = new List<SampleOP>();
                foreach (SampleOPSO item in items)
                {
                    var objBE = new SampleOP();
                    TranslateSampleOPServiceObjectToBusinessEntity(item, ref objBE);
                    list.Add(objBE);
                }
                #endregion

                SampleOPDataController assetClientContactToReportDC = new SampleOPDataController();
                // Each input's ActionRequired is carried into its entity by the translator, so the
                // caller decides what the processor does with each row.
                List<SampleOP> respList = assetClientContactToReportDC.ProcessManySampleOPXML(list);
                #region ServiceObject
                foreach (var item in respList)
                {
                    SampleOPSO clientSampleSO = new SampleOPSO();
                    TranslateSampleOPBusinessEntityToServiceObject(item, ref clientSampleSO);
                    returnList.Add(clientSampleSO);
                }
                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            return returnList;
        }
        #endregion

        /// <summary>
        /// Splits samples by SampleID: ids below 1, such as 0 or -1, are inserted and the rest are
        /// updated. Inserts run one sample at a time, each a Sample row and then a SampleOP row,
        /// while updates run as two batches. The result lists the inserted samples and then the
        /// updated ones, sorted by SampleSequence.
        /// </summary>
        public List<SampleOPSO> SaveSamples(List<SampleOPSO> samples)
        {
            List<SampleOPSO> returnList = new List<SampleOPSO>();
            try
            {
                List<SampleOP> listToAdd = new List<SampleOP>();
                List<SampleOP> listToEdit = new List<SampleOP>();
                SampleService _sampleService = new SampleService();
                foreach (var item in samples)
                {
                    SampleOP sampleOpBE = new SampleOP();
                    Sample _opBE = sampleOpBE;
                    _sampleService.TranslateServiceObjectToBusinessEntity(item, ref _opBE);

                    //Again pass the sampleOPBE as reference to add OP specific data to sampleOpBE
                    TranslateSampleOPServiceObjectToBusinessEntity(item, ref sampleOpBE);

                    // The SampleOP translator has just copied SampleID from the service object, so
                    // this test uses the caller's id.
                    if (sampleOpBE.SampleID < 1)
                    {
                        listToAdd.Add(sampleOpBE);
                    }
                    else
                    {
                        listToEdit.Add(sampleOpBE);
                    }
                }

                SampleOPDataController _opDC = new SampleOPDataController();
                SampleDataController _stDC = new SampleDataController();
                List<SampleOP> addResult = new List<SampleOP>();

                #region new
                foreach (var sampleOp in listToAdd)
                {
                    // The Sample insert supplies the id, and the cast assignment puts it on the
                    // SampleOP entity before the SampleOP insert.
                    Sample _stResult_BE = _stDC.InsertOne(sampleOp); 
                    ((Sample)sampleOp).SampleID = _stResult_BE.SampleID;
                    SampleOP opResult = _opDC.InsertOne(sampleOp);
                    addResult.Add(opResult);
                }
                #endregion

                #region existing
                List<SampleOP> editResult = new List<SampleOP>();
                _stDC.UpdateMany(listToEdit.Cast<Sample>().ToList());
                _opDC.UpdateMany(listToEdit);
                // The update results are the entities that were sent, not rows read back, so
                // values set by the database during the update do not appear in the output.
                editResult.AddRange(listToEdit);
                #endregion

                #region ServiceObject

                foreach (var item in addResult)
                {
                    SampleOPSO opSO = new SampleOPSO();
                    SampleSO _stSO = (SampleSO)(opSO);
                    _sampleService.TranslateBusinessEntityToServiceObject(item, ref _stSO);
                    TranslateSampleOPBusinessEntityToServiceObject(item, ref opSO);
                    returnList.Add(opSO);
                }

                foreach (var item in editResult)
                {
                    SampleOPSO opSO = new SampleOPSO();
                    var _stSO = (SampleSO)(opSO);
                    _sampleService.TranslateBusinessEntityToServiceObject(item, ref _stSO);
                    TranslateSampleOPBusinessEntityToServiceObject(item, ref opSO);
                    returnList.Add(opSO);
                }
                #endregion
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // OrderBy is stable and puts null sequences first, so samples with equal or missing
            // sequence keep their inserted-before-updated order.
            return returnList.OrderBy(item => item.SampleSequence).ToList();
        }

        #region Copy From
        /// <summary>
        /// Copies the listed fields into a new SampleOPSO. Anything not listed here, such as
        /// SampleContainers, JobClients, RCount and ActionRequired, stays at its default on the
        /// copy. CloneSampleOPs overwrites many of these fields right after calling it.
        /// </summary>
        private SampleOPSO CopyFrom(SampleOPSO sourceSampleOP)
        {
            var sampleOpso = new SampleOPSO()
            {
                SampleID = sourceSampleOP.SampleID,
                OldSampleID = sourceSampleOP.OldSampleID,
                LocationID = sourceSampleOP.LocationID,
                JobID = sourceSampleOP.JobID,
                StatusID = sourceSampleOP.StatusID,
                SampleCategoryID = sourceSampleOP.SampleCategoryID,
                SampleBarcode = sourceSampleOP.SampleBarcode,
                ClientSampleNo = sourceSampleOP.ClientSampleNo,
                Prefix = sourceSampleOP.Prefix,
                Suffix = sourceSampleOP.Suffix,
                CatchWeight = sourceSampleOP.CatchWeight,
                Flags = sourceSampleOP.Flags,
                SampleSequence = sourceSampleOP.SampleSequence,
                LastUpdatedOn = sourceSampleOP.LastUpdatedOn,
                LastUpdatedBy = sourceSampleOP.LastUpdatedBy,
                CreatedOn = sourceSampleOP.CreatedOn,
                CreatedBy = sourceSampleOP.CreatedBy,
                JobSampleConfigurationID = sourceSampleOP.JobSampleConfigurationID,
                CTAT = sourceSampleOP.CTAT,
                EFD = sourceSampleOP.EFD,
                SpecType = sourceSampleOP.SpecType,
                EstTopSize = sourceSampleOP.EstTopSize,
                NumberOfBags = sourceSampleOP.NumberOfBags,
                SampleStation = sourceSampleOP.SampleStation,
                MassReceived = sourceSampleOP.MassReceived,
                SubmissionID = sourceSampleOP.SubmissionID,
                Description = sourceSampleOP.Description,
                TrainNumber = sourceSampleOP.TrainNumber,
                ConsignmentNumber = sourceSampleOP.ConsignmentNumber,
                NumberOfWagons = sourceSampleOP.NumberOfWagons,
                ReceivedOn = sourceSampleOP.ReceivedOn,
                ReceivedBy = sourceSampleOP.ReceivedBy,
                ApprovedOn = sourceSampleOP.ApprovedOn,
                ApprovedBy = sourceSampleOP.ApprovedBy,
                ReportedOn = sourceSampleOP.ReportedOn,
                ReportedBy = sourceSampleOP.ReportedBy,
                InvoicedOn = sourceSampleOP.InvoicedOn,
                InvoicedBy = sourceSampleOP.InvoicedBy,
                CancelledOn = sourceSampleOP.CancelledOn,
                CancelledBy = sourceSampleOP.CancelledBy,
                SampleMethod = sourceSampleOP.SampleMethod,
                InvoiceID = sourceSampleOP.InvoiceID,
                Shift = sourceSampleOP.Shift,
                VerifiedBy = sourceSampleOP.VerifiedBy,
                VerifiedOn = sourceSampleOP.VerifiedOn,
                SampleTonnage = sourceSampleOP.SampleTonnage,
                DumpStartDate = sourceSampleOP.DumpStartDate,
                DumpEndDate = sourceSampleOP.DumpEndDate,
                SampleingDate = sourceSampleOP.SampleingDate,
                StockpileNo = sourceSampleOP.StockpileNo,
                CoalCondition = sourceSampleOP.CoalCondition,
                CustProduct = sourceSampleOP.CustProduct,
                SampledBy = sourceSampleOP.SampledBy,
                Product = sourceSampleOP.Product,
                HoleNumber = sourceSampleOP.HoleNumber,
                FromDepth = sourceSampleOP.FromDepth,
                ToDepth = sourceSampleOP.ToDepth,
                LinearRecovery = sourceSampleOP.LinearRecovery,
                Seam = sourceSampleOP.Seam,
                Ply = sourceSampleOP.Ply,
                CoreSize = sourceSampleOP.CoreSize,
                Drum = sourceSampleOP.Drum,
                Easting = sourceSampleOP.Easting,
                Northing = sourceSampleOP.Northing,
                DispatchDate = sourceSampleOP.DispatchDate,
                Stage = sourceSampleOP.Stage,
                Priority = sourceSampleOP.Priority,
                ParentSampleID = sourceSampleOP.ParentSampleID,
                JobWorkflowID = sourceSampleOP.JobWorkflowID,
                Thickness = sourceSampleOP.Thickness,
                ComposedSampleIDs = sourceSampleOP.ComposedSampleIDs,
                CoreDiameter = sourceSampleOP.CoreDiameter,
                InitialMass = sourceSampleOP.InitialMass,
                Grade = sourceSampleOP.Grade,
                SampleStartTon = sourceSampleOP.SampleStartTon,
                SampleEndTon = sourceSampleOP.SampleEndTon,
                DepartmentID = sourceSampleOP.DepartmentID,
                SealNumber = sourceSampleOP.SealNumber,
                RetainedSealNumber = sourceSampleOP.RetainedSealNumber,
                SamplingPointID = sourceSampleOP.SamplingPointID,
                ProductID = sourceSampleOP.ProductID,
                ProductGradeID = sourceSampleOP.ProductGradeID,
                ProductSulphurContent = sourceSampleOP.ProductSulphurContent,
                VFBottle = sourceSampleOP.VFBottle,
                SentBy = sourceSampleOP.SentBy,
                SentOn = sourceSampleOP.SentOn,
                SentFrom = sourceSampleOP.SentFrom,
                LotRef = sourceSampleOP.LotRef,
                SourceSystemSampleID = sourceSampleOP.SourceSystemSampleID,
                DivisionID = sourceSampleOP.DivisionID,
                SampleTypeID = sourceSampleOP.SampleTypeID,
                AssetID = sourceSampleOP.AssetID,
                AssetNameOther = sourceSampleOP.AssetNameOther,
                ProductOther = sourceSampleOP.ProductOther,
                DueDate = sourceSampleOP.DueDate,
                DateCompleted = sourceSampleOP.DateCompleted,
                CompletedBy = sourceSampleOP.CompletedBy,
                FinalCondition = sourceSampleOP.FinalCondition,
                FinalConditionColor = sourceSampleOP.FinalConditionColor,
                Tag = sourceSampleOP.Tag,
                ChartSetID = sourceSampleOP.ChartSetID,
                BatchName = sourceSampleOP.BatchName,
                JobLocation = sourceSampleOP.JobLocation,
                SamplingType = sourceSampleOP.SamplingType,
                SampleSummary = sourceSampleOP.SampleSummary,
                SubmittedBy = sourceSampleOP.SubmittedBy,
                CollectionDate = sourceSampleOP.CollectionDate,
                CollectedBy = sourceSampleOP.CollectedBy,
                DeliveredBy = sourceSampleOP.DeliveredBy,
                DeliverTo = sourceSampleOP.DeliverTo,
                OperationType = sourceSampleOP.OperationType,
                SampleTiming = sourceSampleOP.SampleTiming,
                SampleCategory = sourceSampleOP.SampleCategory,
                HoldDays = sourceSampleOP.HoldDays,
                JobLocationOther = sourceSampleOP.JobLocationOther,
                COARemark = sourceSampleOP.COARemark,
                TestingRemark = sourceSampleOP.TestingRemark,
                WorksheetNote = sourceSampleOP.WorksheetNote,
                MaterialSafetyDataID = sourceSampleOP.MaterialSafetyDataID,
                DeliveredDate = sourceSampleOP.DeliveredDate
            };

            return sampleOpso;
        }
        #endregion


        #region Translate
        /// <summary>
        /// Copies the SampleOP fields onto an existing service object and leaves every other field
        /// on it as it was. If either argument is null it returns without changes, so read paths
        /// that pass a null entity get an unfilled object back.
        /// </summary>
        private void TranslateSampleOPBusinessEntityToServiceObject(SampleOP _objBE, ref SampleOPSO _objSO)
        {
            if (_objBE == null || _objSO == null)
                return;

            _objSO.RCount = _objBE.RCount;
            _objSO.SampleID = _objBE.SampleID;
            _objSO.JobLocation = _objBE.JobLocation;
            _objSO.SamplingType = _objBE.SamplingType;
            _objSO.SampleSummary = _objBE.SampleSummary;
            _objSO.SubmittedBy = _objBE.SubmittedBy;
            _objSO.CollectionDate = _objBE.CollectionDate;
            _objSO.CollectedBy = _objBE.CollectedBy;
            _objSO.DeliveredDate = _objBE.DeliveredDate;
            _objSO.DeliveredBy = _objBE.DeliveredBy;
            _objSO.DeliverTo = _objBE.DeliverTo;
            _objSO.OperationType = _objBE.OperationType;
            _objSO.SampleTiming = _objBE.SampleTiming;
            _objSO.SampleCategory = _objBE.SampleCategory;
            _objSO.JobLocationOther = _objBE.JobLocationOther;

            // A null Flags on the entity leaves the service object's Flags unchanged, keeping for
            // example the value the Sample translation set in the read paths.
            if (_objBE.Flags != null)
                _objSO.Flags = _objBE.Flags;
            _objSO.CreatedOn = _objBE.CreatedOn;
            _objSO.CreatedBy = _objBE.CreatedBy;
            _objSO.LastUpdatedOn = _objBE.LastUpdatedOn;
            _objSO.LastUpdatedBy = _objBE.LastUpdatedBy;
            _objSO.MaterialSafetyDataID = _objBE.MaterialSafetyDataID;
            _objSO.ActionRequired = _objBE.ActionRequired;
        }

        /// <summary>
        /// Copies the SampleOP fields from the service object onto an existing entity. If either
        /// argument is null it returns without changes, which leaves the entity with only what the
        /// Sample translation gave it.
        /// </summary>
        public void TranslateSampleOPServiceObjectToBusinessEntity(SampleOPSO _objSO, ref SampleOP _objBE)
        {
            if (_objBE == null || _objSO == null)
                return;

            _objBE.RCount = _objSO.RCount;
            _objBE.SampleID = _objSO.SampleID;
            _objBE.JobLocation = _objSO.JobLocation;
            _objBE.SamplingType = _objSO.SamplingType;
            _objBE.SampleSummary = _objSO.SampleSummary;
            _objBE.SubmittedBy = _objSO.SubmittedBy;
            _objBE.CollectionDate = _objSO.CollectionDate;
            _objBE.CollectedBy = _objSO.CollectedBy;
            _objBE.DeliveredDate = _objSO.DeliveredDate;
            _objBE.DeliveredBy = _objSO.DeliveredBy;
            _objBE.DeliverTo = _objSO.DeliverTo;
            _objBE.OperationType = _objSO.OperationType;
            _objBE.SampleTiming = _objSO.SampleTiming;
            _objBE.SampleCategory = _objSO.SampleCategory;
            _objBE.JobLocationOther = _objSO.JobLocationOther;
            // Unlike the reverse translator, Flags is copied even when null, so it always replaces
            // what the Sample translation put on the shared entity.
            _objBE.Flags = _objSO.Flags;
            _objBE.CreatedOn = _objSO.CreatedOn;
            _objBE.CreatedBy = _objSO.CreatedBy;
            _objBE.LastUpdatedOn = _objSO.LastUpdatedOn;
            _objBE.LastUpdatedBy = _objSO.LastUpdatedBy;
            _objBE.MaterialSafetyDataID = _objSO.MaterialSafetyDataID;
            _objBE.ActionRequired = _objSO.ActionRequired;
        }
        #endregion
    }
}
