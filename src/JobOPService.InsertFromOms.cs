/*
 * Inserts a complete job and everything under it from a single JobOPSO, running every write on one
 * caller-supplied DbTransaction. It first inserts the job and its OP detail row, links an owner
 * location, and adds job notes and clients. It then inserts samples and their tests, notes,
 * containers with storage regimes, spec links, clients, results, result spec limits and result
 * specs. Each generated key feeds the next level down: job id to samples, sample ids to containers
 * and tests, test ids to results, result ids to spec limits. Batch inserts return rows without a
 * direct link to their inputs, so rows are matched back by ClientSampleNo, container description,
 * a temporary ActionRequired tag, or element id and symbol. UpdateJobFromOMS packs its input under
 * the same dictionary key and runs an update delegate through
 * DatabaseTransactionDataController.Execute.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobOPService
    {
        /// <summary>
        /// Reads its input from dataDictionary under the key "JobOPSO", the key UpdateJobFromOMS
        /// also uses. Nothing here commits or rolls back; that is left to whoever owns
        /// dbTransaction. The method returns the same JobOPSO instance it was given, with JobID,
        /// CreatedBy and CreatedOn filled in from the inserted job.
        /// </summary>
        private JobOPSO DoInsertNewJobFromOMS(IDictionary<string, object> dataDictionary, DbTransaction dbTransaction)
        {
            // get the input data and new up the psuedo entity...
            JobOPSO jobOPSO = dataDictionary["JobOPSO"] as JobOPSO;

            try
            {
                // get the local data controllers...
                JobDataController jobDataController = new JobDataController();

                // Declared outside the inner block because its JobName, CreatedBy and CreatedOn
                // are read long after the insert, when building sample numbers and when filling
                // the return values.
                Job insertedJob = null;
                {
                    // new up the core entity...
                    JobOP jobOP = new JobOP();

                    // job and jobOP start as the same object. The base-job translation and the
                    // OP-specific translation therefore both write into the one instance before it
                    // is inserted.
                    Job job = jobOP;
                    JobService jobService = new JobService();

                    jobService.TranslateJobServiceObjectToBusinessEntity(jobOPSO, ref job);

                    //Sample Type added
                    TranslateJobOPServiceObjectToBusinessEntity(jobOPSO, ref jobOP);

                    // put the new job into the database...
                    insertedJob = jobDataController.InsertOne(job, dbTransaction);
                    // jobId is the database-generated key taken from the entity InsertOne returns.
                    // Every row inserted below is keyed off it, directly or through a derived id.
                    long jobId = insertedJob.JobID;

                    // Link the Job to lab site location.
                    JobLocationDataController jobLocationDataController = new JobLocationDataController();

                    // The owner link uses the literal type "Owner" and the LocationID supplied on
                    // the incoming service object.
                    JobLocation jobLocation = new JobLocation
                    {
                        JobID = jobId,
                        Type = "Owner",
                        LocationID = jobOPSO.LocationID
                    };

                    jobLocationDataController.InsertOne(jobLocation, dbTransaction);

                    // The OP detail row gets its key explicitly from the returned job id, so it
                    // shares the job's primary key when inserted next.
                    jobOP.JobID = jobId;

                    // Process Job OP details...
                    JobOPDataController jobOPDataController = new JobOPDataController();
                    jobOPDataController.InsertOne(jobOP, dbTransaction);

                    // Unfortunately... the associations need to be inserted lastly...

                    // Insert Job Notes...
                    NoteService noteService = new NoteService();
                    // noteService and noteDataController are reused later for the sample-level
                    // notes.
                    NoteDataController noteDataController = new NoteDataController();

                    if (jobOPSO.Notes != null && jobOPSO.Notes.Count > 0)
                    {
                        // Job notes are attached through a "Job.{id}" string; for example, job 512
                        // gives "Job.512". NoteID -1 and ActionRequired "Insert" mark each note as
                        // a new row for the batch call.
                        string noteBelongsTo = $"Job.{jobId}";

                        // Fill service record id...
                        List<Note> notesToProcess = jobOPSO.Notes.Select(x =>
                        {
                            Note entity = new Note();
                            noteService.TranslateServiceObjectToBusinessEntity(x, ref entity);
                            entity.BelongsTo = noteBelongsTo;
                            entity.NoteID = -1;

                            entity.ActionRequired = "Insert";

                            return entity;

                        }).ToList();

                        noteDataController.ProcessManyNoteXML(notesToProcess, dbTransaction);
                    }

                    // service...
                    JobClientService jobClientService = new JobClientService();

                    // Insert Job Clients...
                    if (jobOPSO.JobClients != null && jobOPSO.JobClients.Count > 0)
                    {
                        // Fill jobId for insert...
                        List<JobClient> jobClientsToProcess = jobOPSO.JobClients.Select(x =>
                        {
                            // Each client service object is translated into a fresh entity,
                            // stamped with the new job id and marked "Insert" before the single
                            // batch call.
                            JobClient entity = new JobClient();
                            jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref entity);
                            entity.JobID = jobId;
                            entity.ActionRequired = "Insert";

                            return entity;

                        }).ToList();

                        // get the controller & process...
                        JobClientDataController jobClientDataController = new JobClientDataController();

                        // do the work...
                        jobClientDataController.ProcessManyJobClientXML(jobClientsToProcess, dbTransaction);
                    }

                    // sampleService inserts the samples below; it is created even when the job has
                    // no samples.
                    SampleOPService sampleService = new SampleOPService();

                    // These three lists gather rows across all samples so each kind is inserted in
                    // one batch. resultSpecs lives outside the sample branch because
                    // InsertOrUpdateReportFormatForResultSpecByJson at the end runs even when no
                    // samples were sent, and then receives an empty list.
                    List<SampleContainerSO> sampleContainers = new List<SampleContainerSO>();
                    List<SampleToSpecSO> sampleToSpecs = new List<SampleToSpecSO>();
                    List<ResultSpecSO> resultSpecs = new List<ResultSpecSO>();
                    // Insert Samples...
                    if (jobOPSO.SampleOPs != null && jobOPSO.SampleOPs.Count > 0)
                    {
                        // Set Job ClientSampleNo...
                        for (int i = 0; i < jobOPSO.SampleOPs.Count; i++)
                        {
                            // Samples in the "SampleRequirement" category get the negated job id:
                            // job 512 gives -512, and other samples get 512. The category lookup
                            // runs once per sample inside the loop. UpdateSampleRequirement is
                            // later called with the positive jobId.
                            SampleOPSO sample = jobOPSO.SampleOPs[i];

                            // Ignore SampleRequirement.
                            int? sampleCategoryIdSampleRequirement = new SampleCategoryDataController().GetSampleCategoryByName("SampleRequirement", dbTransaction)?.SampleCategoryID;
                            if (sample.SampleCategoryID == sampleCategoryIdSampleRequirement)
                                sample.JobID = -jobId;
                            else
                                sample.JobID = jobId;

                            // ClientSampleNo is the job name, a dash and a three-digit sequence.
                            // SampleSequence is used when it is set; otherwise the 1-based
                            // position is used. For example, JobName "J100" with the third sample
                            // and no sequence gives "J100-003", and sequence 12 gives "J100-012".
                            // PadLeft never truncates, so 1234 stays "J100-1234". This string is
                            // the key used to find each sample after the batch insert, so values
                            // must be distinct within the job.
                            sample.ClientSampleNo = insertedJob.JobName + "-" + (sample.SampleSequence ?? i + 1).ToString().PadLeft(3, '0');
                        
                            
                            // Marks each sample as a new row for the batch insert.
                            sample.ActionRequired = "Insert";
                        }

                        // The returned list carries the generated SampleIDs. The loop below pairs
                        // each input sample with its row by ClientSampleNo.
                        List<SampleOPSO> insertedSamples = sampleService.InsertSamplesByXML(jobOPSO.SampleOPs, dbTransaction);

                        // Enable Sample Summary Freetext On...
                        EnableSampleSummaryFreeTypeOn(insertedSamples.Select(x => x.SampleID).ToList(), jobOPSO.CreatedBy, dbTransaction);

                        // Sample associations...
                        List<TestSO> sampleTestsAll = new List<TestSO>();
                        // Sample notes and sample clients are gathered here and sent in one batch
                        // each after the loop, like containers and spec links.
                        List<NoteSO> sampleNotesAll = new List<NoteSO>();
                        List<JobClientSO> sampleClientsAll = new List<JobClientSO>();

                        // Walks the input samples, not the returned ones, because the child
                        // collections hang off the input objects.
                        foreach(SampleOPSO sampleOPSO in jobOPSO.SampleOPs)
                        {
                            // An input sample with no matching inserted row is skipped. None of
                            // its tests, notes, containers, spec links or clients are inserted.
                            SampleOPSO insertedSample = insertedSamples.FirstOrDefault(x => x.ClientSampleNo == sampleOPSO.ClientSampleNo);
                            if (insertedSample == null)
                                continue;

                            // Tests...
                            if (sampleOPSO.SampleTests != null)
                            {
                                foreach (TestSO testSO in sampleOPSO.SampleTests)
                                {
                                    // JobID comes from the inserted sample, so children of a
                                    // SampleRequirement sample carry the negated job id.
                                    testSO.JobID = insertedSample.JobID;
                                    testSO.SampleID = insertedSample.SampleID;
                                    sampleTestsAll.Add(testSO);
                                }
                            }

                            // Notes...
                            if (sampleOPSO.Notes != null)
                            {
                                // Sample notes are bound by a "Sample.{id}" string before being
                                // gathered. The translation below carries that value into the
                                // entity.
                                foreach (NoteSO noteSO in sampleOPSO.Notes)
                                    noteSO.BelongsTo = $"Sample.{insertedSample.SampleID}";

                                // The whole list is appended after the loop so that every note
                                // already carries its owner string.
                                sampleNotesAll.AddRange(sampleOPSO.Notes);
                            }

                            // SampleContainers...
                            int sampleContainerSeqNo = 0;
                            // A null SampleContainers list is treated as empty, like the other
                            // sample collections.
                            foreach (SampleContainerSO sampleContainerSO in sampleOPSO.SampleContainers ?? Enumerable.Empty<SampleContainerSO>())
                            {
                                // Containers are numbered per sample starting at 1; sample
                                // "J100-003" with two containers gives "J100-003-1" and
                                // "J100-003-2". SampleID plus this description is the key used to
                                // find each container after its batch insert. SampleContainerID -1
                                // marks the row as new.
                                sampleContainerSO.SampleContainerID = -1;
                                sampleContainerSO.SampleID = insertedSample.SampleID;
                                sampleContainerSO.Description = $"{insertedSample.ClientSampleNo}-{++sampleContainerSeqNo}";

                                sampleContainerSO.ActionRequired = "Insert";
                                sampleContainers.Add(sampleContainerSO);
                            }

                            // SampleToSpecs...
                            if (sampleOPSO.SampleToSpecs != null)
                            {
                                foreach (SampleToSpecSO sampleToSpecSO in sampleOPSO.SampleToSpecs)
                                {
                                    // Spec links take the inserted sample's JobID and SampleID, so
                                    // they follow the same negated-id rule as tests.
                                    sampleToSpecSO.JobID = insertedSample.JobID;
                                    sampleToSpecSO.SampleID = insertedSample.SampleID;
                                    sampleToSpecSO.ActionRequired = "Insert";

                                    sampleToSpecs.Add(sampleToSpecSO);
                                }
                            }

                            // Sample Clients...
                            if (sampleOPSO.SampleClients != null)
                            {
                                foreach (JobClientSO sampleClientSO in sampleOPSO.SampleClients)
                                {
                                    // Sample-level clients go through the job client batch path
                                    // but are tied to the sample by RecordID, the SampleID as a
                                    // string.
                                    sampleClientSO.RecordID = insertedSample.SampleID.ToString();
                                    sampleClientSO.ActionRequired = "Insert";

                                    sampleClientsAll.Add(sampleClientSO);
                                }
                            }
                        }

                        // Note...
                        if (sampleNotesAll.Count > 0)
                        {
                            // Unlike the job notes, BelongsTo is not set here; it arrives through
                            // the translation from the "Sample.{id}" value set on each NoteSO in
                            // the loop.
                            List<Note> notesToProcess = sampleNotesAll.Select(x =>
                            {
                                Note entity = new Note();
                                noteService.TranslateServiceObjectToBusinessEntity(x, ref entity);
                                entity.NoteID = -1;

                                entity.ActionRequired = "Insert";

                                return entity;

                            }).ToList();

                            noteDataController.ProcessManyNoteXML(notesToProcess, dbTransaction);
                        }

                        // SampleContainers...
                        if (sampleContainers.Count > 0)
                        {
                            //Sample Container Service
                            SampleContainerService sampleContainerService = new SampleContainerService();
                            // The returned containers carry generated SampleContainerIDs. Each is
                            // paired with its request by SampleID and a case-insensitive
                            // Description match, because the storage regime needs the new id.
                            List<SampleContainerSO> insertedSampleContainers = sampleContainerService.ProcessManySampleContainerXML(sampleContainers, dbTransaction);

                            //Job Storage regime for each sample containers
                            List<JobStorageRegime> jobStorageRegimes = new List<JobStorageRegime>();
                            // Loops over the request list because JobStorageRegime is read from
                            // the request object, not from the returned container.
                            foreach (SampleContainerSO sampleContainerSo in sampleContainers)
                            {
                                SampleContainerSO insertedSampleContainer = insertedSampleContainers.FirstOrDefault(x => x.SampleID == sampleContainerSo.SampleID
                                    && x.Description?.Equals(sampleContainerSo.Description, StringComparison.OrdinalIgnoreCase) == true);

                                // A regime is added only when the container matched and the
                                // request carries a JobStorageRegime. The regime points at the
                                // container through BelongsTo "SampleContainer" and the container
                                // id as a string. SampleID.Value throws if the returned container
                                // has no SampleID.
                                if (insertedSampleContainer != null && sampleContainerSo.JobStorageRegime != null)
                                {
                                    jobStorageRegimes.Add(new JobStorageRegime
                                    {
                                        JobStorageRegimeID = -1,
                                        BelongsTo = "SampleContainer",
                                        RecordID = insertedSampleContainer.SampleContainerID.ToString(),
                                        SampleID = insertedSampleContainer.SampleID.Value,
                                        JobID = jobId,
                                        HoldDays = sampleContainerSo.JobStorageRegime.HoldDays,
                                        StorageActionID = sampleContainerSo.JobStorageRegime.StorageActionID,
                                        ActionRequired = "Insert"
                                    });
                                }
                            }

                            // The batch call runs only when at least one container carried a
                            // regime.
                            if (jobStorageRegimes.Count > 0)
                            {
                                JobStorageRegimeDataController jobStorageRegimeDataController = new JobStorageRegimeDataController();
                                jobStorageRegimeDataController.ProcessManyJobStorageRegimeXML(jobStorageRegimes, dbTransaction);
                            }
                        }

                        // SampleToSpecs...
                        if (sampleToSpecs.Count > 0)
                        {
                            // Spec links are sent as one batch for all samples.
                            SampleToSpecService sampleToSpecService = new SampleToSpecService();

                            sampleToSpecService.ProcessManySampleToSpecXML(sampleToSpecs, dbTransaction);
                        }

                        // Sample Clients...
                        if (sampleClientsAll.Count > 0)
                            jobClientService.ProcessManyJobClientXML(sampleClientsAll, dbTransaction);

                        // Sample Tests...
                        if (sampleTestsAll.Count > 0)
                        {
                            // services...
                            BraveNor.LIMS.ServicesLibrary.TestService testService = new TestService();
                            // resultService is used only to translate result service objects that
                            // did not match an existing result row below.
                            ResultService resultService = new ResultService();

                            // Tags tests "Test-0", "Test-1" and so on in list order across all
                            // samples, so each tag is unique within this call and can pair a
                            // returned test with its request.
                            int index = 0;
                            foreach (TestSO testSO in sampleTestsAll)
                                testSO.ActionRequired = $"Test-{index++}";

                            // do the test work...
                            List<TestSO> insertedTestsAll = testService.InsertManyTest(sampleTestsAll, dbTransaction);

                            // insert caveat from work item to the new added test
                            new SampleService().InsertCaveatFromWorkItemToNewTests(insertedTestsAll, dbTransaction);

                            // do the result work...
                            List<Test> results = new List<Test>();
                            // Maps each new TestID to the results requested for that test; tests
                            // with a null Results list get no entry and add no results.
                            Dictionary<long, List<ResultSO>> keyValues = new Dictionary<long, List<ResultSO>>();

                            // Walks the request list and looks up each test's inserted counterpart
                            // by its tag.
                            foreach (TestSO testSO in sampleTestsAll)
                            {
                                // Hack - this is to match inserted test with existing test so as to get the primary key of the inserted test. Need a new database-generated identifier  that can be parsed for result insert...
                                TestSO existedTestSO = insertedTestsAll.FirstOrDefault(x => x.ActionRequired == testSO.ActionRequired);

                                // A request test whose tag is not found in the returned list gets
                                // no TestID, is left out of results, and none of its results are
                                // inserted.
                                if (existedTestSO != null)
                                {
                                    // Writes the generated TestID back onto the request object.
                                    // The spec-limit step later finds this test again by TestID.
                                    testSO.TestID = existedTestSO.TestID;

                                    // results holds business-entity copies of the inserted tests.
                                    // They feed GetAssociatedResults and the result grouping
                                    // below.
                                    Test item = new Test();
                                    testService.TranslateTestServiceObjectToBusinessEntity(testSO, ref item);
                                    results.Add(item);

                                    // Result's associations...
                                    if (testSO.Results != null)
                                        keyValues[testSO.TestID] = testSO.Results;
                                }
                            }

                            // Result spec limit
                            //Result_SpecLimits = sampleToSpec_syTest_SpecLimit
                            //Inserting Result_SpecLimit requires inserted ResultID, hence processing many result together and then processing them individually
                            //Retrive all inserted result as we need them to map spec limit
                            List<Result> insertedResult = new TestDataController().GetAssociatedResults(results, false, false, dbTransaction);
                            //We need to insert result only
                            List<Result> resultsToInsert = new List<Result>();
                            // Each requested result is compared with the fetched results on
                            // TestID, ElementID and ElementSymbol equal to the requested
                            // ReportedName; that last comparison is case-sensitive. In both
                            // branches the result ends with ResultID -1 and "Insert", so every
                            // requested result goes into resultsToInsert as a new row. A match
                            // only supplies the base values from the fetched row.
                            foreach (Test test in results)
                            {
                                // Grouping insert results of a test and updating deleted results...
                                if (keyValues.TryGetValue(test.TestID, out List<ResultSO> resultsSO))
                                {
                                    //Result_SpecLimit
                                    foreach (ResultSO resultSO in resultsSO)
                                    {
                                        //Find result id form inserted result
                                        Result matchedResult = insertedResult.FirstOrDefault(x => x.TestID == test.TestID
                                            && x.ElementID == resultSO.ElementID && x.ElementSymbol?.Equals(resultSO.ReportedName) == true);

                                        //try to match
                                        if(matchedResult != null)
                                        {
                                            //We have a inserted result
                                            matchedResult.ReportedName = resultSO.ReportedName;
                                            // On a match, only these reporting fields and the
                                            // test's JobID and SampleID are taken from the
                                            // request; the rest of the row keeps the fetched
                                            // values.
                                            matchedResult.RepReportedName = resultSO.RepReportedName;
                                            matchedResult.JobID = test.JobID;
                                            matchedResult.SampleID = test.SampleID;
                                            matchedResult.ReportedFormat = resultSO.ReportedFormat;
                                            matchedResult.ReportedUnitID = resultSO.ReportedUnitID;
                                            matchedResult.RepUnitID = resultSO.RepUnitID;
                                            matchedResult.RepFormatedEntry = resultSO.RepFormatedEntry;
                                            matchedResult.Reportable = resultSO.Reportable;
                                        }
                                        else
                                        {
                                            //If can not find result id matching test and element then prepare data to insert new Result
                                            resultSO.TestID = test.TestID;
                                            // Without a match, the requested result is stamped
                                            // with the new test's keys and location before being
                                            // translated into a business entity.
                                            resultSO.JobID = test.JobID;
                                            resultSO.SampleID = test.SampleID;
                                            resultSO.LocationID = test.LocationID;

                                            //Convert to BE to insert
                                            Result result = new Result();
                                            resultService.TranslateServiceObjectToBusinessEntity(resultSO, ref result);
                                            matchedResult = result;
                                        }

                                        // Cleared for both branches so the batch insert treats the
                                        // row as new.
                                        matchedResult.ResultID = -1;
                                        matchedResult.ActionRequired = "Insert";
                                        resultsToInsert.Add(matchedResult);
                                    }
                                }
                            }
                            

                            // When no test carried results, the result and spec-limit steps are
                            // skipped entirely.
                            if (resultsToInsert.Count > 0)
                            {
                                // do the work...
                                ResultDataController resultDataController = new ResultDataController();
                                // The returned results carry generated ResultIDs. They are grouped
                                // by TestID so each group can be tied back to the requesting test.
                                List<Result> insertedResults = resultDataController.ProcessManyResultXML(resultsToInsert, dbTransaction);
                                
                                //If sepc defined in samples then only we need to insert result spec limit
                                //As only syTest_SpecLimits in request
                                //Loop all inserted result to map spec limit
                                ResultSpecLimitService resultSpecLimitService = new ResultSpecLimitService();
                                // Gathers spec limits for all tests so they go to the database in
                                // one batch after the loop.
                                List<ResultSpecLimitSO> resultSpecLimitSOs = new List<ResultSpecLimitSO>();

                                foreach (var insertedResultGroup in insertedResults.GroupBy(x => x.TestID))
                                {
                                    //Find the test in request using inserted test id
                                    TestSO testSO1 = sampleTestsAll.FirstOrDefault(x => x.TestID == insertedResultGroup.Key);

                                    // Tests without ResultSpecLimits produce no limits and no
                                    // result specs.
                                    if (testSO1?.ResultSpecLimits != null)
                                    {
                                        // Every limit is checked against every result in the
                                        // group, so one limit can yield several rows if several
                                        // results match it.
                                        foreach (ResultSpecLimitSO resultSpecLimitSO in testSO1.ResultSpecLimits)
                                        {
                                            //Find matching inserted result using actionrequired
                                            //Action required for ResultSpecLimit is prepared in SampleOPFactory using ElementID-ElementSymbol from result
                                            foreach (Result insertedResult1 in insertedResultGroup)
                                            {
                                                // A limit matches a result when
                                                // "ElementID-ElementSymbol", compared ignoring case,
                                                // equals the limit's ActionRequired. For example,
                                                // element 26 with symbol "Fe" gives "26-Fe". Each
                                                // match yields a copy of the limit pointing at the
                                                // new ResultID, with "#DigestCode" and
                                                // "#ElementSymbol" in the equation replaced by that
                                                // result's values.
                                                if (string.Format("{0}-{1}", insertedResult1.ElementID, insertedResult1.ElementSymbol)
                                                    .Equals(resultSpecLimitSO.ActionRequired, StringComparison.OrdinalIgnoreCase))
                                                {
                                                    //Convert to service object
                                                    ResultSpecLimitSO resultSpecLimitSO1 = new ResultSpecLimitSO
                                                    {
                                                        ResultSpecLimitID = resultSpecLimitSO.ResultSpecLimitID,
                                                        ResultID = insertedResult1.ResultID,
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
                                                    //Replace with actual value in insert equation
                                                    resultSpecLimitSO1.Equation = resultSpecLimitSO1.Equation?.Replace("#DigestCode", insertedResult1.DigestCode)
                                                        .Replace("#ElementSymbol", insertedResult1.ElementSymbol);
                                                    // The copy is marked "Insert" and queued; the
                                                    // original request limit is left unchanged.
                                                    resultSpecLimitSOs.Add(resultSpecLimitSO1);

                                                    //Need resultspec to insert Result_Spec_SpecLimit table
                                                    if (testSO1.ResultSpecs != null)
                                                    {
                                                        // The test's result specs are added once for each
                                                        // limit-result match, so a result matched by two
                                                        // limits gets its result specs queued twice.
                                                        foreach (ResultSpecSO resultSpecSO in testSO1.ResultSpecs)
                                                        {
                                                            //We already iternate all result so no spec limitid we just pass ready to insert result_spec which can be inserted directly without any spec limit id
                                                            resultSpecs.Add(new ResultSpecSO
                                                            {
                                                                ResultID = insertedResult1.ResultID,
                                                                SpecID = resultSpecSO.SpecID,
                                                                SpecName = resultSpecSO.SpecName,
                                                                SpecVersionNo = resultSpecSO.SpecVersionNo,
                                                                ReportFormat = resultSpecSO.ReportFormat,
                                                                CreatedBy = resultSpecSO.CreatedBy,
                                                                CreatedOn = resultSpecSO.CreatedOn
                                                            });
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                //Process result spec limits
                                resultSpecLimitService.ProcessManyResultSpecLimitXML(resultSpecLimitSOs, dbTransaction);
                            }
                        }
                    }

                    // do the Job specific update
                    UpdateSampleRequirement(jobId, dbTransaction);

                    // For result spec...
                    InsertOrUpdateReportFormatForResultSpecByJson(resultSpecs, dbTransaction);

                    // populate required back to the middle tier...
                    jobOPSO.CreatedBy = insertedJob.CreatedBy;
                    // Gives the caller the database's creation stamp and the new job id on the
                    // same object it passed in.
                    jobOPSO.CreatedOn = insertedJob.CreatedOn;
                    jobOPSO.JobID = jobId;
                }
            }
            catch (Exception ex)
            {
                // Logs and then rethrows with the original stack trace. The transaction owner sees
                // the same exception and decides what happens to the partial writes.
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }

            // give middle-tier back its job...
            return jobOPSO;
        }

        /// <summary>
        /// Packs the service object under the key "JobOPSO" and hands DoUpdateJobFromOMS to Execute
        /// with the ReadUncommitted isolation level. Execute supplies the transaction that the
        /// delegate receives.
        /// </summary>
        public JobOPSO UpdateJobFromOMS(JobOPSO jobOPSO)
        {

            // create the data dictionary & add input elements...
            Dictionary<string, object> dataDictionary = new Dictionary<string, object>();
            dataDictionary["JobOPSO"] = jobOPSO;

            // Update the job within a single transaction...
            JobOPSO updatedJobOPSO = DatabaseTransactionDataController.Execute<JobOPSO>(
                dataDictionary, DoUpdateJobFromOMS, IsolationLevel.ReadUncommitted);

            // Returns whatever the delegate's result is as passed back through Execute.
            return updatedJobOPSO;
        }
    }
}
