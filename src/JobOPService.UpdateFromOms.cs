/*
 * Writes an incoming job update and all of its samples to the database through the caller's
 * transaction. It covers the job row, new and existing samples, containers and their storage
 * regimes, sample specs, tests, results, result spec limits, job and sample clients, and notes.
 * Each section builds lists of entities tagged with an ActionRequired value such as "Insert",
 * "Update" or "Delete" and passes each list to a bulk process call. New rows are matched back to
 * their request items by keys set before the insert: ClientSampleNo for samples, Description for
 * containers, and a "Test-n" tag for tests. Lists filled while walking the samples are read by
 * later sections, so the order of the sections matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.TypedDataSets;
using BraveNor.LIMS.RulesEngines;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using BraveNor.LIMS.ReportLibrary;
using BraveNor.LIMS.HealthAndSafetyLibrary;
using BraveNor.LIMS.ObjectFactoryLibrary;
using BraveNor.LIMS.ResultLibrary;
using System.Transactions;
using BraveNor.LIMS.SyncAppLibrary;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class JobOPService
    {
        #region From OMS Actual

        /// <summary>
        /// Every database call in this method gets the same dbTransaction, so all of its writes
        /// join one transaction that the caller owns. The request object is changed in place, with
        /// new IDs, tags and client sample numbers, and then returned.
        /// </summary>
        private JobOPSO DoUpdateJobFromOMS(IDictionary<string, object> dataDictionary, DbTransaction dbTransaction)
        {
            // The request has to be stored under the key "JobOPSO". The 'as' cast gives null if
            // the stored value has another type.
            var jobOPSO = dataDictionary["JobOPSO"] as JobOPSO;
            try
            {
                var jobID = jobOPSO.JobID;
                var jobService = new JobService();
                var jobOP = new BraveNor.LIMS.DAL.BusinessEntities.JobOP();
                // The 'as' cast gives back the same object typed as its base class. Both
                // translations below therefore fill one entity: the general job fields first, then
                // the JobOP-specific fields.
                var job = jobOP as BraveNor.LIMS.DAL.BusinessEntities.Job;
                jobService.TranslateJobServiceObjectToBusinessEntity(jobOPSO, ref job);
                this.TranslateJobOPServiceObjectToBusinessEntity(jobOPSO, ref jobOP);
                var jobDC = new JobDataController();
                // The base job row is updated before the JobOP row, and both updates use that
                // single entity.
                jobDC.UpdateOne(job, dbTransaction);
                var JobOPDC = new JobOPDataController();
                JobOPDC.UpdateOne(jobOP, dbTransaction);

                // These collections are filled while the samples are walked and are read after the
                // sample block. sampleNotes and sampleClients feed the client and note sections,
                // samplesIDs feeds the client lookup and the requirement clean-up, results feeds
                // the report-format step, and sampleTestPerRun feeds the staging step.
                var resultService = new ResultService();
                var testService = new TestService();
                var sampleNotes = new List<NoteSO>();
                var sampleClients = new List<JobClientSO>();
                var samplesIDs = new List<long>();
                var sampleTestPerRun = new List<TestSO>();
                var results = new List<ResultSpecSO>();

                // When the request has no samples, the whole sample, container, test and result
                // block is skipped, and only clients, notes and the closing steps run.
                if (jobOPSO.SampleOPs != null && jobOPSO.SampleOPs.Count > 0)
                {
                    // Looks up the ID of the sample category named "SampleRequirement". The value
                    // is null if no category has that name.
                    var vegetationSC = new SampleCategoryDataController().GetSampleCategoryByName("SampleRequirement", dbTransaction)?.SampleCategoryID;
                    var sampleService = new SampleOPService();
                    var sampleContainersToUpdate = new List<SampleContainerSO>();
                    var jobStorageRegimes = new List<JobStorageRegimeSO>();
                    var newSampleContainers = new List<SampleContainerSO>();
                    var sampleSpecs = new List<SampleToSpecSO>();
                    // A sample with an ID of zero or less counts as new and will be inserted. A
                    // positive ID counts as an existing row to update.
                    var newSamples = jobOPSO.SampleOPs.Where(x => x.SampleID <= 0).ToList();
                    for (var i = 0; i < newSamples.Count; i++)
                    {
                        var sample = newSamples[i];
                        sample.ActionRequired = "Insert";
                        if (sample.SampleCategoryID == vegetationSC)
                        {
                            sample.JobID = -jobID;
                        }
                        else
                        {
                            sample.JobID = jobID;
                        }
                        sample.JobID = jobID;
                        // Builds the client sample number from the job name and a three-digit
                        // sequence. For job "J100" with no SampleSequence, index 0 gives
                        // "J100-001", and SampleSequence 12 gives "J100-012". A sequence of four
                        // digits or more is not padded, so 1234 gives "J100-1234". This number is
                        // the key used later to find the inserted row, so two new samples with the
                        // same sequence would map to the same inserted sample.
                        sample.ClientSampleNo = $"{jobOPSO.JobName}-{(sample.SampleSequence ?? i + 1).ToString().PadLeft(3, '0')}";
                    }

                    var existingSamples = jobOPSO.SampleOPs.Where(x => x.SampleID > 0).ToList();
                    if (existingSamples.Count > 0)
                    {
                        foreach (var sample in existingSamples)
                        {
                            sample.ActionRequired = "Update";
                        }
                        // Existing samples are written before new ones are inserted. Both calls
                        // use the bulk XML path of the sample service.
                        sampleService.UpdateSamplesByXML(existingSamples, dbTransaction);
                    }
                    var currentSampleTests = new List<TestSO>();
                    var existingSampleTests = new List<TestSO>();
                    // The insert returns the new samples with their database IDs. No insert call
                    // is made when there are no new samples.
                    var insertedSamples = newSamples.Count > 0 ? sampleService.InsertSamplesByXML(newSamples, dbTransaction) : new List<SampleOPSO>();
                    // samplesIDs holds the IDs of existing and inserted samples. The client lookup
                    // and DeleteMissingSamplingRequirement use it later.
                    samplesIDs.AddRange(existingSamples.Select(x => x.SampleID));
                    samplesIDs.AddRange(insertedSamples.Select(x => x.SampleID));
                    // Only samples whose JobID is positive are passed to
                    // EnableSampleSummaryFreeTypeOn.
                    var sampleIDs = existingSamples.Where(x => x.JobID > 0).Select(x => x.SampleID).ToList();
                    sampleIDs.AddRange(insertedSamples.Where(x => x.JobID > 0).Select(x => x.SampleID));
                    this.EnableSampleSummaryFreeTypeOn(sampleIDs, jobOPSO.LastUpdatedBy, dbTransaction);

                    var existingSampleContainers = new List<SampleContainerSO>();
                    if (existingSamples.Count > 0)
                    {
                        // Stored containers are loaded only for existing samples, by their IDs as
                        // strings on the "SampleID" field. A new sample therefore never has stored
                        // containers, and all of its incoming containers are inserted.
                        existingSampleContainers = new SampleContainerService().GetManySampleContainerByIDs(existingSamples.Select(x => x.SampleID.ToString()).ToList(), "SampleID", dbTransaction);
                        if (existingSampleContainers.Count > 0)
                        {
                            var existingJobStorageRegime = new StorageService().GetManyJobStorageRegimeByIDs(existingSampleContainers.Select(x => x.SampleContainerID.ToString()).ToList(), "SampleContainerID", dbTransaction);
                            foreach (var existingSampleContainer in existingSampleContainers)
                            {
                                // Each stored container gets the storage regime whose RecordID
                                // equals the container ID as text. A regime with a null RecordID
                                // never matches, and a container with no regime keeps a null
                                // JobStorageRegime.
                                existingSampleContainer.JobStorageRegime = existingJobStorageRegime.FirstOrDefault(x => x.RecordID?.Equals(existingSampleContainer.SampleContainerID.ToString()) ?? false);
                            }
                        }
                    }

                    // Each sample is given its final ID and number, and then its notes, clients,
                    // tests, containers and specs are collected for the bulk writes after the
                    // loop.
                    foreach (var sampleOpso in jobOPSO.SampleOPs)
                    {
                        var isExistingSample = sampleOpso.SampleID > 0;
                        long sampleID = sampleOpso.SampleID;
                        string clientSampleNo = sampleOpso.ClientSampleNo;
                        if (!isExistingSample)
                        {
                            // A new sample is linked to its inserted row by ClientSampleNo. If no
                            // inserted row has that number, the sample is skipped and none of its
                            // notes, clients, tests, containers or specs are written.
                            var matchedSample = insertedSamples.FirstOrDefault(x => x.ClientSampleNo == sampleOpso.ClientSampleNo);
                            if (matchedSample == null)
                                continue;
                            sampleID = matchedSample.SampleID;
                            clientSampleNo = matchedSample.ClientSampleNo;
                        }

                        if (sampleOpso.Notes != null)
                        {
                            foreach (var n in sampleOpso.Notes)
                            {
                                // The owner key has the form "Sample.{id}", for example
                                // "Sample.501". The note section uses the same key to find notes
                                // that are already stored.
                                n.BelongsTo = $"Sample.{sampleID}";
                            }
                            sampleNotes.AddRange(sampleOpso.Notes);
                        }
                        if (sampleOpso.SampleClients != null)
                        {
                            foreach (var sampleClient in sampleOpso.SampleClients)
                            {
                                // Sample-level clients point at the sample through RecordID. Each
                                // one is first tagged "Insert", and the client section may change
                                // that to "Update" if a stored match is found.
                                sampleClient.RecordID = sampleID.ToString();
                                sampleClient.ActionRequired = "Insert";
                                sampleClients.Add(sampleClient);
                            }
                        }
                        if (sampleOpso.SampleTests != null)
                        {
                            foreach (var sampleTest in sampleOpso.SampleTests)
                            {
                                // A test with an ID of zero or less is new. It gets the job and
                                // sample IDs here and goes on to the insert path. A test with a
                                // positive ID goes on to the update path.
                                if (sampleTest.TestID <= 0)
                                {
                                    sampleTest.JobID = jobID;
                                    sampleTest.SampleID = sampleID;
                                    currentSampleTests.Add(sampleTest);
                                }
                                else
                                {
                                    existingSampleTests.Add(sampleTest);
                                }
                            }
                        }

                        var existingSampleContainersPerSample = existingSampleContainers.Where(x => x.SampleID == sampleID).ToList();
                        // Containers are paired with the stored ones by position, not by ID. With
                        // 3 stored and 2 incoming, the first 2 are updated and the third is left
                        // as it is. With 2 stored and 4 incoming, 2 are updated and 2 are
                        // inserted. A null SampleContainers list is treated as empty.
                        int loop = Math.Min(existingSampleContainersPerSample.Count, sampleOpso.SampleContainers?.Count ?? 0);
                        for (int containerCtr = 0; containerCtr < loop; containerCtr++)
                        {
                            var existingSampleContainerData = existingSampleContainersPerSample.ElementAt(containerCtr);
                            var newSampleContainerData = sampleOpso.SampleContainers.ElementAt(containerCtr);

                            existingSampleContainerData.DeliverTo = newSampleContainerData.DeliverTo;
                            existingSampleContainerData.ContainerTypeID = newSampleContainerData.ContainerTypeID;
                            existingSampleContainerData.Capacity = newSampleContainerData.Capacity;
                            existingSampleContainerData.CapacityUnit = newSampleContainerData.CapacityUnit;
                            // The incoming container's creation user and time become the stored
                            // container's last-update values.
                            existingSampleContainerData.LastUpdatedBy = newSampleContainerData.CreatedBy;
                            existingSampleContainerData.LastUpdatedOn = newSampleContainerData.CreatedOn;
                            existingSampleContainerData.ActionRequired = "Update";
                            sampleContainersToUpdate.Add(existingSampleContainerData);

                            // The storage regime is updated only if the stored container already
                            // has one. If the incoming container has no regime, the ?. operators
                            // set these fields to null.
                            if (existingSampleContainerData.JobStorageRegime != null)
                            {
                                existingSampleContainerData.JobStorageRegime.HoldDays = newSampleContainerData.JobStorageRegime?.HoldDays;
                                existingSampleContainerData.JobStorageRegime.StorageActionID = newSampleContainerData.JobStorageRegime?.StorageActionID;
                                existingSampleContainerData.JobStorageRegime.LastUpdatedBy = newSampleContainerData.JobStorageRegime?.CreatedBy;
                                existingSampleContainerData.JobStorageRegime.LastUpdatedOn = newSampleContainerData.JobStorageRegime?.CreatedOn;
                                jobStorageRegimes.Add(existingSampleContainerData.JobStorageRegime);
                            }
                        }
                        // Runs only when more containers come in than are stored for this sample.
                        // The extra ones, from position loop onward, are inserted.
                        if (loop < (sampleOpso.SampleContainers?.Count ?? 0))
                        {
                            for (int containerCtr = loop; containerCtr < sampleOpso.SampleContainers.Count; containerCtr++)
                            {
                                var sampleContainer = sampleOpso.SampleContainers.ElementAt(containerCtr);
                                sampleContainer.SampleID = sampleID;
                                // Numbering continues from the position in the incoming list. With
                                // 2 stored and 4 incoming containers for sample "J100-001", the
                                // inserted ones are named "J100-001-3" and "J100-001-4". The
                                // regime step after the insert finds the new container by this
                                // Description.
                                sampleContainer.Description = $"{clientSampleNo}-{containerCtr + 1}";
                                sampleContainer.ActionRequired = "Insert";
                                newSampleContainers.Add(sampleContainer);
                            }
                        }

                        // The override step applies only to samples that already exist, since a
                        // new sample has no stored tests.
                        if (sampleOpso.WillOverrideSampleInformation)
                        {
                            if (isExistingSample)
                            {
                                var testIDsCurrentAssociation = string.Empty;
                                if (sampleOpso.SampleTests != null)
                                {
                                    // Builds a comma-separated list of the incoming test IDs that
                                    // are positive, for example "12,15". The list is empty when no
                                    // incoming test has a stored ID.
                                    testIDsCurrentAssociation = string.Join(",", sampleOpso.SampleTests?.Where(x=>x.TestID>0).Select(x => x.TestID));
                                }
                                // The list is passed to the delete call together with the sample
                                // ID. This happens inside the loop, before any test or result of
                                // this request is written.
                                this.DeleteSampleTestbySampleID(sampleID, testIDsCurrentAssociation, dbTransaction);
                            }
                        }

                        if (sampleOpso.SampleToSpecs!= null)
                        {
                            foreach (var sampleSpec in sampleOpso.SampleToSpecs)
                            {
                                // Spec links are always tagged "Insert" and carry the job and
                                // resolved sample IDs.
                                sampleSpec.JobID = jobID;
                                sampleSpec.SampleID = sampleID;
                                sampleSpec.ActionRequired = "Insert";
                                sampleSpecs.Add(sampleSpec);
                            }
                        }
                    }

                    // Changes to stored containers are written before new containers are inserted,
                    // and regime updates are written between the two.
                    if(sampleContainersToUpdate.Count > 0)
                    {
                        new SampleContainerService().ProcessManySampleContainerXML(sampleContainersToUpdate, dbTransaction);
                    }
                    if(jobStorageRegimes.Count > 0)
                    {
                        new StorageService().ProcessManyJobStorageRegimeXML(jobStorageRegimes, dbTransaction);
                    }

                    if (newSampleContainers.Count > 0)
                    {
                        // The insert returns the containers with their new IDs. Each request
                        // container is found again by SampleID and by a case-insensitive
                        // Description match, so that its regime can point at the new container ID.
                        var processedSampleContainers = new SampleContainerService().ProcessManySampleContainerXML(newSampleContainers, dbTransaction);
                        var processedNewJobStorageRegime = new List<JobStorageRegime>();
                        foreach(var sampleContainerSo in newSampleContainers)
                        {
                            var sampleContainer = processedSampleContainers.FirstOrDefault(x => x.SampleID == sampleContainerSo.SampleID && (x.Description?.Equals(sampleContainerSo.Description, StringComparison.OrdinalIgnoreCase) ?? false));
                            if (sampleContainer != null && sampleContainerSo.JobStorageRegime!= null)
                            {
                                // New regimes use the same link as the stored ones read earlier:
                                // BelongsTo "SampleContainer" with RecordID set to the container
                                // ID as text. A regime is created only when the request container
                                // had one and its inserted row was found.
                                processedNewJobStorageRegime.Add(new JobStorageRegime
                                {
                                    JobStorageRegimeID = -1,
                                    BelongsTo = "SampleContainer",
                                    RecordID = sampleContainer.SampleContainerID.ToString(),
                                    SampleID = sampleContainer.SampleID.Value,
                                    JobID = jobID,
                                    HoldDays = sampleContainerSo.JobStorageRegime.HoldDays,
                                    StorageActionID = sampleContainerSo.JobStorageRegime.StorageActionID,
                                    ActionRequired = "Insert"
                                });
                            }
                        }
                        if (processedNewJobStorageRegime.Count > 0)
                        {
                            new JobStorageRegimeDataController().ProcessManyJobStorageRegimeXML(processedNewJobStorageRegime, dbTransaction);
                        }
                    }

                    if (sampleSpecs.Count > 0)
                    {
                        new SampleToSpecService().ProcessManySampleToSpecXML(sampleSpecs, dbTransaction);
                    }

                    var existingAssocTestIds = new List<TestSO>();

                    if (currentSampleTests.Count > 0 || existingSampleTests.Count > 0)
                    {
                        // Loads the tests already stored for every sample in the request. This is
                        // done only when some test came in. The new-test path uses the list to
                        // skip duplicates, and the existing-test path uses it to find the stored
                        // test.
                        existingAssocTestIds = testService.GetManyTestBySampleIDs(string.Join(",", jobOPSO.SampleOPs.Select(x => x.SampleID)), dbTransaction);
                    }

                    if (currentSampleTests.Count > 0)
                    {
                        var newSampleTsts = new List<TestSO>();
                        int i = 0;
                        foreach (var test in currentSampleTests)
                        {
                            // A new test is skipped when its sample already has a test with the
                            // same SourceSystemTestID. Kept tests are tagged "Test-0", "Test-1"
                            // and so on. The counter moves only for kept tests, so the tags stay
                            // unique within this call.
                            if (!existingAssocTestIds.Any(x => x.SampleID == test.SampleID && x.SourceSystemTestID == test.SourceSystemTestID))
                            {
                                test.ActionRequired = $"Test-{i++}";
                                newSampleTsts.Add(test);
                            }
                        }

                        // sampleTestPerRun holds the inserted tests as returned. The staging step
                        // at the end reads it.
                        sampleTestPerRun = testService.InsertManyTest(newSampleTsts, dbTransaction);
                        new SampleService().InsertCaveatFromWorkItemToNewTests(sampleTestPerRun, dbTransaction);

                        var newTests = new List<Test>();
                        var actionRequiredLinkedResult = new Dictionary<long, List<ResultSO>>();
                        foreach (var test in newSampleTsts)
                        {
                            // Each request test is matched to its inserted row by the "Test-n"
                            // tag. The match gives the request test its new TestID, which later
                            // groups results and limits by test.
                            var processedTest = sampleTestPerRun.FirstOrDefault(x => x.ActionRequired == test.ActionRequired);
                            if (processedTest != null)
                            {
                                test.TestID = processedTest.TestID;
                                var testBo = new Test();
                                testService.TranslateTestServiceObjectToBusinessEntity(test, ref testBo);
                                newTests.Add(testBo);
                                if (test.Results != null)
                                {
                                    // The incoming results are stored under the new TestID so they
                                    // can be joined to the results found for the new tests.
                                    actionRequiredLinkedResult[test.TestID] = test.Results;
                                }
                            }
                        }

                        // Loads the results linked to the newly inserted tests, so that incoming
                        // results can reuse matching rows.
                        var associatedResults = new TestDataController().GetAssociatedResults(newTests, false, false, dbTransaction);
                        var results2Insert = new List<Result>();
                        foreach (var test in newTests)
                        {
                            if (actionRequiredLinkedResult.TryGetValue(test.TestID, out var rsos))
                            {
                                foreach (var rso in rsos)
                                {
                                    // A result matches when TestID and ElementID are equal and the
                                    // stored ElementSymbol equals the incoming ReportedName
                                    // exactly, with case counted. A result with a null
                                    // ElementSymbol never matches.
                                    var result = associatedResults.FirstOrDefault(x => x.TestID == test.TestID && x.ElementID == rso.ElementID && (x.ElementSymbol?.Equals(rso.ReportedName) ?? false));
                                    if (result != null)
                                    {
                                        result.ReportedName = rso.ReportedName;
                                        result.RepReportedName = rso.RepReportedName;
                                        result.JobID = test.JobID;
                                        result.SampleID = test.SampleID;
                                        result.ReportedFormat = rso.ReportedFormat;
                                        result.ReportedUnitID = rso.ReportedUnitID;
                                        result.RepUnitID = rso.RepUnitID;
                                        result.RepFormatedEntry = rso.RepFormatedEntry;
                                        result.Reportable = rso.Reportable;
                                    }
                                    else
                                    {
                                        // With no match, the incoming result is given the test's
                                        // IDs and location and then translated into a new entity.
                                        rso.TestID = test.TestID;
                                        rso.JobID = test.JobID;
                                        rso.SampleID = test.SampleID;
                                        rso.LocationID = test.LocationID;
                                        result = new Result();
                                        resultService.TranslateServiceObjectToBusinessEntity(rso, ref result);
                                    }
                                    // Whether a result was matched or newly built, it is written
                                    // as a new row: the ID is reset to -1 and the tag is set to
                                    // "Insert".
                                    result.ResultID = -1;
                                    result.ActionRequired = "Insert";
                                    results2Insert.Add(result);
                                }
                            }
                        }
                        if (results2Insert.Count > 0)
                        {
                            var insertedResult = new ResultDataController().ProcessManyResultXML(results2Insert, dbTransaction);
                            var resultSpecLimitService = new ResultSpecLimitService();
                            var bulkResultSpecLimits = new List<ResultSpecLimitSO>();
                            // Inserted results are grouped by TestID, and each group is paired
                            // with the request test that now has that ID. Only tests that carry
                            // ResultSpecLimits produce limit rows.
                            foreach (var insertedResultGroup in insertedResult.GroupBy(x => x.TestID))
                            {
                                var test = newSampleTsts?.FirstOrDefault(x => x.TestID == insertedResultGroup.Key);
                                if (test?.ResultSpecLimits != null)
                                {
                                    foreach (var limit in test.ResultSpecLimits)
                                    {
                                        foreach (var r in insertedResultGroup)
                                        {
                                            // On incoming limits, ActionRequired holds the result
                                            // the limit is meant for, in the form
                                            // "{ElementID}-{ElementSymbol}" and compared without
                                            // regard to case. A result with ElementID 7 and symbol
                                            // "Cu" gives "7-Cu", which matches a limit tagged
                                            // "7-cu".
                                            if (string.Format("{0}-{1}", r.ElementID, r.ElementSymbol).Equals(limit.ActionRequired, StringComparison.OrdinalIgnoreCase))
                                            {
                                                var limitBo = new ResultSpecLimitSO
                                                {
                                                    ResultSpecLimitID = limit.ResultSpecLimitID,
                                                    ResultID = r.ResultID,
                                                    SpecID = limit.SpecID,
                                                    SpecVersionNo = limit.SpecVersionNo,
                                                    SpecName = limit.SpecName,
                                                    SpecElementLimitID = limit.SpecElementLimitID,
                                                    Operator1 = limit.Operator1,
                                                    Operand1 = limit.Operand1,
                                                    Operand1Type = limit.Operand1Type,
                                                    OperatorBitwise = limit.OperatorBitwise,
                                                    Operator2 = limit.Operator2,
                                                    Operand2 = limit.Operand2,
                                                    Operand2Type = limit.Operand2Type,
                                                    UnitID = limit.UnitID,
                                                    Comment = limit.Comment,
                                                    Equation = limit.Equation,
                                                    Flags = limit.Flags,
                                                    CreatedBy = limit.CreatedBy,
                                                    CreatedOn = limit.CreatedOn,
                                                    LastUpdatedBy = limit.LastUpdatedBy,
                                                    LastUpdatedOn = limit.LastUpdatedOn,
                                                    LimitTypeID = limit.LimitTypeID,
                                                    ActionRequired = "Insert"
                                                };
                                                // A null equation stays null. #DigestCode and
                                                // #ElementSymbol are replaced with the values of the
                                                // inserted result.
                                                limitBo.Equation = limitBo.Equation?.Replace("#DigestCode", r.DigestCode).Replace("#ElementSymbol", r.ElementSymbol);
                                                bulkResultSpecLimits.Add(limitBo);
                                                // For each matching limit, one ResultSpecSO is added
                                                // for every spec on the test. A result that matches
                                                // two limits therefore adds its specs twice. The
                                                // report-format step near the end reads these
                                                // entries.
                                                if (test.ResultSpecs != null)
                                                {
                                                    foreach (var rs in test.ResultSpecs)
                                                    {
                                                        results.Add(new ResultSpecSO
                                                        {
                                                            ResultID = r.ResultID,
                                                            SpecID = rs.SpecID,
                                                            SpecName = rs.SpecName,
                                                            SpecVersionNo = rs.SpecVersionNo,
                                                            ReportFormat = rs.ReportFormat,
                                                            CreatedBy = rs.CreatedBy,
                                                            CreatedOn = rs.CreatedOn,
                                                        });
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            resultSpecLimitService.ProcessManyResultSpecLimitXML(bulkResultSpecLimits, dbTransaction);
                        }
                    }

                    if (existingSampleTests.Count > 0)
                    {
                        var testAndResultsToUpdate = new List<TestSO>();
                        // Loads every stored result of the existing tests in one query, with their
                        // IDs joined by commas.
                        var resultsToUpdate = new ResultDataController().GetResultsByTestIDs(string.Join(",", existingSampleTests.Select(x => x.TestID)), dbTransaction);
                        var allProcessedResult = new List<Result>();
                        foreach (var test in existingSampleTests)
                        {
                            var processedTest = existingAssocTestIds.FirstOrDefault(x => x.TestID == test.TestID);
                            // The stored test is updated when its StandardRevNo differs from the
                            // incoming one. A null stored value makes the comparison not true, so
                            // the stored test is updated as well. Stored "A" with incoming "B" is
                            // updated, and stored "A" with incoming "A" is left alone.
                            if (processedTest.StandardRevNo?.Equals(test.StandardRevNo)!= true)
                            {
                                processedTest.StandardRevNo = test.StandardRevNo;
                                processedTest.ActionRequired = "Update";
                                testAndResultsToUpdate.Add(processedTest);
                            }
                            var resultsForTest = resultsToUpdate.Where(x => x.TestID == test.TestID).ToList();
                            // All stored results of the test start out marked "Delete". A result
                            // matched by an incoming one is switched to "Update", and each
                            // unmatched incoming result is added as "Insert". With stored Cu and
                            // Zn and incoming Cu and Pb, Cu is updated, Zn is deleted and Pb is
                            // inserted.
                            resultsForTest.ForEach(x => x.ActionRequired = "Delete");
                            allProcessedResult.AddRange(resultsForTest);
                            foreach (var resultSo in test.Results)
                            {
                                // The match uses the same rule as the new-test path: equal
                                // ElementID, and a stored ElementSymbol equal to the incoming
                                // ReportedName with case counted.
                                var result = resultsForTest.FirstOrDefault(x => x.ElementID == resultSo.ElementID && (x.ElementSymbol?.Equals(resultSo.ReportedName) ?? false));
                                if (result != null)
                                {
                                    result.ReportedName = resultSo.ReportedName;
                                    result.RepReportedName = resultSo.RepReportedName;
                                    result.JobID = test.JobID;
                                    result.SampleID = test.SampleID;
                                    result.ReportedFormat = resultSo.ReportedFormat;
                                    result.ReportedUnitID = resultSo.ReportedUnitID;
                                    result.RepUnitID = resultSo.RepUnitID;
                                    result.RepFormatedEntry = resultSo.RepFormatedEntry;
                                    result.Reportable = resultSo.Reportable;
                                    result.ActionRequired = "Update";
                                }
                                else
                                {
                                    resultSo.TestID = test.TestID;
                                    resultSo.JobID = test.JobID;
                                    resultSo.SampleID = test.SampleID;
                                    resultSo.LocationID = test.LocationID;
                                    result = new Result();
                                    resultService.TranslateServiceObjectToBusinessEntity(resultSo, ref result);
                                    result.ActionRequired = "Insert";
                                    allProcessedResult.Add(result);
                                }
                            }
                        }

                        if (testAndResultsToUpdate.Count > 0)
                        {
                            testService.ProcessManyTestXML(testAndResultsToUpdate, dbTransaction);
                        }

                        //DELETE RESULTS
                        var resultIDs2Delete = allProcessedResult.Where(x => x.ActionRequired == "Delete").Select(x => x.ResultID).ToList();
                        var resultDc = new ResultDataController();
                        if (resultIDs2Delete.Count > 0)
                        {
                            resultDc.DeleteResultByIDs(resultIDs2Delete, dbTransaction);
                        }
                        var results2Insert = allProcessedResult.Where(x => x.ActionRequired == "Insert").ToList();
                        // The insert call is made even when the list is empty. Its returned rows
                        // give the new ResultIDs that the limits need.
                        var insertedResult = resultDc.ProcessManyResultXML(results2Insert, dbTransaction);

                        var resultSpecLimitService = new ResultSpecLimitService();
                        var bulkResultSpecLimits = new List<ResultSpecLimitSO>();
                        foreach (var insertedResultGroup in insertedResult.GroupBy(x => x.TestID))
                        {
                            var test = existingSampleTests?.FirstOrDefault(x => x.TestID == insertedResultGroup.Key);
                            if (test?.ResultSpecLimits != null)
                            {
                                foreach (var limit in test.ResultSpecLimits)
                                {
                                    foreach (var r in insertedResultGroup)
                                    {
                                        if (string.Format("{0}-{1}", r.ElementID, r.ElementSymbol).Equals(limit.ActionRequired, StringComparison.OrdinalIgnoreCase))
                                        {
                                            var limitBo = new ResultSpecLimitSO();
                                            // CopyFrom fills the limit from the incoming one. Then
                                            // the ResultID, the "Insert" tag and the substituted
                                            // equation replace the copied values.
                                            limitBo.CopyFrom(limit);
                                            limitBo.ResultID = r.ResultID;
                                            limitBo.ActionRequired = "Insert";
                                            limitBo.Equation = limitBo.Equation?.Replace("#DigestCode", r.DigestCode).Replace("#ElementSymbol", r.ElementSymbol);
                                            bulkResultSpecLimits.Add(limitBo);
                                            if (test.ResultSpecs != null)
                                            {
                                                foreach (var rs in test.ResultSpecs)
                                                {
                                                    results.Add(new ResultSpecSO
                                                    {
                                                        ResultID = r.ResultID,
                                                        SpecID = rs.SpecID,
                                                        SpecName = rs.SpecName,
                                                        SpecVersionNo = rs.SpecVersionNo,
                                                        ReportFormat = rs.ReportFormat,
                                                        CreatedBy = rs.CreatedBy,
                                                        CreatedOn = rs.CreatedOn,
                                                    });
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (bulkResultSpecLimits.Count > 0)
                        {
                            resultSpecLimitService.ProcessManyResultSpecLimitXML(bulkResultSpecLimits, dbTransaction);
                        }

                        //UPDATE RESULTS
                        var results2Update = allProcessedResult.Where(x => x.ActionRequired == "Update").ToList();
                        resultDc.ProcessManyResultXML(results2Update, dbTransaction);

                        // Every stored limit of an updated result starts out marked "Delete". A
                        // stored limit whose ResultID and LimitTypeID match an incoming one is
                        // switched to "Update". Stored limits with no incoming match stay marked
                        // for deletion.
                        var updatedResultSpecLimits = resultSpecLimitService.GetManyResultSpecLimitByResultID(results2Update.Select(x => x.ResultID.ToString()).ToList(), dbTransaction);
                        updatedResultSpecLimits.ForEach(x => x.ActionRequired = "Delete");
                        var bulkUpdatedResultSpecLimits = new List<ResultSpecLimitSO>();
                        bulkUpdatedResultSpecLimits.AddRange(updatedResultSpecLimits);
                        foreach (var insertedResultGroup in results2Update.GroupBy(x => x.TestID))
                        {
                            var test = existingSampleTests?.FirstOrDefault(x => x.TestID == insertedResultGroup.Key);
                            if (test?.ResultSpecLimits != null)
                            {
                                foreach (var limit in test.ResultSpecLimits)
                                {
                                    foreach (var r in insertedResultGroup)
                                    {
                                        if (string.Format("{0}-{1}", r.ElementID, r.ElementSymbol).Equals(limit.ActionRequired, StringComparison.OrdinalIgnoreCase))
                                        {
                                            var limitBo = new ResultSpecLimitSO();
                                            limitBo.CopyFrom(limit);
                                            limitBo.ResultID = r.ResultID;
                                            limitBo.ActionRequired = "Insert";
                                            limitBo.Equation = limitBo.Equation?.Replace("#DigestCode", r.DigestCode).Replace("#ElementSymbol", r.ElementSymbol);
                                            // Limits are paired by result and limit type, so each
                                            // result keeps at most one limit of each type from
                                            // this request.
                                            var existingLimit = bulkUpdatedResultSpecLimits.FirstOrDefault(x => x.ResultID == limitBo.ResultID && x.LimitTypeID == limitBo.LimitTypeID);
                                            if (existingLimit == null)
                                            {
                                                bulkUpdatedResultSpecLimits.Add(limitBo);
                                            }
                                            else
                                            {
                                                // Only the operators, operands, equation and unit of
                                                // a matched stored limit are changed. Its other
                                                // fields keep their stored values.
                                                existingLimit.Operator1 = limit.Operator1;
                                                existingLimit.Operator2 = limit.Operator2;
                                                existingLimit.Operand1 = limit.Operand1;
                                                existingLimit.Operand2 = limit.Operand2;
                                                existingLimit.Equation = limitBo.Equation;
                                                existingLimit.UnitID = limitBo.UnitID;
                                                existingLimit.ActionRequired = "Update";
                                            }
                                            if (test.ResultSpecs != null)
                                            {
                                                foreach (var rs in test.ResultSpecs)
                                                {
                                                    results.Add(new ResultSpecSO
                                                    {
                                                        ResultID = r.ResultID,
                                                        SpecID = rs.SpecID,
                                                        SpecName = rs.SpecName,
                                                        SpecVersionNo = rs.SpecVersionNo,
                                                        ReportFormat = rs.ReportFormat,
                                                        CreatedBy = rs.CreatedBy,
                                                        CreatedOn = rs.CreatedOn,
                                                    });
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (bulkUpdatedResultSpecLimits.Count > 0)
                        {
                            resultSpecLimitService.ProcessManyResultSpecLimitXML(bulkUpdatedResultSpecLimits, dbTransaction);
                        }
                    }
                }

                //UPDATE CLIENT INFORMATION
                var jcService = new JobClientService();
                var jcDC = new BraveNor.LIMS.DAL.BusinessLogic.JobClientDataController();
                var jobClientsToProcess = new List<BraveNor.LIMS.DAL.BusinessEntities.JobClient>();
                if (jobOPSO.JobClients != null && jobOPSO.JobClients.Count > 0)
                {
                    // Job-level clients are matched to the clients stored for the job by ClientID.
                    // A match updates the title and reference number, and a new client is inserted
                    // with this job's ID.
                    var existingJobClients = jcDC.GetManyByJobID(jobID, dbTransaction);
                    foreach (var jobClientSo in jobOPSO.JobClients)
                    {
                        var existingClient = existingJobClients.FirstOrDefault(x => x.ClientID == jobClientSo.ClientID);
                        if (existingClient != null)
                        {
                            existingClient.ReportedTitle = jobClientSo.ReportedTitle;
                            existingClient.ClientRefNo = jobClientSo.ClientRefNo;
                            existingClient.ActionRequired = "Update";
                            jobClientsToProcess.Add(existingClient);
                        }
                        else
                        {
                            var newClient = new BraveNor.LIMS.DAL.BusinessEntities.JobClient();
                            jcService.TranslateJobClientServiceObjectToBusinessEntity(jobClientSo, ref newClient);
                            newClient.JobID = jobID;
                            newClient.ActionRequired = "Insert";
                            jobClientsToProcess.Add(newClient);
                        }
                    }
                }

                if (sampleClients.Count > 0)
                {
                    // Loads the clients with BelongsTo "Sample" for every existing or inserted
                    // sample in the request.
                    var existingSampleClients = jcDC.GetJobClientByBelongsToAndRecordID("Sample", string.Join(",", samplesIDs), dbTransaction);
                    foreach (var sampleClientSo in sampleClients)
                    {
                        // A match needs both BelongsTo and RecordID to be equal, with case
                        // ignored. BelongsTo comes from the incoming client as supplied, while
                        // RecordID was set to the sample ID during the sample loop.
                        var existingClient = existingSampleClients.FirstOrDefault(x => (x.BelongsTo?.Equals(sampleClientSo.BelongsTo, StringComparison.OrdinalIgnoreCase) ?? false) && (x.RecordID?.Equals(sampleClientSo.RecordID, StringComparison.OrdinalIgnoreCase) ?? false));
                        if (existingClient != null)
                        {
                            existingClient.ReportedTitle = sampleClientSo.ReportedTitle;
                            existingClient.ClientRefNo = sampleClientSo.ClientRefNo;
                            existingClient.ActionRequired = "Update";
                            jobClientsToProcess.Add(existingClient);
                        }
                        else
                        {
                            var newClient = new BraveNor.LIMS.DAL.BusinessEntities.JobClient();
                            jcService.TranslateJobClientServiceObjectToBusinessEntity(sampleClientSo, ref newClient);
                            newClient.ActionRequired = "Insert";
                            jobClientsToProcess.Add(newClient);
                        }
                    }
                }

                if (jobClientsToProcess.Count > 0)
                {
                    // Job-level and sample-level client changes go through a single bulk call.
                    jcDC.ProcessManyJobClientXML(jobClientsToProcess, dbTransaction);
                }

                //UPDATE NOTES
                var noteService = new NoteService();
                // One query loads the notes for the job key "Job.{jobID}", for example "Job.42",
                // and for each distinct sample key collected during the sample loop.
                var belongsToFields = new List<string>() { $"Job.{jobID}" };
                belongsToFields.AddRange(sampleNotes.Select(x => x.BelongsTo).Distinct());
                var existingNotes = noteService.GetManyNotesByField(belongsToFields, "BelongsTo", "", dbTransaction);

                var noteResults = new List<NoteSO>();
                if (jobOPSO.Notes != null && jobOPSO.Notes.Count > 0)
                {
                    var note4Job = $"Job.{jobID}";
                    foreach (var note in jobOPSO.Notes)
                    {
                        note.BelongsTo = note4Job;
                        // An incoming note updates a stored note with the same owner and
                        // NoteTypeID. Otherwise it is inserted. When several stored notes share a
                        // type, only the first is updated.
                        var existingNote = existingNotes.FirstOrDefault(x => note.BelongsTo.Equals(x.BelongsTo) && x.NoteTypeID == note.NoteTypeID);
                        if (existingNote != null)
                        {
                            existingNote.NoteText = note.NoteText;
                            // The incoming note's creation user and time become the stored note's
                            // last-update values.
                            existingNote.LastUpdatedBy = note.CreatedBy;
                            existingNote.LastUpdatedOn = note.CreatedOn;
                            existingNote.ActionRequired = "Update";
                            noteResults.Add(existingNote);
                        }
                        else
                        {
                            note.ActionRequired = "Insert";
                            noteResults.Add(note);
                        }
                    }
                }

                if (sampleNotes.Count > 0)
                {
                    foreach (var sampleNoteSo in sampleNotes)
                    {
                        // Sample notes follow the same rule as job notes. A note with a null
                        // BelongsTo matches nothing and is inserted.
                        var existingNote = existingNotes.FirstOrDefault(x => (sampleNoteSo.BelongsTo?.Equals(x.BelongsTo) ?? false) && x.NoteTypeID == sampleNoteSo.NoteTypeID);
                        if (existingNote != null)
                        {
                            existingNote.NoteText = sampleNoteSo.NoteText;
                            existingNote.LastUpdatedBy = sampleNoteSo.CreatedBy;
                            existingNote.LastUpdatedOn = sampleNoteSo.CreatedOn;
                            existingNote.ActionRequired = "Update";
                            noteResults.Add(existingNote);
                        }
                        else
                        {
                            sampleNoteSo.ActionRequired = "Insert";
                            noteResults.Add(sampleNoteSo);
                        }
                    }
                }

                if (noteResults.Count > 0)
                {
                    // Job notes and sample notes are written in one bulk call.
                    noteService.ProcessManyNoteXML(noteResults, dbTransaction);
                }

                // These follow-up steps run after all samples, tests and results are written:
                // sample requirements are updated, report formats are written from the collected
                // result specs, and requirements are deleted against the final sample ID list.
                // Initial samples are cancelled only when the request asks for it.
                UpdateSampleRequirement(jobID, dbTransaction);
                this.InsertOrUpdateReportFormatForResultSpecByJson(results, dbTransaction);
                this.DeleteMissingSamplingRequirement(jobID, samplesIDs, dbTransaction);
                if (jobOPSO.WillCancelInitialSamples)
                {
                    CancelInitialSamples(jobID, jobOPSO.LastUpdatedBy, dbTransaction);
                }

                // Only tests inserted by this call are staged. sampleTestPerRun stays empty when
                // no new test came in.
                if (sampleTestPerRun.Count > 0)
                {
                    try
                    {
                        // Test IDs are made distinct before staging. An empty list of result IDs
                        // to remove is passed along with them.
                        var testIds = sampleTestPerRun.Select(x => x.TestID).Distinct().ToList();
                        var removeResultIds = new List<long>();
                        SQCRunConditionStagingService.InsertNewTestsToSQCRunConditionStaging(testIds, removeResultIds, jobOPSO.DivisionID ?? 3, jobOPSO.CreatedBy, dbTransaction);
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown with "throw;", which keeps the original
                // stack trace and passes the failure to the caller that owns the transaction.
                BVLogger.LogException("Error in OblavanServiceLibrary JobVerifuelService Class -> BraveNor.LIMS.ServicesLibrary", ex);
                throw;
            }
            // Returns the same request object that came in, now holding the IDs, tags and client
            // sample numbers set above.
            return jobOPSO;
        }
        #endregion
    }
}
