/*
 * Applies an externally supplied job update: it overwrites the job and its JobOP extension, then
 * writes the request's notes, samples, tests, results, spec limits, containers, storage regimes,
 * sample specs and clients in dependency order. Samples and tests with an ID of zero or less count
 * as new. After each batch insert, the generated IDs are matched back to the request objects
 * through a correlation key so that child rows can reference them. The key is the client sample
 * number, a "Test-n" tag, an element key or a container description. The request object is mutated
 * along the way and returned, and UpdateJobOP repeats only the header-level step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

using BVEntity = BraveNor.LIMS.DAL.BusinessEntities;
using BVController = BraveNor.LIMS.DAL.BusinessLogic;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobOPService
    {
        /// <summary>
        /// Returns the same jobOPSO instance it was given. New samples come back with JobID,
        /// ClientSampleNo and ActionRequired set, and matched new tests come back with their
        /// generated TestID. insertedTestTypes stays empty unless the request carried new samples
        /// or tests, and it alone decides whether the SQC staging step runs at the end.
        /// </summary>
        public JobOPSO UpdateExternalJob(JobOPSO jobOPSO)
        {
            try
            {
                long jobId = jobOPSO.JobID;
                JobService jobSrvc = new JobService();
                BVEntity.JobOP jobOPEntity = new BVEntity.JobOP();
                // jobEntity starts out pointing at the same JobOP instance, so the Job-level
                // translation writes the shared base fields into the object that the JobOP
                // translation then completes. The two UpdateOne calls below then persist the Job
                // part first and the JobOP part second.
                BVEntity.Job jobEntity = jobOPEntity;
                jobSrvc.TranslateJobServiceObjectToBusinessEntity(jobOPSO, ref jobEntity);
                TranslateJobOPServiceObjectToBusinessEntity(jobOPSO, ref jobOPEntity);


                new BVController.JobDataController().UpdateOne(jobEntity);
                new BVController.JobOPDataController().UpdateOne(jobOPEntity);

                // Notes are replaced per note type rather than merged. If the request carries
                // notes of types 2 and 5, every stored note on "Job.{jobId}" of types 2 and 5 is
                // deleted and the new ones are inserted. Stored notes of any other type are left
                // untouched. A null or empty list leaves all notes as they are.
                if (jobOPSO.Notes != null && jobOPSO.Notes.Count > 0)
                {
                    NoteService noteService = new NoteService();
                    string noteBelongsTo = $"Job.{jobId}";
                    var notes = jobOPSO.Notes.Select(x =>
                    {
                        BVEntity.Note note = new BVEntity.Note();
                        noteService.TranslateServiceObjectToBusinessEntity(x, ref note);
                        note.BelongsTo = noteBelongsTo;
                        note.ActionRequired = "Insert";
                        return note;
                    })
                    .ToList();

                    BVController.NoteDataController noteDC = new BVController.NoteDataController();
                    var uniqueNoteTypes = notes.Select(x => x.NoteTypeID).Distinct();
                    foreach (int noteTypeID in uniqueNoteTypes)
                    {
                        noteDC.DeleteByBelongsToAndNoteType(noteBelongsTo, noteTypeID);
                    }
                    noteDC.ProcessManyNoteXML(notes);
                }

                List<TestSO> insertedTestTypes = new List<TestSO>();
                JobClientService jobClientService = new JobClientService();
                if (jobOPSO.SampleOPs != null && jobOPSO.SampleOPs.Count > 0)
                {
                    SampleOPService sampleOpService = new SampleOPService();
                    List<SampleContainerSO> sampleContainers = new List<SampleContainerSO>();
                    List<SampleToSpecSO> sampleToSpecs = new List<SampleToSpecSO>();
                    List<JobClientSO> jobClients = new List<JobClientSO>();
                    List<long> sampleClientReferences = new List<long>();

                    // A sample with SampleID zero or less is new, and only these get a generated
                    // client sample number before the batch insert.
                    List<SampleOPSO> sampleOPNews = jobOPSO.SampleOPs.Where(x => x.SampleID <= 0).ToList();
                    for (int i = 0; i < sampleOPNews.Count; i++)
                    {
                        SampleOPSO sampleOPSO = sampleOPNews[i];
                        sampleOPSO.JobID = jobId;
                        // The number is the job name, a dash and the sequence left-padded to three
                        // digits. The sequence is SampleSequence if set, otherwise the 1-based
                        // position among the new samples only. With JobName "J100", a null
                        // sequence at index 1 gives "J100-002" and sequence 7 gives "J100-007".
                        // PadLeft never truncates, so 1234 stays "J100-1234".
                        sampleOPSO.ClientSampleNo = jobOPSO.JobName + "-" + (sampleOPSO.SampleSequence ?? (i + 1)).ToString().PadLeft(3, '0');
                        sampleOPSO.ActionRequired = "Insert";
                    }
                    List<SampleOPSO> sampleOPNewsUpserted = sampleOPNews.Count > 0
                        ? sampleOpService.InsertSamplesByXML(sampleOPNews)
                        : new List<SampleOPSO>();

                    List<TestSO> testNews = new List<TestSO>();
                    List<TestSO> testOlds = new List<TestSO>();

                    // This loop walks every request sample, new and existing, resolving each to a
                    // real SampleID and collecting its child rows into the batch lists above.
                    // Nothing is written here; the writes happen after the loop.
                    foreach (var sampleOpso in jobOPSO.SampleOPs)
                    {
                        bool isExistingSample = sampleOpso.SampleID > 0;
                        long sampleID = sampleOpso.SampleID;
                        string clientSampleNo = sampleOpso.ClientSampleNo;
                        if (!isExistingSample)
                        {
                            // Inserted samples are found again by the client sample number
                            // generated above; with duplicate numbers the first match wins. A new
                            // sample with no match is skipped entirely, so its tests, containers,
                            // specs and clients are dropped.
                            SampleOPSO newSample = sampleOPNewsUpserted.FirstOrDefault(x => x.ClientSampleNo == sampleOpso.ClientSampleNo);
                            if (newSample is null) continue;

                            sampleID = newSample.SampleID;
                            clientSampleNo = newSample.ClientSampleNo;
                        }

                        // Every resolved sample, existing or new, is recorded here so that its
                        // stored job clients can be cleared before the sample clients are
                        // reinserted.
                        sampleClientReferences.Add(sampleID);

                        // Pending insert Test
                        if (sampleOpso.SampleTests != null)
                        {
                            foreach (TestSO test in sampleOpso.SampleTests)
                            {
                                // A TestID of zero or less marks a test to insert and gives it the
                                // job and resolved sample; any other test is only checked for a
                                // changed standard revision further down.
                                if (test.TestID <= 0)
                                {
                                    test.JobID = jobId;
                                    test.SampleID = sampleID;
                                    testNews.Add(test);
                                }
                                else
                                {
                                    testOlds.Add(test);
                                }
                            }
                        }

                        // Sample Container
                        if (!isExistingSample && sampleOpso.SampleContainers != null)
                        {
                            // Containers are created only for new samples. Descriptions are
                            // numbered per sample from 1 because of the pre-increment, so sample
                            // "J100-002" gets "J100-002-1", "J100-002-2" and so on. These
                            // descriptions are later used to find each inserted container again.
                            int containerCount = 0;
                            foreach (SampleContainerSO sampleContainer in sampleOpso.SampleContainers)
                            {
                                sampleContainer.SampleID = sampleID;
                                sampleContainer.Description = $"{clientSampleNo}-{++containerCount}";
                                sampleContainer.SampleContainerID = -1;
                                sampleContainer.ActionRequired = "Insert";
                                sampleContainers.Add(sampleContainer);
                            }
                        }

                        // Sample To Spec
                        if (sampleOpso.SampleToSpecs != null)
                        {
                            foreach (var sampleToSpec in sampleOpso.SampleToSpecs)
                            {
                                sampleToSpec.JobID = jobId;
                                sampleToSpec.SampleID = sampleID;
                                sampleToSpec.ActionRequired = "Insert";
                                sampleToSpecs.Add(sampleToSpec);
                            }
                        }

                        // Sample Client
                        if (sampleOpso.SampleClients != null)
                        {
                            foreach (var sampleClient in sampleOpso.SampleClients)
                            {
                                sampleClient.RecordID = sampleID.ToString();
                                sampleClient.ActionRequired = "Insert";
                                jobClients.Add(sampleClient);
                            }
                        }
                    }

                    List<TestSO> insertedTestTypesNews = new List<TestSO>();
                    TestService testSrvc = new TestService();
                    // The tests already stored for the request's sample IDs are loaded once. They
                    // serve both to skip duplicate new tests and as the current rows for the
                    // revision update.
                    if (testNews.Count > 0 || testOlds.Count > 0)
                    {
                        insertedTestTypesNews = testSrvc.GetManyTestBySampleIDs(
                            string.Join(",", jobOPSO.SampleOPs.Select(x => x.SampleID)));
                    }

                    // Insert Testing
                    if (testNews.Count > 0)
                    {
                        List<TestSO> testNewUniques = new List<TestSO>();
                        int testIndex = 0;
                        foreach (var test in testNews)
                        {
                            // A new test is dropped when its sample already has a stored test with
                            // the same SourceSystemTestID, so resubmitting the same request does
                            // not duplicate tests.
                            if (!insertedTestTypesNews.Any(x => x.SampleID == test.SampleID && x.SourceSystemTestID == test.SourceSystemTestID))
                            {
                                // ActionRequired temporarily holds a correlation tag "Test-0",
                                // "Test-1" and so on. The index only advances for kept tests, and
                                // the tag is what matches each inserted row back to its request
                                // test below.
                                test.ActionRequired = $"Test-{testIndex++}";
                                testNewUniques.Add(test);
                            }
                        }
                        insertedTestTypes = testSrvc.InsertManyTest(testNewUniques);
                        new SampleService().InsertCaveatFromWorkItemToNewTests(insertedTestTypes);

                        var dcTests = new List<BVEntity.Test>();

                        Dictionary<long, List<ResultSO>> insertedTestResults = new Dictionary<long, List<ResultSO>>();
                        foreach (TestSO testSO in testNewUniques)
                        {
                            // A request test whose tag is missing from the insert result gets no
                            // TestID, no result rows and no spec limits.
                            TestSO test = insertedTestTypes.FirstOrDefault(x => x.ActionRequired == testSO.ActionRequired);
                            if(test is null) continue;

                            testSO.TestID = test.TestID;
                            BVEntity.Test dcTest = new BVEntity.Test();
                            testSrvc.TranslateTestServiceObjectToBusinessEntity(testSO, ref dcTest);
                            dcTests.Add(dcTest);

                            // Request results are indexed by the new TestID so that the generated
                            // result rows below can take the caller's reporting unit and formatted
                            // entry.
                            if (testSO.Results != null) insertedTestResults[testSO.TestID] = testSO.Results;
                        }
                        // The result rows come from the data layer for the translated tests. Each
                        // one is reset to a new insert with ResultID -1, whether or not a request
                        // value overrides it.
                        List<BVEntity.Result> results = new BVController.TestDataController().GetAssociatedResults(dcTests);
                        foreach (var result in results)
                        {
                            result.ResultID = -1;
                            result.ActionRequired = "Insert";
                            if (result.TestID != null)
                            {
                                if (insertedTestResults.TryGetValue(result.TestID.Value, out List<ResultSO> values))
                                {
                                    // A request result matches when its ElementID is set and
                                    // equal, or when its ElementSymbol is equal. The first match
                                    // wins, and when none matches the generated defaults are kept.
                                    var targetValue = values.FirstOrDefault(x => (x.ElementID.HasValue && x.ElementID == result.ElementID) || x.ElementSymbol == result.ElementSymbol);
                                    if(targetValue is null) continue;

                                    result.ReportedUnitID = targetValue.ReportedUnitID;
                                    result.RepFormatedEntry = targetValue.RepFormatedEntry;
                                }
                            }
                        }

                        if (results.Count > 0)
                        {
                            List<BVEntity.Result> insertedResults = new BVController.ResultDataController().ProcessManyResultXML(results);


                            var resultSpecLimitService = new ResultSpecLimitService();
                            List<ResultSpecLimitSO> resultSpecLimitSOs = new List<ResultSpecLimitSO>();
                            // Spec limits are attached per test. Each request limit carries an
                            // element key in ActionRequired, and it is copied once for every
                            // inserted result of that test whose "ElementID-ElementSymbol" matches
                            // it case-insensitively. ElementID 26 with symbol "Fe" gives "26-Fe",
                            // and a null ElementID gives "-Fe".
                            foreach (var insertedResultGroup in insertedResults.GroupBy(x => x.TestID))
                            {
                                var testSO = testNewUniques.FirstOrDefault(x => x.TestID == insertedResultGroup.Key);

                                if (testSO?.ResultSpecLimits == null) continue;
                                foreach (var resultSpecLimitSO in testSO.ResultSpecLimits)
                                {
                                    foreach (var insertedResult in insertedResultGroup)
                                    {
                                        if($"{insertedResult.ElementID}-{insertedResult.ElementSymbol}".Equals(resultSpecLimitSO.ActionRequired, StringComparison.OrdinalIgnoreCase))
                                        {
                                            ResultSpecLimitSO resultSpecLimitSONew = new ResultSpecLimitSO()
                                            {
                                                ResultSpecLimitID = resultSpecLimitSO.ResultSpecLimitID,
                                                ResultID = insertedResult.ResultID,
                                                SpecID = resultSpecLimitSO.SpecID,
                                                SpecVersionNo = resultSpecLimitSO.SpecVersionNo,
                                                SpecName = resultSpecLimitSO.SpecName,
                                                SpecElementLimitID = resultSpecLimitSO.SpecElementLimitID,
                                                Operator1 = resultSpecLimitSO.Operator1,
                                                Operand1 = resultSpecLimitSO.Operand1,
                                                Operand1Type = resultSpecLimitSO.Operand1Type,
                                                OperatorBitwise = resultSpecLimitSO.OperatorBitwise,
                                                Operator2 = resultSpecLimitSO.Operator2,
                                                Operand2 = resultSpecLimitSO.Operand2,
                                                Operand2Type = resultSpecLimitSO.Operand2Type,
                                                UnitID = resultSpecLimitSO.UnitID,
                                                Comment = resultSpecLimitSO.Comment,
                                                Equation = resultSpecLimitSO.Equation,
                                                Flags = resultSpecLimitSO.Flags,
                                                CreatedBy = resultSpecLimitSO.CreatedBy,
                                                CreatedOn = resultSpecLimitSO.CreatedOn,
                                                LastUpdatedBy = resultSpecLimitSO.LastUpdatedBy,
                                                LastUpdatedOn = resultSpecLimitSO.LastUpdatedOn,
                                                LimitTypeID = resultSpecLimitSO.LimitTypeID,
                                                ActionRequired = "Insert"
                                            };
                                            // The equation template has its "#DigestCode" and
                                            // "#ElementSymbol" placeholders filled from the
                                            // inserted result. The null-conditional covers the
                                            // whole chain, so a null equation stays null.
                                            resultSpecLimitSONew.Equation = resultSpecLimitSONew.Equation
                                                ?.Replace("#DigestCode", insertedResult.DigestCode)
                                                .Replace("#ElementSymbol", insertedResult.ElementSymbol);

                                            resultSpecLimitSOs.Add(resultSpecLimitSONew);
                                        }
                                    }
                                }
                            }
                            // This runs whenever any results were inserted, even if no spec limit
                            // matched and the list is empty.
                            resultSpecLimitService.ProcessManyResultSpecLimitXML(resultSpecLimitSOs);
                        }
                    }

                    // Update to Testing
                    if (testOlds.Count > 0)
                    {
                        List<TestSO> updatedTest = new List<TestSO>();
                        foreach (var test in testOlds)
                        {
                            var item = insertedTestTypesNews.FirstOrDefault(x => x.TestID == test.TestID);
                            // An existing test is marked for update when its stored StandardRevNo
                            // is null or differs from the request's. Only that revision is
                            // changed, on the stored copy, and the other stored fields are sent
                            // back as loaded.
                            if (!(item.StandardRevNo?.Equals(test.StandardRevNo) ?? false))
                            {
                                item.StandardRevNo = test.StandardRevNo;
                                item.ActionRequired = "Update";
                                updatedTest.Add(item);
                            }
                        }
                        if (updatedTest.Count > 0) testSrvc.ProcessManyTestXML(updatedTest);
                    }

                    // Insert Sample Container
                    if (sampleContainers.Count > 0)
                    {
                        // Inserted containers are matched back by sample and by description,
                        // compared case-insensitively. A storage regime row is written only for
                        // matched containers whose request carried a JobStorageRegime, and the row
                        // references the new SampleContainerID.
                        List<SampleContainerSO> sampleContainerSOs = new SampleContainerService().ProcessManySampleContainerXML(sampleContainers);
                        List<BVEntity.JobStorageRegime> jobStorageRegimes = new List<BVEntity.JobStorageRegime>();
                        foreach (SampleContainerSO sampleContainerSo in sampleContainers)
                        {
                            var sampleContainerSOInserted = sampleContainerSOs.FirstOrDefault(x => x.SampleID == sampleContainerSo.SampleID && (x.Description?.Equals(sampleContainerSo.Description, StringComparison.OrdinalIgnoreCase) ?? false));

                            if (!(sampleContainerSOInserted is null) && !(sampleContainerSo.JobStorageRegime is null))
                                jobStorageRegimes.Add(new BVEntity.JobStorageRegime()
                                {
                                    JobStorageRegimeID = -1,
                                    BelongsTo = "SampleContainer",
                                    RecordID = sampleContainerSOInserted.SampleContainerID.ToString(),
                                    SampleID = sampleContainerSOInserted.SampleID.Value,
                                    JobID = jobId,
                                    HoldDays = sampleContainerSo.JobStorageRegime.HoldDays,
                                    StorageActionID = sampleContainerSo.JobStorageRegime.StorageActionID,
                                    ActionRequired = "Insert"
                                });
                        }

                        if (jobStorageRegimes.Count > 0)
                        {
                            new BVController.JobStorageRegimeDataController().ProcessManyJobStorageRegimeXML(jobStorageRegimes);
                        }
                    }

                    // Insert Sample To Spec
                    if (sampleToSpecs.Count > 0)
                    {
                        new SampleToSpecService().ProcessManySampleToSpecXML(sampleToSpecs);
                    }

                    // Insert Sample Client
                    if (sampleClientReferences.Count > 0)
                    {
                        // Job clients of every resolved sample are deleted even when no sample
                        // clients were supplied. A sample sent without SampleClients therefore
                        // ends up with none.
                        DeleteJobClientsBySampleIDs(sampleClientReferences);
                    }

                    if (jobClients.Count > 0)
                    {
                        jobClientService.ProcessManyJobClientXML(jobClients);
                    }
                }

                // Job-level clients are only added. Unlike the sample clients, existing job
                // clients are not deleted first.
                if (jobOPSO.JobClients != null)
                {
                    if (jobOPSO.JobClients.Count > 0)
                    {
                        var jobClients = jobOPSO.JobClients.Select(x =>
                        {
                            BVEntity.JobClient jobClient = new BVEntity.JobClient();
                            jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                            jobClient.JobID = jobId;
                            jobClient.ActionRequired = "Insert";
                            return jobClient;
                        }).ToList();
                        new BVController.JobClientDataController().ProcessManyJobClientXML(jobClients);
                    }
                }

                // SQC staging runs only for tests inserted by this call, with their distinct IDs
                // and an empty operator list. DivisionID falls back to 3 when absent.
                if (insertedTestTypes.Count > 0)
                {
                    try
                    {
                        List<long> testIDs = insertedTestTypes.Select(x => x.TestID).Distinct().ToList();
                        List<long> operatorIDs = new List<long>();
                        SQCRunConditionStagingService.InsertNewTestsToSQCRunConditionStaging(testIDs, operatorIDs, jobOPSO.DivisionID ?? 3, jobOPSO.CreatedBy);
                    }
                    catch (Exception)
                    {

                    }
                }
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            return jobOPSO;
        }

        /// <summary>
        /// Performs only the header step of UpdateExternalJob: the Job part and then the JobOP
        /// part, both translated into one shared entity. It touches no notes, samples, tests or
        /// clients, and it returns the input unchanged.
        /// </summary>
        public JobOPSO UpdateJobOP(JobOPSO jobOPSO)
        {
            try
            {
                JobService jobSrvc = new JobService();
                BVEntity.JobOP jobOPEntity = new BVEntity.JobOP();
                BVEntity.Job jobEntity = jobOPEntity;
                jobSrvc.TranslateJobServiceObjectToBusinessEntity(jobOPSO, ref jobEntity);
                TranslateJobOPServiceObjectToBusinessEntity(jobOPSO, ref jobOPEntity);

                new BVController.JobDataController().UpdateOne(jobEntity);
                new BVController.JobOPDataController().UpdateOne(jobOPEntity);

                return jobOPSO;
            }
            catch (Exception ex)
            {
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
        }
    }
}
