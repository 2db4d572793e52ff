/*
 * Replaces a job coming from an external source system inside one database transaction. It looks
 * for an existing job by location, source-system job name and source-system ID and deletes that
 * job's data if one is found. It then inserts a new job marked as locked, along with its owner
 * location, operational record, notes, samples and each sample's tests, results, spec limits,
 * containers, storage regimes, spec links and clients. Child rows are tied back to their parents
 * by keys set before each batch insert: client sample numbers, "Test-n" tags and container
 * descriptions. The job is unlocked in a finally block, and any error is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Class to CRUD Job
    /// </summary>
    public partial class JobOPService
    {
        /// <summary>
        /// Method to search existing job and delete
        /// And Insert new Job Data 
        /// </summary>
        public JobOPSO InsertNewJobFromExternal(JobOPSO jobOPSO)
        {
            // Wraps the whole transaction so that any exception is logged once before `throw;`
            // rethrows it with its original stack trace.
            try
            {
                // Every data call inside the lambda is given the same transaction, so the delete,
                // all inserts and the final unlock run as one unit of work.
                DatabaseTransactionDataController.Execute(null, (data, transaction) =>
                {
                    JobOPDataController jobOPDataController = new JobOPDataController();
                    // Only the first match is used, and the null-conditional call leaves jobOP
                    // null when the search returns a null list.
                    JobOP jobOP = jobOPDataController.SearchJobByLocationAndSourceSystemJobname(jobOPSO.LocationID, jobOPSO.SourceSystemJobName
                        , jobOPSO.SourceSystemID, 1, transaction)?.FirstOrDefault();

                    // The old job data is deleted before the insert, outside the locked section, in the
                    // same transaction as the insert.
                    if (jobOP != null)
                    { 
                        // delete existing data
                        DeleteJobData(jobOP.JobID, transaction);
                    }

                    // insert new data
                    JobDataController jobDataController = new JobDataController();
                    // Declared outside the inner try so the finally block can see it; it stays
                    // null if InsertOne throws, and then no unlock is attempted.
                    Job job = null;
                    try
                    {
                        JobService jobService = new JobService();
                        // A JobOP is assigned to a Job variable, so both names start out referring
                        // to the same object; the job-level and JobOP-level translations are
                        // applied to it in turn.
                        JobOP newJobOpData = new JobOP();
                        Job newJobData = newJobOpData;
                        jobService.TranslateJobServiceObjectToBusinessEntity(jobOPSO, ref newJobData);
                        TranslateJobOPServiceObjectToBusinessEntity(jobOPSO, ref newJobOpData);
                        // The lock fields are set before the insert so the job is stored as locked
                        // from the start; the finally block clears them again.
                        newJobData.IsLocked = true;
                        newJobData.LockedBy = "OblavanLIMSSchedulerService";
                        newJobData.LockedOn = DateTime.UtcNow;
                        // The returned entity supplies the JobID that every child row below uses,
                        // and it is the object that is later unlocked.
                        job = jobDataController.InsertOne(newJobData, transaction);
                        long newJobID = job.JobID;
                        JobLocationDataController jobLocationDataController = new JobLocationDataController();
                        // Adds an "Owner" location row linking the new job to the location it was
                        // searched under.
                        jobLocationDataController.InsertOne(new JobLocation()
                        {
                            JobID = newJobID,
                            Type = "Owner",
                            LocationID = jobOPSO.LocationID
                        }, transaction);

                        // The JobOP record can only be inserted after the Job row, because it
                        // takes that row's generated JobID.
                        newJobOpData.JobID = newJobID;
                        jobOPDataController.InsertOne(newJobOpData, transaction);

                        NoteDataController noteDataController = new NoteDataController();
                        if (jobOPSO.Notes != null && jobOPSO.Notes.Count > 0)
                        {
                            // Notes are attached through a text key; for example, JobID 42 gives
                            // "Job.42".
                            string noteBelongsTo = $"Job.{newJobID}";
                            NoteService noteService = new NoteService();
                            List<Note> notes = jobOPSO.Notes.Select(x =>
                            {
                                Note note = new Note();
                                noteService.TranslateServiceObjectToBusinessEntity(x, ref note);
                                note.BelongsTo = noteBelongsTo;
                                // Each note is sent to the batch call with no existing ID and an
                                // Insert action, so none can be mistaken for an update of a stored
                                // note.
                                note.NoteID = -1;
                                note.ActionRequired = "Insert";
                                return note;
                            }).ToList();
                            noteDataController.ProcessManyNoteXML(notes, transaction);
                        }

                        SampleOPService sampleOPService = new SampleOPService();
                        // These lists gather rows from every sample so that each kind of child is
                        // written with a single batch call further down.
                        List<SampleContainerSO> allSampleContainerSO = new List<SampleContainerSO>();
                        List<SampleToSpecSO> allSampleToSpecSO = new List<SampleToSpecSO>();
                        if (jobOPSO.SampleOPs != null && jobOPSO.SampleOPs.Count > 0)
                        {
                            for (int i = 0; i < jobOPSO.SampleOPs.Count; i++)
                            {
                                SampleOPSO item = jobOPSO.SampleOPs[i];
                                item.JobID = newJobID;
                                // Builds the client sample number from the job name and a
                                // three-digit sequence; with JobName "J100", sequence 7 gives
                                // "J100-007", a null sequence at index 1 gives "J100-002", and
                                // 1234 gives "J100-1234" because PadLeft never truncates.
                                item.ClientSampleNo = job.JobName + "-" + (item.SampleSequence ?? (i + 1)).ToString().PadLeft(3, '0');
                                item.ActionRequired = "Insert";
                            }
                            // The returned list carries the generated SampleIDs, which are matched
                            // back to the inputs by client sample number below.
                            List<SampleOPSO> insertedSamples = sampleOPService.InsertSamplesByXML(jobOPSO.SampleOPs, transaction);

                            // Tests and sample clients are collected across all samples so that
                            // each is inserted in one batch.
                            List<TestSO> allTests = new List<TestSO>();
                            List<JobClientSO> allSampleClients = new List<JobClientSO>();
                            foreach (SampleOPSO sampleOpso in jobOPSO.SampleOPs)
                            {
                                // When two inputs share a client sample number, both map to the
                                // first inserted sample; an input with no match gets none of its
                                // child rows written.
                                SampleOPSO insertedSample = insertedSamples.FirstOrDefault(x => x.ClientSampleNo == sampleOpso.ClientSampleNo);
                                if (insertedSample != null)
                                {
                                    // Insert test
                                    if (sampleOpso.SampleTests != null)
                                    {
                                        foreach (TestSO testSO in sampleOpso.SampleTests)
                                        {
                                            // Each test takes the generated JobID and SampleID of
                                            // its inserted sample.
                                            testSO.JobID = insertedSample.JobID;
                                            testSO.SampleID = insertedSample.SampleID;
                                            allTests.Add(testSO);
                                        }
                                    }

                                    // Insert sample container
                                    int counter = 0;
                                    // A null SampleContainers list is treated as empty, like the
                                    // other child lists.
                                    foreach (SampleContainerSO sampleContainerSo in sampleOpso.SampleContainers ?? Enumerable.Empty<SampleContainerSO>())
                                    {
                                        sampleContainerSo.SampleContainerID = -1;
                                        sampleContainerSo.SampleID = insertedSample.SampleID;
                                        // Container descriptions number from 1 within each sample,
                                        // for example "J100-002-1" and "J100-002-2"; together with
                                        // SampleID they are the key used to find the inserted
                                        // containers again.
                                        sampleContainerSo.Description = string.Format("{0}-{1}", insertedSample.ClientSampleNo, ++counter);
                                        sampleContainerSo.ActionRequired = "Insert";
                                        allSampleContainerSO.Add(sampleContainerSo);
                                    }

                                    // insert sample to spec
                                    if (sampleOpso.SampleToSpecs != null)
                                    {
                                        foreach (SampleToSpecSO sampleToSpecSO in sampleOpso.SampleToSpecs)
                                        {
                                            sampleToSpecSO.JobID = insertedSample.JobID;
                                            sampleToSpecSO.SampleID = insertedSample.SampleID;
                                            sampleToSpecSO.ActionRequired = "Insert";
                                            allSampleToSpecSO.Add(sampleToSpecSO);
                                        }
                                    }

                                    // insert sample client
                                    if (sampleOpso.SampleClients != null)
                                    {
                                        foreach (JobClientSO jobClientSO in sampleOpso.SampleClients)
                                        {
                                            // Sample-level clients point at their sample through
                                            // RecordID, which holds the sample ID as text.
                                            jobClientSO.RecordID = insertedSample.SampleID.ToString();
                                            jobClientSO.ActionRequired = "Insert";
                                            allSampleClients.Add(jobClientSO);
                                        }
                                    }
                                }
                            }

                            // Insert Many test
                            if (allTests.Count > 0)
                            {
                                TestService testService = new TestService();
                                int testCounter = 0;
                                foreach (TestSO testSo in allTests)
                                {
                                    // Overwrites each test's ActionRequired with a tag that is
                                    // unique in the batch ("Test-0", "Test-1", ... since the
                                    // increment is postfix); this tag is the only key used below
                                    // to match inserted tests to their inputs.
                                    testSo.ActionRequired = "Test-" + testCounter++;
                                }

                                // The inserted tests come back with their new TestIDs and the same
                                // tags, and they are then passed on for the caveat step.
                                List<TestSO> insertedTests = testService.InsertManyTest(allTests, transaction);
                                SampleService sampleService = new SampleService();
                                sampleService.InsertCaveatFromWorkItemToNewTests(insertedTests, transaction);

                                List<Test> tests = new List<Test>();
                                Dictionary<long, List<ResultSO>> searchResults = new Dictionary<long, List<ResultSO>>();
                                foreach (TestSO testSo in allTests)
                                {
                                    // A test whose tag is not found in the returned list keeps no
                                    // TestID and is left out of both the result lookup and the
                                    // spec-limit step.
                                    TestSO insertedTest = insertedTests.FirstOrDefault(x => x.ActionRequired == testSo.ActionRequired);
                                    if (insertedTest != null)
                                    {
                                        testSo.TestID = insertedTest.TestID;
                                        Test test = new Test();
                                        testService.TranslateTestServiceObjectToBusinessEntity(testSo, ref test);
                                        tests.Add(test);
                                        if (testSo.Results != null)
                                        {
                                            // The indexer is used so that a repeated TestID
                                            // replaces the earlier entry instead of throwing as
                                            // Dictionary.Add would.
                                            searchResults[testSo.TestID] = testSo.Results;
                                        }
                                    }
                                }

                                TestDataController testDataController = new TestDataController();
                                // The result rows come from the data layer for the newly stored
                                // tests, not from the input; the input ResultSOs only add
                                // reporting details to them.
                                List<Result> results = testDataController.GetAssociatedResults(tests, dbTransaction: transaction);
                                foreach (Result result in results)
                                {
                                    // Every fetched result is reset to a new row, so the batch
                                    // call below writes it as an insert.
                                    result.ResultID = -1;
                                    result.ActionRequired = "Insert";
                                    if (result.TestID != null)
                                    {
                                        if (searchResults.TryGetValue(result.TestID.Value, out List<ResultSO> resultSOs))
                                        {
                                            // A result matches an input when both ElementIDs are
                                            // present and equal, or when the element symbols are
                                            // equal; string == is ordinal and treats two nulls as
                                            // equal.
                                            ResultSO resultSo = resultSOs.FirstOrDefault(x => 
                                                (x.ElementID.HasValue && x.ElementID == result.ElementID) ||
                                                (x.ElementSymbol == result.ElementSymbol));
                                            if (resultSo != null)
                                            {
                                                // Only the reported unit and the formatted reported
                                                // entry are taken from the matched input result.
                                                result.ReportedUnitID = resultSo.ReportedUnitID;
                                                result.RepFormatedEntry = resultSo.RepFormatedEntry;
                                            }
                                        }
                                    }
                                }

                                // With no results, both the result insert and the spec-limit step
                                // are skipped.
                                if (results.Count > 0)
                                {
                                    ResultDataController resultDataController = new ResultDataController();
                                    List<Result> insertedResults = resultDataController.ProcessManyResultXML(results, transaction);

                                    ResultSpecLimitService resultSpecLimitService = new ResultSpecLimitService();
                                    List<ResultSpecLimitSO> resultSpecLimitSos = new List<ResultSpecLimitSO>();
                                    // Results are grouped by TestID so that each test's spec
                                    // limits are compared only with that test's own results.
                                    foreach (IGrouping<long?, Result> insertedResultGroup in insertedResults.GroupBy(x => x.TestID))
                                    {
                                        // The source test is found by the TestID that was assigned
                                        // to it after the test insert.
                                        TestSO testSo = allTests.FirstOrDefault(x => x.TestID == insertedResultGroup.Key);
                                        if (testSo?.ResultSpecLimits != null)
                                        {
                                            foreach (ResultSpecLimitSO resultSpecLimit in testSo.ResultSpecLimits)
                                            {
                                                foreach (Result result in insertedResultGroup)
                                                {
                                                    // A spec limit's ActionRequired holds the key
                                                    // "ElementID-ElementSymbol", compared without regard
                                                    // to case; ElementID 12 with symbol "Fe" gives
                                                    // "12-Fe", and a null ElementID gives "-Fe".
                                                    if (string.Format("{0}-{1}", result.ElementID, result.ElementSymbol).Equals(resultSpecLimit.ActionRequired, StringComparison.OrdinalIgnoreCase))
                                                    {
                                                        // Each match produces a fresh copy of the input
                                                        // limit, bound to the inserted ResultID, so one
                                                        // input limit can yield several rows if several
                                                        // results match.
                                                        ResultSpecLimitSO resultSpecLimitSo = new ResultSpecLimitSO()
                                                        {
                                                            ResultSpecLimitID = resultSpecLimit.ResultSpecLimitID,
                                                            ResultID = result.ResultID,
                                                            SpecID = resultSpecLimit.SpecID,
                                                            SpecVersionNo = resultSpecLimit.SpecVersionNo,
                                                            SpecName = resultSpecLimit.SpecName,
                                                            SpecElementLimitID = resultSpecLimit.SpecElementLimitID,
                                                            Operator1 = resultSpecLimit.Operator1,
                                                            Operand1 = resultSpecLimit.Operand1,
                                                            Operand1Type = resultSpecLimit.Operand1Type,
                                                            OperatorBitwise = resultSpecLimit.OperatorBitwise,
                                                            Operator2 = resultSpecLimit.Operator2,
                                                            Operand2 = resultSpecLimit.Operand2,
                                                            Operand2Type = resultSpecLimit.Operand2Type,
                                                            UnitID = resultSpecLimit.UnitID,
                                                            Comment = resultSpecLimit.Comment,
                                                            Equation = resultSpecLimit.Equation,
                                                            Flags = resultSpecLimit.Flags,
                                                            CreatedBy = resultSpecLimit.CreatedBy,
                                                            CreatedOn = resultSpecLimit.CreatedOn,
                                                            LastUpdatedBy = resultSpecLimit.LastUpdatedBy,
                                                            LastUpdatedOn = resultSpecLimit.LastUpdatedOn,
                                                            LimitTypeID = resultSpecLimit.LimitTypeID,
                                                            ActionRequired = "Insert"
                                                        };
                                                        // Fills the "#DigestCode" and "#ElementSymbol"
                                                        // placeholders from the result; a null Equation
                                                        // skips both replacements, and a null replacement
                                                        // value removes the placeholder text.
                                                        resultSpecLimitSo.Equation = resultSpecLimitSo.Equation?.Replace("#DigestCode", result.DigestCode).Replace("#ElementSymbol", result.ElementSymbol);
                                                        resultSpecLimitSos.Add(resultSpecLimitSo);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    resultSpecLimitService.ProcessManyResultSpecLimitXML(resultSpecLimitSos, transaction);
                                }
                            }

                            // Insert Sample Container
                            if (allSampleContainerSO.Count > 0)
                            {
                                SampleContainerService sampleContainerService = new SampleContainerService();
                                // The returned containers carry their new IDs and are matched back
                                // to the inputs by SampleID and description.
                                List<SampleContainerSO> insertedSampleContainerSo = sampleContainerService.ProcessManySampleContainerXML(allSampleContainerSO, transaction);
                                List<JobStorageRegime> jobStorageRegimes = new List<JobStorageRegime>();
                                foreach (SampleContainerSO sampleContainerSo in allSampleContainerSO)
                                {
                                    // The description comparison ignores case, and an inserted
                                    // container with a null description never matches.
                                    SampleContainerSO insertedSampleContainerSoData = insertedSampleContainerSo.FirstOrDefault(x => x.SampleID == sampleContainerSo.SampleID && (x.Description?.Equals(sampleContainerSo.Description, StringComparison.OrdinalIgnoreCase) ?? false));
                                    // A storage regime row is written only for a container that
                                    // was found after the insert and that has a regime in the
                                    // input.
                                    if (insertedSampleContainerSoData != null && sampleContainerSo.JobStorageRegime != null)
                                    {
                                        // The regime is attached to the container by its ID as
                                        // text; .Value throws if the returned container has no
                                        // SampleID.
                                        jobStorageRegimes.Add(new JobStorageRegime()
                                        {
                                            JobStorageRegimeID = -1,
                                            BelongsTo = "SampleContainer",
                                            RecordID = insertedSampleContainerSoData.SampleContainerID.ToString(),
                                            SampleID = insertedSampleContainerSoData.SampleID.Value,
                                            JobID = newJobID,
                                            HoldDays = sampleContainerSo.JobStorageRegime.HoldDays,
                                            StorageActionID = sampleContainerSo.JobStorageRegime.StorageActionID,
                                            ActionRequired = "Insert"
                                        });
                                    }
                                }

                                if (jobStorageRegimes.Count > 0)
                                {
                                    JobStorageRegimeDataController jobStorageRegimeDataController = new JobStorageRegimeDataController();
                                    jobStorageRegimeDataController.ProcessManyJobStorageRegimeXML(jobStorageRegimes, transaction);
                                }
                            }

                            // Insert Sample To Spec
                            if (allSampleToSpecSO.Count > 0)
                            {
                                SampleToSpecService sampleToSpecService = new SampleToSpecService();
                                // Spec links are written after the samples exist, because each one
                                // already carries its inserted SampleID.
                                sampleToSpecService.InsertManySampleToSpec(allSampleToSpecSO, transaction);
                            }

                            if (allSampleClients.Count > 0)
                            {
                                JobClientService jobClientService = new JobClientService();
                                // Writes the sample-level clients collected above, each keyed by
                                // its sample ID.
                                jobClientService.ProcessManyJobClientXML(allSampleClients, transaction);
                            }
                        }

                        // Job-level clients are handled apart from the sample-level ones and are
                        // bound to the new JobID.
                        if (jobOPSO.JobClients != null && jobOPSO.JobClients.Count > 0)
                        {
                            JobClientService jobClientService = new JobClientService();
                            List<JobClient> jobClients = jobOPSO.JobClients.Select(x =>
                            {
                                JobClient jobClient = new JobClient();
                                jobClientService.TranslateJobClientServiceObjectToBusinessEntity(x, ref jobClient);
                                jobClient.JobID = newJobID;
                                return jobClient;
                            }).ToList();

                            JobClientDataController jobClientDataController = new JobClientDataController();
                            // Any client rows already tied to the new JobID are cleared first, so
                            // the job ends up with exactly the given list.
                            jobClientDataController.DeleteByJobID(newJobID, transaction);
                            jobClientDataController.InsertMany(jobClients, transaction);
                        }

                        // Setting JobID last matters: the finally block unlocks only when
                        // jobOPSO.JobID equals the inserted ID, which is reached only after every
                        // step above has run.
                        jobOPSO.CreatedBy = job.CreatedBy;
                        jobOPSO.CreatedOn = job.CreatedOn;
                        jobOPSO.JobID = newJobID;
                    }
                    finally
                    {
                        // The job is unlocked before the transaction commits, once jobOPSO has taken the
                        // new JobID as the last step above. When a step throws, the transaction is rolled
                        // back with the old job's data as it was and the new job is gone, so nothing is
                        // unlocked and the step's own error comes back. The UpdateOne call writes the job
                        // entity that was returned by the insert.
                        if (job != null && job.JobID > 0 && jobOPSO.JobID == job.JobID)
                        {
                            // Clears the lock fields set before the insert and writes them back
                            // inside the same transaction.
                            job.IsLocked = false;
                            job.LockedBy = null;
                            job.LockedOn = null;
                            jobDataController.UpdateOne(job, transaction);
                        }
                    }
                    // The lambda's return value is not used by the caller; the method returns the
                    // same object at its end.
                    return jobOPSO;
                });
            }
            catch (Exception exe)
            {
                // Logs the exception with a fixed context message; the bare throw then passes it
                // to the caller unchanged.
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", exe);
                throw;
            }

            // Returns the input object, now carrying the new JobID, CreatedBy and CreatedOn; its
            // sample, test, container, spec and client objects have also been changed in place.
            return jobOPSO;
        }
    }
}
