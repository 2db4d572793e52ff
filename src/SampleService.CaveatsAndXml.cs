/*
 * Copies caveats from work items, preformed header details and samples onto newly inserted tests
 * and samples, and wraps several sample persistence calls. The caveat path groups new tests by
 * work item and loads each work item's preformed header details. It then runs one JSON search for
 * caveats attached to those work items, header details and samples. Matching caveats are cloned
 * onto tests (by test code) and onto samples that have no caveat yet, and the clones are saved in
 * one batch. Translations are then copied onto the saved clones, found through the source caveat
 * ID kept in LastUpdatedBy. The remaining methods translate service objects to business entities,
 * call a data controller, translate the results back, and log and rethrow any exception.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class SampleService
    {
        /// <summary>
        /// Converts each Test entity to a TestSO and hands the list to the TestSO overload, which
        /// does all the work. A null or empty list returns before anything is converted.
        /// </summary>
        public void InsertCaveatFromWorkItemToNewTests(IList<Test> insertedTests, DbTransaction dbTransaction = null)
        {
            if (insertedTests == null || insertedTests.Count <= 0)
            {
                return;
            }

            List<TestSO> testSOs = new List<TestSO>();

            TestService testService = new TestService();
            foreach (Test insertedTest in insertedTests)
            {
                TestSO insertedTestSO = new TestSO();
                testService.TranslateTestBusinessEntityToServiceObject(insertedTest, ref insertedTestSO);

                testSOs.Add(insertedTestSO);
            }

            InsertCaveatFromWorkItemToNewTests(testSOs, dbTransaction);
        }

        /// <summary>
        /// Every database call here receives dbTransaction, so when a transaction is given, the
        /// searches and inserts all share it. A null or empty list, or new tests without any usable
        /// work item, end the method without writing anything.
        /// </summary>
        public void InsertCaveatFromWorkItemToNewTests(IList<TestSO> insertedTests, DbTransaction dbTransaction = null)
        {
            if (insertedTests == null || insertedTests.Count <= 0)
            {
                return;
            }

            ObjectToCaveatService objectToCaveatService = new ObjectToCaveatService();
            List<ObjectToCaveat> objectToCaveatsNeedProcess = new List<ObjectToCaveat>();

            Dictionary<int, IList<long>> distinctDictionaryWorkItemIdsAndHisSampleIds = new Dictionary<int, IList<long>>();
            Dictionary<int, IList<PreFormedHeaderDetail>> dictionaryWorkItemIdsAndHisCaveatIds = new Dictionary<int, IList<PreFormedHeaderDetail>>();
            Dictionary<int, IList<TestSO>> dictionaryWorkItemIdsAndTheirNewTests = new Dictionary<int, IList<TestSO>>();

            // Sample caveats created below take their creator and timestamp from the first test
            // only. Test caveats instead use each test's own CreatedBy and CreatedOn.
            string createdBy = insertedTests.First().CreatedBy;
            DateTime? createdOn = insertedTests.First().CreatedOn;

            // Tests whose WorkItemID is null or not positive form groups that are skipped, so they
            // never receive caveats.
            foreach (IGrouping<int?, TestSO> itemsGroupedByWorkItemID in insertedTests.GroupBy(x => x.WorkItemID))
            {
                if (itemsGroupedByWorkItemID.Key == null || itemsGroupedByWorkItemID.Key <= 0)
                {
                    continue;
                }

                int workItemID = itemsGroupedByWorkItemID.Key.Value;

                // Sample IDs are made distinct per work item. For example, three new tests on
                // sample 100 and one on sample 101 under work item 7 give [100, 101].
                distinctDictionaryWorkItemIdsAndHisSampleIds[workItemID] = itemsGroupedByWorkItemID.Select(x => x.SampleID).Distinct().ToList();
                dictionaryWorkItemIdsAndTheirNewTests[workItemID] = itemsGroupedByWorkItemID.ToList();

                // This runs one header-detail query per work item, passing that single ID as text.
                // Every valid work item gets a dictionary entry, even if the list it gets is
                // empty.
                PreFormedHeaderDetailDataController preFormedHeaderDetailDataController = new PreFormedHeaderDetailDataController();
                IList<PreFormedHeaderDetail> preformedHeaderDetails = preFormedHeaderDetailDataController.GetManyByPreformedHeaderIDs(workItemID.ToString());
                
                dictionaryWorkItemIdsAndHisCaveatIds[workItemID] = preformedHeaderDetails;
            }

            List<ObjectToCaveatSO> sampleCaveats = new List<ObjectToCaveatSO>();

            // search caveats base on sample ids
            // only do this when there are sample existing and work item existing
            if (dictionaryWorkItemIdsAndHisCaveatIds.Count > 0)
            {
                // note: in case of cross program, the sample id may be duplicated, so we need to follow sample id and work item id
                var distinctParameters = dictionaryWorkItemIdsAndHisCaveatIds.Keys.Select(x => new { belongsTo = ObjectToCaveat.WorkItemBelongsTo, recordID = x.ToString() }).Union(
                                            dictionaryWorkItemIdsAndHisCaveatIds.Values.SelectMany(x => x).Select(x => new { belongsTo = ObjectToCaveat.PreFormedHeaderDetailBelongsTo, recordID = x.PreFormedHeaderID.ToString() })).Union(
                                            distinctDictionaryWorkItemIdsAndHisSampleIds.Values.SelectMany(x => x).Select(x => new { belongsTo = "Sample", recordID = x.ToString() })
                                            ).ToList();

                // Union drops repeated entries because anonymous objects compare by value. For
                // example, work item 7 with samples 100 and 101 and a header detail whose
                // PreFormedHeaderID is 7 yields four entries: work item "7", header detail "7",
                // Sample "100" and Sample "101". Header-detail entries use PreFormedHeaderID, not
                // the detail's own ID.
                string json = JsonConvert.SerializeObject(distinctParameters, Formatting.Indented);

                // A null result leaves sampleCaveats as the empty list, so the early return below
                // handles it.
                List<ObjectToCaveatSO> objectToCaveatsSO = JsonDataService.Search<ObjectToCaveatSO>("ObjectToCaveat.GetObjectToCaveatsByBelongsToAndRecorIDs", json, dbTransaction);

                if (objectToCaveatsSO != null)
                {
                    sampleCaveats = objectToCaveatsSO;
                }
            }

            // Without any source caveat there is nothing to copy, and the translation search is
            // not run.
            if (sampleCaveats.Count <= 0)
            {
                return;
            }

            List<ObjectTranslationSO> sampleCaveatTranslations = new List<ObjectTranslationSO>();

            // search caveat translations
            if (sampleCaveats.Count > 0)
            {
                // One search entry is built per found caveat, keyed by its ObjectToCaveatID as
                // text, so translations for all three kinds of source caveat come back in a single
                // call.
                var distinctIDsCaveatIds = sampleCaveats.Select(x => new { belongsTo = "ObjectToCaveat", recordID = x.ObjectToCaveatID.ToString() }).ToList();

                string json = JsonConvert.SerializeObject(distinctIDsCaveatIds, Formatting.Indented);

                List<ObjectTranslationSO> objectTranslationsSO = JsonDataService.Search<ObjectTranslationSO>("ObjectTranslation.GetObjectTranslationsByBelongsToAndRecordIDs", json, dbTransaction);

                if (objectTranslationsSO != null)
                {
                    sampleCaveatTranslations = objectTranslationsSO;
                }
            }

            // Header-detail caveats go to tests, not samples. A test gets a copy only when a
            // header detail of its own work item points at the caveat and has the same TestCode as
            // the test.
            List<ObjectToCaveatSO> preformedHeaderDetailCaveats = sampleCaveats.Where(item => item.BelongsTo == ObjectToCaveat.PreFormedHeaderDetailBelongsTo).ToList();

            if (preformedHeaderDetailCaveats.Count > 0)
            {
                foreach (KeyValuePair<int, IList<PreFormedHeaderDetail>> workItemIDsAndCaveatIDsKVP in dictionaryWorkItemIdsAndHisCaveatIds)
                {
                    IList<TestSO> newTests;
                    if (dictionaryWorkItemIdsAndTheirNewTests.TryGetValue(workItemIDsAndCaveatIDsKVP.Key, out newTests))
                    {
                        foreach (ObjectToCaveatSO preFormedHeaderDetailCaveat in preformedHeaderDetailCaveats)
                        {
                            // For example, if caveat 55 is referenced by a header detail with
                            // TestCode "PH", and work item 7 has two new "PH" tests, two test
                            // caveats are produced from caveat 55.
                            foreach (PreFormedHeaderDetail preformedHeaderDetail in workItemIDsAndCaveatIDsKVP.Value.Where(x => x.ObjectToCaveatID == preFormedHeaderDetailCaveat.ObjectToCaveatID))
                            {
                                foreach (TestSO newTest in newTests.Where(x => x.TestCode == preformedHeaderDetail.TestCode))
                                {
                                    ObjectToCaveat caveat = new ObjectToCaveat();
                                    objectToCaveatService.TranslateObjectToCaveatServiceObjectToBusinessEntity(preFormedHeaderDetailCaveat, ref caveat);

                                    // The copy takes all its content from the source caveat, and
                                    // then its ID, owner and audit fields are replaced so that it
                                    // becomes a new row on the test.
                                    caveat.ObjectToCaveatID = -1;
                                    caveat.BelongsTo = "Test";
                                    caveat.RecordID = newTest.TestID.ToString();
                                    caveat.CreatedOn = newTest.CreatedOn;
                                    caveat.CreatedBy = newTest.CreatedBy;
                                    // LastUpdatedBy keeps the source caveat's ID as text. The
                                    // translation step below relies on it to find which
                                    // translations belong to each saved copy, so changing this
                                    // value breaks translation copying.
                                    caveat.LastUpdatedBy = preFormedHeaderDetailCaveat.ObjectToCaveatID.ToString();
                                    caveat.ActionRequired = "Insert";
                                    objectToCaveatsNeedProcess.Add(caveat);
                                }
                            }
                        }
                    }
                }
            }

            // Work-item caveats go to every distinct sample of that work item's new tests. The
            // only exception is a sample that already appears as the RecordID of a caveat returned
            // with BelongsTo "Sample".
            if (distinctDictionaryWorkItemIdsAndHisSampleIds.Count > 0)
            {
                List<ObjectToCaveatSO> workItemCaveats = sampleCaveats.Where(item => item.BelongsTo == ObjectToCaveat.WorkItemBelongsTo).ToList();
                List<ObjectToCaveatSO> existingSampleCaveats = sampleCaveats.Where(item => item.BelongsTo == "Sample").ToList();

                if (workItemCaveats.Count > 0)
                {
                    foreach (ObjectToCaveatSO workItemCaveat in workItemCaveats)
                    {
                        int workItemId;
                        IList<long> sampleIds;
                        // The RecordID is text, so it is parsed back to the work item ID. If it
                        // fails to parse or matches no grouped work item, that caveat is skipped.
                        if (int.TryParse(workItemCaveat.RecordID, out workItemId) && distinctDictionaryWorkItemIdsAndHisSampleIds.TryGetValue(workItemId, out sampleIds))
                        {
                            foreach (long sampleId in sampleIds)
                            {
                                // A sample that already has a caveat returned with BelongsTo
                                // "Sample" and a RecordID equal to the sample ID gets no work item
                                // caveat. The check compares only IDs, not caveat content.
                                if (!existingSampleCaveats.Any(checkItem => checkItem.RecordID == sampleId.ToString()))
                                {
                                    ObjectToCaveat caveat = new ObjectToCaveat();
                                    objectToCaveatService.TranslateObjectToCaveatServiceObjectToBusinessEntity(workItemCaveat, ref caveat);

                                    caveat.ObjectToCaveatID = -1;
                                    caveat.BelongsTo = "Sample";
                                    caveat.RecordID = sampleId.ToString();
                                    caveat.CreatedOn = createdOn;
                                    caveat.CreatedBy = createdBy;
                                    // As for test caveats, the source work-item caveat ID is
                                    // stored here so that its translations can be matched after
                                    // the save.
                                    caveat.LastUpdatedBy = workItemCaveat.ObjectToCaveatID.ToString();
                                    caveat.ActionRequired = "Insert";
                                    objectToCaveatsNeedProcess.Add(caveat);
                                }
                            }
                        }
                    }
                }
            }

            // Nothing to save means no batch call and no translation copies.
            if (objectToCaveatsNeedProcess.Count <= 0)
            {
                return;
            }

            ObjectToCaveatDataController objectToCaveatDataController = new ObjectToCaveatDataController();
            // The translations below are matched through LastUpdatedBy on the returned rows and
            // attached through their ObjectToCaveatID. The returned list must therefore carry both
            // the source ID and the saved row's ID.
            List<ObjectToCaveat> result_objectToCaveats = objectToCaveatDataController.ProcessManyObjectToCaveatXML(objectToCaveatsNeedProcess, dbTransaction);

            // Translations are copied only if the source caveats had any. Each one is cloned once
            // per saved copy whose LastUpdatedBy equals its RecordID.
            if (sampleCaveatTranslations.Count > 0)
            {
                ObjectTranslationService objectTranslationService = new ObjectTranslationService();
                List<ObjectTranslation> objectTranslationsNeedAdd = new List<ObjectTranslation>();

                foreach (ObjectToCaveat objectToCaveat in result_objectToCaveats)
                {
                    // For example, two translations on caveat 55 and two saved copies of it (tests
                    // 900 and 901) give four new translation rows. The match is an exact string
                    // comparison.
                    foreach (ObjectTranslationSO objectTranslationSO in sampleCaveatTranslations.Where(x => x.RecordID == objectToCaveat.LastUpdatedBy))
                    {
                        ObjectTranslation objectTranslation = new ObjectTranslation();
                        objectTranslationService.TranslateObjectTranslationServiceObjectToBusinessEntity(objectTranslationSO, ref objectTranslation);

                        // Each clone is re-pointed to the saved copy and takes that copy's creator
                        // and timestamp. Its ID is set to -1 before the batch insert.
                        objectTranslation.ObjectTranslationID = -1;
                        objectTranslation.BelongsTo = "ObjectToCaveat";
                        objectTranslation.RecordID = objectToCaveat.ObjectToCaveatID.ToString();
                        objectTranslation.CreatedOn = objectToCaveat.CreatedOn;
                        objectTranslation.CreatedBy = objectToCaveat.CreatedBy;

                        objectTranslationsNeedAdd.Add(objectTranslation);
                    }
                }

                if (objectTranslationsNeedAdd.Count > 0)
                {
                    ObjectTranslationDataController objectTranslationDataController = new ObjectTranslationDataController();
                    objectTranslationDataController.InsertMany(objectTranslationsNeedAdd, dbTransaction);
                }
            }
        }

        /// <summary>
        /// Builds one SampleToSpec per spec, linking the sample's ID and JobID with the given audit
        /// values, and inserts them in one call. A null or empty spec list inserts nothing. No
        /// transaction is passed to the insert.
        /// </summary>
        private void InsertSampleToSpec(SampleSO sampleSo, IList<Spec> specs, string createdBy, DateTime? createdOn)
        {
            if (specs == null || specs.Count <= 0)
            {
                return;
            }

            List<SampleToSpec> sampleToSpecs = new List<SampleToSpec>();
            sampleToSpecs.AddRange(specs.Select(x => new SampleToSpec { SampleID = sampleSo.SampleID, SpecID = x.SpecID, JobID = sampleSo.JobID, CreatedBy = createdBy, CreatedOn = createdOn }));
            if (sampleToSpecs.Count > 0)
            {
                SampleToSpecDataController sampleToSpecDataController = new SampleToSpecDataController();
                sampleToSpecDataController.InsertMany(sampleToSpecs);
            }
        }

        /// <summary>
        /// Saves the samples first. Only when bGeneratResults is true does it create the job's
        /// tests and results from testInfoXML under the given audit ID, and then OR 65536 into each
        /// returned sample's Flags while keeping its other bits. Any exception is logged and
        /// rethrown with "throw;", so callers receive the original exception and stack.
        /// </summary>
        public List<SampleSO> InsertJobSamplesTestsAndCreateResultsWithTestXML(List<SampleSO> samples, string testInfoXML, long iJobID, bool bGeneratResults, long iAuditID)
        {
            try
            {
                // The list returned by SaveSamples replaces the caller's list, so the flags and
                // the return value both refer to the saved samples.
                samples = SaveSamples(samples);

                if (bGeneratResults)
                {
                    ResultDataController resultDataController = new ResultDataController();
                    resultDataController.CreateJobTestsAndResultsWithTestInfoXML(iJobID, testInfoXML, iAuditID);

                    samples.ForEach(smp => smp.Flags = smp.Flags | 65536L);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> " +
                                       "BraveNor.LIMS.ServicesLibrary"
                                       , ex);
                throw;
            }
            return samples;
        }

        //SampleXML
        public List<SampleSO> SampleDMXML(List<SampleSO> sampleSOs, ref string sampleXML)
        {
            // Translates every SampleSO to a Sample, sends the whole batch to the data controller
            // with no transaction, and translates the returned samples back in the order they
            // come. sampleXML is passed by ref all the way down, so any value the controller
            // assigns reaches the caller.
            List<SampleSO> sampleSOList = new List<SampleSO>();
            List<Sample> samples = new List<Sample>();
            try
            {
                foreach (SampleSO obj in sampleSOs)
                {
                    Sample objSample = new Sample();
                    SampleSO sampleSO = obj;
                    TranslateServiceObjectToBusinessEntity(sampleSO, ref objSample);
                    samples.Add(objSample);
                }

                SampleDataController sampleDataController = new SampleDataController();
                // The result is built from the controller's returned list, not the input list, so
                // any values it sets on the samples are what the caller gets.
                List<Sample> sampleList = sampleDataController.SampleDMXML(samples, ref sampleXML, null);

                foreach (Sample s in sampleList)
                {
                    SampleSO sampleSO = new SampleSO();
                    TranslateBusinessEntityToServiceObject(s, ref sampleSO);
                    sampleSOList.Add(sampleSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> " +
                                         "BraveNor.LIMS.ServicesLibrary"
                                         , ex);
                throw;
            }

            return sampleSOList;
        }

        //SampleXML
        public List<SampleSO> SampleDMXML(List<SampleSO> sampleSOs, List<long> insertedSampleIds = null)
        {
            // Same translate, call and translate-back flow as the ref overload, except that
            // insertedSampleIds is forwarded to the data controller instead of an XML string. It
            // may be null by default.
            List<SampleSO> sampleSOList = new List<SampleSO>();
            try
            {
                SampleDataController sampleDataController = new SampleDataController();
                List<Sample> sampleList = new List<Sample>();

                foreach (SampleSO obj in sampleSOs)
                {
                    Sample objSample = new Sample();
                    SampleSO sampleSO1 = obj;
                    TranslateServiceObjectToBusinessEntity(sampleSO1, ref objSample);
                    sampleList.Add(objSample);
                }

                // Only the samples returned by the controller are translated back, so the output
                // count follows the controller's result, not the input.
                foreach (Sample s in sampleDataController.SampleDMXML(sampleList, insertedSampleIds))
                {
                    SampleSO sampleSO = new SampleSO();
                    TranslateBusinessEntityToServiceObject(s, ref sampleSO);
                    sampleSOList.Add(sampleSO);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary SampleService Class -> " +
                                         "BraveNor.LIMS.ServicesLibrary"
                                         , ex);
                throw;
            }

            return sampleSOList;
        }

        //SampleXML
        public List<SampleSO> ProcessManySampleXML(List<SampleSO> items)
        {
            // Converts every SampleSO to a business entity, processes the batch in one controller
            // call with no transaction, and returns the translated results. Exceptions are logged
            // and rethrown unchanged.
            List<SampleSO> SampleList = new List<SampleSO>();
            try
            {
                List<Sample> insertList = new List<Sample>();

                foreach (var item in items)
                {
                    var temp = new Sample();
                    TranslateServiceObjectToBusinessEntity(item, ref temp);
                    insertList.Add(temp);
                }

                SampleDataController sampleController = new SampleDataController();
                var result = sampleController.ProcessManySampleXML(insertList, null);

                foreach (var item in result)
                {
                    SampleSO test = new SampleSO();
                    TranslateBusinessEntityToServiceObject(item, ref test);
                    SampleList.Add(test);
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary AssetClientContactToReportService Class -> " +
                                         "BraveNor.LIMS.ServicesLibrary"
                                         , ex);
                throw;
            }


            return SampleList;
        }

        /// <summary>
        /// Copies the given samples into each target job by packing the arguments into a named
        /// parameter dictionary and running DoCopySampleListToJobs through the transaction helper.
        /// If either ID list is null or empty, it returns without opening a transaction.
        /// </summary>
        public void CopySampleListToJobs(List<long> sourceSampleIds, List<long> descJobIds, short divisionID)
        {
            if (sourceSampleIds == null || sourceSampleIds.Count == 0 || descJobIds == null || descJobIds.Count == 0)
            {
                return;
            }

            // The dictionary keys must match the names DoCopySampleListToJobs reads, since this
            // dictionary is the only way the arguments reach it.
            Dictionary<string, object> parameters = new Dictionary<string, object>
            {
                { "sourceSampleIds", sourceSampleIds },
                { "descJobIds", descJobIds },
                { "divisionID", divisionID }
            };

            // The copy runs under ReadUncommitted isolation, and the bool result from the helper
            // is not used here.
            DatabaseTransactionDataController.Execute<bool>(parameters, DoCopySampleListToJobs, System.Data.IsolationLevel.ReadUncommitted);
        }
    }
}
