/*
 * Builds one CommonDataItemWrapperSO for a batch, filling only the sections whose keys appear in
 * loadableDataItemList; "LoadAll" turns on every section except the portion handling, which needs
 * the key "Portion" itself. The sections run in a fixed order and later ones read what earlier
 * ones stored on the wrapper: batch objects feed the CRM, sample and test steps, samples feed the
 * all-test step, tests and the batch feed schemes, and schemes feed scheme elements. With
 * "Portion", the sample step adds portion samples, inserts synthetic "Portion" batch objects and
 * renumbers the rest, and keeps portion results for the result step. Any exception is logged and
 * rethrown.
 */
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class DataItemWrapperService
    {
        /// <summary>
        /// Each section is guarded by its own key check, so a caller that asks for a dependent
        /// section without its source gets that section skipped or left as the wrapper holds it by
        /// default, rather than loaded on its own.
        /// </summary>
        public CommonDataItemWrapperSO GetCommonDataItemByBatchID(long batchID, List<string> loadableDataItemList,
                                                                  short? divisionID, int? locationID)
        {
            try
            {
                var cDataItemWrapperSo = new CommonDataItemWrapperSO();

                // The template batch is fetched only when the batch itself was found and names a
                // TemplateBatchID; the ?? 0 fallback is never reached because of the null check.
                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("Batch"))
                {
                    cDataItemWrapperSo.BatchSO = new BatchService().GetBatchByID(batchID);
                    if (cDataItemWrapperSo.BatchSO != null && cDataItemWrapperSo.BatchSO.TemplateBatchID != null)
                    {
                        cDataItemWrapperSo.TemplateBatchSO =
                            new BatchService().GetBatchByID(cDataItemWrapperSo.BatchSO.TemplateBatchID ?? 0);
                    }
                }


                // Sorting by SequenceNo here matters later: the portion step takes the first
                // object of each sample group as its lowest-numbered one, which holds only because
                // the list is in this order.
                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("BatchObjects"))
                {
                    cDataItemWrapperSo.BatchObjectsSOList = new BatchObjectsService().GetBatchObjectsByBatchID(batchID)
                        .OrderBy(x => x.SequenceNo).ToList();
                }

                // This step reads BatchObjectsSOList, which this method fills only in the
                // BatchObjects step above, so it adds nothing unless that step ran too.
                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("StandardCRMSample"))
                {
                    
                    // The category match lowers the stored name before comparing, so "CRM", "Crm"
                    // and "crm" all match.
                    SampleCategorySO crmSampleCategory =
                        new SampleCategoryService().GetAllSampleCategorys()
                            ?.FirstOrDefault(x => x.SampleCategoryName.ToLower() == "crm");

                    if (cDataItemWrapperSo.BatchObjectsSOList != null && cDataItemWrapperSo.BatchObjectsSOList.Count > 0)
                    {
                            // Only batch objects of type "StdCRMReference" are used; their
                            // ObjectID is read as a test ID in the next steps.
                            IEnumerable<BatchObjectsSO> stdCrmTestBObj =
                                cDataItemWrapperSo.BatchObjectsSOList.Where(x => x.ObjectType == "StdCRMReference");

                            if (stdCrmTestBObj!=null && stdCrmTestBObj.Count() > 0)
                            {
                            var stdCrmObjectIds = stdCrmTestBObj.Select(x => Convert.ToInt64(x.ObjectID)).Distinct();

                            if (stdCrmObjectIds != null && stdCrmObjectIds.Count() > 0)
                            {
                            var stdCrmTest =
                                new TestService().GetManyTest(stdCrmObjectIds.ToList());

                                if (stdCrmTest != null && stdCrmTest.Count() > 0)    
                                {
                                    // The tests lead back to their samples; the distinct sample
                                    // IDs are sent to the sample service as one comma-separated
                                    // string, such as "12,15".
                                    var stdCrmTestIds = stdCrmTest.Select(x => x.SampleID).Distinct();

                                    if (stdCrmTestIds != null && stdCrmTestIds.Count() > 0)
                                    { 
                                        var stdCrmTestSamples =
                                           new SampleService().GetSamplesBySampleIds(string.Join(",", stdCrmTestIds));

                                        if (stdCrmTestSamples != null && stdCrmTestSamples.Count() > 0)
                                        {
                                            // Only samples in the CRM category are kept; other
                                            // samples that the reference tests point to are
                                            // dropped.
                                            foreach (var sample in stdCrmTestSamples.Where(
                                                x => x.SampleCategoryID == Convert.ToInt64(crmSampleCategory.SampleCategoryID)))
                                            {
                                                // Each kept sample gets exactly the reference tests
                                                // that belong to it, taken from the tests already
                                                // loaded, before it is added to the wrapper's list.
                                                var sampleTest = new List<TestSO>();
                                                foreach (var sampleSO in stdCrmTest.Where(x => x.SampleID == sample.SampleID))
                                                {
                                                    sampleTest.Add(sampleSO);
                                                }

                                            sample.SampleTests = sampleTest;
                                                cDataItemWrapperSo.StandardCRMSampleSOList.Add(sample);
                                            }
                                        }


                                    }
                             
                           
                                }
                            }

                        }
                    }
                }

                

                // Declared outside the Sample block so that the Result step further down can
                // append the portion results found here.
                var portionResultSO = new List<ResultSO>();
                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("Sample"))
                {
                    if (cDataItemWrapperSo.BatchObjectsSOList != null && cDataItemWrapperSo.BatchObjectsSOList.Count > 0)
                    {
                        // Convert.ToInt64 turns a null SampleID into 0, and the next line removes
                        // those zeros, so batch objects without a sample add no ID.
                        IEnumerable<long> sampleIDs =
                            cDataItemWrapperSo.BatchObjectsSOList.Select(x => Convert.ToInt64(x.SampleID)).Distinct();
                        sampleIDs = sampleIDs.Where(x => x != 0).ToList();
                        if (sampleIDs.Count() > 0)
                        {
                            SampleService sampleService = new SampleService();
                            cDataItemWrapperSo.SampleSOList = sampleService.GetManySamples(sampleIDs.ToList());
                            // Portions are handled only when "Portion" is named in the list;
                            // "LoadAll" alone does not reach this block.
                            if (loadableDataItemList.Contains("Portion"))
                            {
                                // Null and non-positive job IDs are dropped, so samples without a
                                // job do not pull in unrelated trial samples.
                                IEnumerable<long> jobIDs =
                                    cDataItemWrapperSo.SampleSOList.Select(x => x.JobID).Distinct()
                                        .Where(j => j != null && j > 0);
                                List<SampleSO> trialSamples = new SampleService().GetManySamplesByJobID(jobIDs.ToList());
                                List<SampleSO> samplePortions = new List<SampleSO>();
                                // From all samples of those jobs, only those whose parent is a
                                // sample are candidates for portions.
                                var trailParent = trialSamples.Where(x => x.ParentBelongsTo == "Sample");
                                if (trailParent.Count() > 0)
                                {
                                    var trialSampleIds = cDataItemWrapperSo.SampleSOList.Where(x=>x.TrailSampleIndentifier == "Master Sample").Select(x => Convert.ToInt64(x.SampleID)).ToList();
                                    //For Batch and Sample, both master srp aliquot and sub srp aliquot comes under "Master Sample"
                                    //hence getting master srp aliquot id from trial samples list to sub srp aliquot samples for excluding in test and result logic
                                    samplePortions = trailParent.Where(x => trialSampleIds.Contains(x.ParentID)).ToList();

                                    // Adding the portions to SampleSOList means the
                                    // BatchSampleAllTest step below also loads the portions'
                                    // tests.
                                    cDataItemWrapperSo.SampleSOList.AddRange(samplePortions);

                                }
                                // samplePortions stays empty when no trial sample has a sample
                                // parent, so no tests, results or portion rows are produced in
                                // that case.
                                if(samplePortions.Count > 0)
                                {
                                    List<TestSO> testList =
                                    new TestService().GetManyTestBySampleIDs(
                                        string.Join(",", samplePortions.Select(x => x.SampleID)));
                                    // These results are not stored yet; they wait in
                                    // portionResultSO until the Result step adds them to
                                    // ResultSOList.
                                    portionResultSO =
                                        new ResultService().GetResultsByTestIDs(
                                            string.Join(",", testList.Select(x => x.TestID)));

                                    List<BatchObjectsSO> bObjectses = new List<BatchObjectsSO>();
                                    // Each portion row takes the next value, so the first three
                                    // rows get -99999999, -99999998 and -99999997.
                                    int portionCount = -99999999; //negative value is to avoid non uniqueness in portion ID when added to Batch Object List
                                    // One group per sample ID among the "Sample" type batch
                                    // objects; objects with a null SampleID are left out.
                                    foreach (IGrouping<long?, BatchObjectsSO> objGroup in cDataItemWrapperSo.BatchObjectsSOList.Where(x => x.SampleID != null && x.ObjectType == "Sample").GroupBy(x => x.SampleID))
                                    {
                                        // The first object of the group stays in place and the
                                        // sample's portion rows are numbered right after it.
                                        var firstBatchObject = objGroup.First();

                                        // Portions are matched to the group by ParentID, so a
                                        // sample with no portions yields an empty sequence and is
                                        // skipped below.
                                        IEnumerable<SampleSO> localSamplePortionSO =
                                            samplePortions.Where(x => x.ParentID == objGroup.First().SampleID);

                                    //There may be multiple objects of type "Sample" created in the session, each corresponding
                                    //to a prep component or original unit of measure object. For every sample, after these
                                    //object have been selected to portions should be created corresponding to each object, hence
                                    //count the portions for a sample and add it to sequence number of each duplicate batch object
                                    int portionRelatedObjCount = localSamplePortionSO.Count();

                                        // Groups are handled in turn and each reads its
                                        // firstSequenceNo after earlier groups have shifted the
                                        // list, so later portions land behind the rows already
                                        // moved.
                                        if (portionRelatedObjCount > 0)
                                        {
                                            var firstSequenceNo = firstBatchObject.SequenceNo;
                                            // Only objects already in BatchObjectsSOList are
                                            // shifted; portion rows built for earlier groups are
                                            // still in bObjectses and keep their numbers.
                                            foreach (BatchObjectsSO localBatchObject in cDataItemWrapperSo.BatchObjectsSOList
                                                .Where(x => x.SequenceNo > firstSequenceNo))
                                            {
                                                // Every stored object after the first object shifts
                                                // down by the number of its portions, which makes room
                                                // for the portion rows placed right after the first
                                                // object. With SequenceNo 3 and two portions, the
                                                // portions take 4 and 5 and the object at 4 moves to 6.
                                                localBatchObject.SequenceNo = localBatchObject.SequenceNo + portionRelatedObjCount;
                                                // This reads the SequenceNo already raised on the
                                                // line above. With SequenceNo 4 and two portions, the
                                                // runtime value is 6 * 100 = 600.
                                                localBatchObject.RuntimeSequenceNo = localBatchObject.SequenceNo * 100;
                                            }

                                            // count rises once per portion, even for a portion
                                            // with no tests. With portions A (two tests) and B (no
                                            // tests), A's rows get firstSequenceNo + 1 and nothing
                                            // uses firstSequenceNo + 2.
                                            int count = 0;

                                            foreach (var sample in localSamplePortionSO)
                                            {
                                                count++;
                                                // Tests are taken from the list loaded for all
                                                // portions, so no further service call is made per
                                                // portion.
                                                var portionTestSO = testList.Where(x => x.SampleID == sample.SampleID);
                                                if (portionTestSO.Count() > 0)
                                                {
                                                    foreach (var test in portionTestSO)
                                                    {
                                                        // One batch object is built per test of the portion;
                                                        // ObjectID holds the test ID, which lets the Test
                                                        // step load these tests too.
                                                        BatchObjectsSO bObj = new BatchObjectsSO();
                                                        bObj.BatchID = firstBatchObject.BatchID;
                                                        bObj.BatchObjectsID = portionCount++;
                                                        bObj.SampleID = sample.SampleID;
                                                        bObj.ObjectID = test.TestID;
                                                        bObj.ObjectType = "Portion";
                                                        // firstBatchObject keeps its SequenceNo, so this
                                                        // offset starts from it. All tests of one portion
                                                        // share the same sequence number.
                                                        bObj.SequenceNo = firstSequenceNo + count;
                                                        // Unlike the shifted rows above, the runtime
                                                        // sequence number here is not multiplied by 100.
                                                        bObj.RuntimeSequenceNo = firstSequenceNo + count;
                                                        bObjectses.Add(bObj);
                                                    }
                                                }
                                            }

                                        }
                                    }

                                    // The new rows go to the end of the list; the re-sort at the
                                    // end of the method moves them next to their sample.
                                    cDataItemWrapperSo.BatchObjectsSOList.AddRange(bObjectses);
                                }
                              
                            }
                        }

                    }
                }

                // This uses SampleSOList, which is filled only in the Sample step, so it covers
                // the batch's samples and, with "Portion", their portions.
                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("BatchSampleAllTest"))
                {
                    if (cDataItemWrapperSo.SampleSOList != null && cDataItemWrapperSo.SampleSOList.Count > 0)
                    {
                        // If any SampleSOList entry has a null SampleID, Convert.ToInt64 gives 0,
                        // which is not filtered out here.
                        IEnumerable<long> sampleIDs = cDataItemWrapperSo.SampleSOList.Select(x => Convert.ToInt64(x.SampleID)).Distinct();
                        cDataItemWrapperSo.BatchSampleAllTestSOList = new List<TestSO>();
                        if (sampleIDs.Count() > 0)
                        {
                            cDataItemWrapperSo.BatchSampleAllTestSOList =
                                   new TestService().GetManyTestBySampleIDs(string.Join<long>(",", sampleIDs));
                        }
                    }
                }

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("Test"))
                {
                    if (cDataItemWrapperSo.BatchObjectsSOList != null && cDataItemWrapperSo.BatchObjectsSOList.Count > 0)
                    {
                        // Every batch object's ObjectID is taken whatever its type, including CRM
                        // references and the portion rows added above; nulls become 0 and are
                        // removed on the next line.
                        IEnumerable<long> testIDs = cDataItemWrapperSo.BatchObjectsSOList.Select(x => Convert.ToInt64(x.ObjectID)).Distinct();
                        testIDs = testIDs.Where(x => x != 0).ToList();
                        if (testIDs.Count() > 0)
                        {
                            cDataItemWrapperSo.TestSOList = new TestService().GetManyTest(testIDs.ToList());
                        }
                    }
                }

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("Result"))
                {
                    // Portion results are appended only if "Portion" was named and the Sample step
                    // found portions with tests; otherwise portionResultSO is still the empty list
                    // from above.
                    cDataItemWrapperSo.ResultSOList = GetResultsByBatchID(batchID);
                    if (loadableDataItemList.Contains("Portion"))
                    {
                        if (portionResultSO != null && 
                            portionResultSO.Count > 0)
                            cDataItemWrapperSo.ResultSOList.AddRange(portionResultSO);
                    }
                }

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("BatchTemplateAnalysis"))
                {
                    if (cDataItemWrapperSo.BatchSO != null)
                    {
                        // A batch built from a template reads the template's analysis rows; a
                        // batch without a template reads rows stored under its own ID.
                        cDataItemWrapperSo.BatchTemplateAnalysisSOList = cDataItemWrapperSo.BatchSO.TemplateBatchID != null
                            ? new BatchTemplateAnalysisService()
                                .GetBatchTemplateAnalysisByBatchID(cDataItemWrapperSo.BatchSO.TemplateBatchID ?? 0)
                            : new BatchTemplateAnalysisService().GetBatchTemplateAnalysisByBatchID(cDataItemWrapperSo.BatchSO.BatchID);

                        //Getting Overwritten Scheme Elements from Templates
                        cDataItemWrapperSo.BatchTemplateOverWrittenSchemeElementsSOList =
                           GetSchemeElementsBySchemeIDs(string.Join(",",
                                                          cDataItemWrapperSo.BatchTemplateAnalysisSOList.Where(x => x.LocationID == null && x.DivisionID == null).Select(x => x.OverWrittenSchemeID).Distinct()));
                        //END
                        var tempBatchAnalysis =
                            cDataItemWrapperSo.BatchTemplateAnalysisSOList.Where(x => x.LocationID == null && x.DivisionID == null).ToList();

                        // The lookup kind is decided by the first such row alone: if it belongs to
                        // "Analysis", elements are found by analysis code for the batch's
                        // location, else by CombinationElementID of all rows.
                        if (tempBatchAnalysis.FirstOrDefault()?.BelongsTo == "Analysis")
                        {
                            cDataItemWrapperSo.BatchTemplateSchemeElementsSOList =
                                GetSchemeElementsByAnalysisCodes(cDataItemWrapperSo.BatchSO.LocationID,
                                                                 string.Join(",", tempBatchAnalysis.Where(x => x.BelongsTo == "Analysis")
                                                                                 .Select(x => x.AnalysisCode).Distinct().ToList()));
                        }
                        else
                        {
                            cDataItemWrapperSo.BatchTemplateSchemeElementsSOList = GetSchemeElementsBySchemeIDs(string.Join(",", tempBatchAnalysis
                                                                                                                                                               .Select(x => x.CombinationElementID).Distinct().ToList()));
                        }
                    }
                }

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("Scheme"))
                {
                    List<int> schemeIDs = new List<int>();
                    if (cDataItemWrapperSo.BatchSO != null && cDataItemWrapperSo.BatchSO.TemplateBatchID != null)
                    {
                        // The rows loaded above are reused only when "BatchTemplateAnalysis" is
                        // named; under "LoadAll" alone the template rows are fetched again.
                        var template = loadableDataItemList.Contains("BatchTemplateAnalysis")
                                           ? cDataItemWrapperSo.BatchTemplateAnalysisSOList
                                           : new BatchTemplateAnalysisService().GetBatchTemplateAnalysisByBatchID(cDataItemWrapperSo.BatchSO.TemplateBatchID ?? 0);
                        var tempschemes =
                            template.Select(x => x.CombinationElementID).Distinct();
                        // AnalysisCodes is filled only for batches that have a template; other
                        // batches leave it as the wrapper holds it.
                        cDataItemWrapperSo.AnalysisCodes =
                         template
                                .Where(x => x.BelongsTo == "Analysis").Select(x => x.AnalysisCode).Distinct().ToList();
                        foreach (int schemeId in tempschemes)
                        {
                            schemeIDs.Add(schemeId);
                        }
                    }

                    // Scheme IDs of the loaded tests are added after the template's, skipping any
                    // already present, so each ID is sent once.
                    if (cDataItemWrapperSo.TestSOList != null && cDataItemWrapperSo.TestSOList.Count > 0)
                    {
                        foreach (int id in cDataItemWrapperSo.TestSOList.Select(x => x.SchemeID).Distinct())
                        {
                            if (!schemeIDs.Contains(id))
                            {
                                schemeIDs.Add(id);
                            }
                        }
                    }

                    // With no template and no tests the list stays empty and SchemeSOList is not
                    // set.
                    if (schemeIDs != null && schemeIDs.Count() > 0)
                    {
                        cDataItemWrapperSo.SchemeSOList =
                            GetSchemesBySchemeIDs(string.Join(",", schemeIDs));
                    }
                }

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("SchemeElement"))
                {
                    if (cDataItemWrapperSo.TestSOList != null && cDataItemWrapperSo.TestSOList.Count > 0)
                    {
                        // The element lookup is keyed on SchemeSOList from the Scheme step, while
                        // the guard checks TestSOList; both steps must have run for this to find
                        // schemes.
                        string schemeIds =
                              string.Join(",",
                                          cDataItemWrapperSo.SchemeSOList.Select(x => x.SchemeID).Distinct());
                        cDataItemWrapperSo.SchemeElementSOList =
                                GetSchemeElementsBySchemeIDs(schemeIds);
                    }
                }


                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("ObjectMappingData"))
                {
                    // Mappings are found by ParentRecordID equal to the batch ID as text, with the
                    // extra condition "ParentBelongsTo=Batch".
                    List<string> parentRecIDs = new List<string>() { batchID.ToString() };
                    List<ObjectMappingSO> objMappingDataSoList =
                        new ObjectMappingService().GetManyObjectMappingsByField(parentRecIDs, "ParentRecordID", "ParentBelongsTo=Batch");
                    cDataItemWrapperSo.ObjectMappingDataSOList = objMappingDataSoList;
                }

                if (loadableDataItemList.Contains("LoadAll") || loadableDataItemList.Contains("BatchNoteCount"))
                {
                    List<string> noteIDs = new List<string>();
                    // Notes are keyed as "Batch." plus the ID, so batch 42 gives "Batch.42".
                    noteIDs.Add("Batch." + batchID);
                    // Only the number of notes marked "Important" is kept, not the notes
                    // themselves.
                    cDataItemWrapperSo.BatchNoteCountSO = new NoteService()
                                                          .GetManyNotesByField(noteIDs, "BelongsTo", "", null)
                                                          .Count(x => x.NoteIndentifier == "Important");
                }
                // After renumbering, the list is sorted again so portion rows sit right after
                // their sample's first object; OrderBy is stable, so the rows of one portion,
                // which share a number, stay in test order.
                if (loadableDataItemList.Contains("Portion"))
                {
                    if (cDataItemWrapperSo.BatchObjectsSOList.Count > 0)
                    {
                        cDataItemWrapperSo.BatchObjectsSOList =
                        cDataItemWrapperSo.BatchObjectsSOList.OrderBy(x => x.SequenceNo).ToList();
                    }
                }

                return cDataItemWrapperSo;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary DataItemWrapperService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                // The bare throw keeps the original stack trace for the caller after logging.
                throw;
            }
        }
    }
}
