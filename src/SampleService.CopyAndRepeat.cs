/*
 * Copies a set of samples into other jobs along with their tests, results, sample-to-spec links
 * and result specs, and adds numbered repeat samples under chosen samples in one job. Both worker
 * methods take their inputs from a string-keyed dictionary and run every read and write on the
 * single DbTransaction they are given. Rows are copied by cloning them, setting their ID to -1 and
 * marking them "Insert". Each level is then matched back to its source through the returned
 * OldSampleID, OldTestID or OldResultID, so samples are written before tests, tests before
 * results, and results before result specs. AddRepeatSamples builds the dictionary and passes
 * DoAddRepeatSamples to the transaction helper, which supplies the transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using BVUtilities;
using BusinessType = BraveNor.LIMS.DAL.BusinessEntities;
using BusinessServices = BraveNor.LIMS.BusinessServices;
using ServiceObjectType = BraveNor.LIMS.ServiceObjects;
using Newtonsoft.Json;
using CoreApi = BraveNor.LIMS.ServicesLibrary.API.CoreApi.CoreServices;
using BraveNor.LIMS.ServicesLibrary.API.CoreApi.CoreServices.DataContracts;
using CoreApiServiceObjects = BraveNor.LIMS.ServicesLibrary.API.CoreApi.CoreServices.ServiceObjects;
using CoreApiServiceOM = BraveNor.LIMS.ServicesLibrary.API.CoreApi.CoreServices.ObjectMapper;

namespace BraveNor.LIMS.ServicesLibrary
{
    // Inside the namespace, so that it is found before the namespace BraveNor.LIMS.BusinessLogic.
    using BusinessLogic = BraveNor.LIMS.DAL.BusinessLogic;

    public partial class SampleService
    {
        /// <summary>
        /// Reads the source sample IDs, target job IDs and division from the dictionary, and does
        /// work only for division 2. That work loads the sources, clones them into each target job,
        /// and writes each level in parent-to-child order. After each write, the returned rows
        /// drive the next level's clones. For any other division nothing is read or written and
        /// true is still returned.
        /// </summary>
        private bool DoCopySampleListToJobs(IDictionary<string, object> dataDictionary, DbTransaction dbTransaction)
        {
            // "as" yields null when a value is missing or is not a List<long>. The short cast
            // below throws unless the stored value is a boxed short.
            var sourceSampleIds = dataDictionary["sourceSampleIds"] as List<long>;
            var descJobIds = dataDictionary["descJobIds"] as List<long>;
            var divisionID = (short)dataDictionary["divisionID"];
            try
            {
                var sampleDataController = new BusinessLogic.SampleDataController();
                var testDataController = new BusinessLogic.TestDataController();
                var sampleToSpecDataController = new BusinessLogic.SampleToSpecDataController();
                var resultDataController = new BusinessLogic.ResultDataController();
                var resultSpecDataController = new BusinessLogic.ResultSpecDataController();

                if (divisionID == 2) // Minerals
                {
                    // The same source IDs are sent in three forms: comma-joined here, as a JSON
                    // array for tests, and as an XML string for result specs.
                    var sourceSamples = sampleDataController.GetSamplesBySampleIds(string.Join(",", sourceSampleIds), false, dbTransaction);
                    var jsonString = JsonConvert.SerializeObject(sourceSampleIds, Formatting.Indented);
                    var tests = testDataController.GetManyTestsByJsonSampleIDs(jsonString, false, dbTransaction);
                    // Results are loaded through the source tests' IDs, so a result whose test is
                    // not among the loaded tests is never copied.
                    var results = resultDataController.GetResultsByTestIDs(string.Join(",", tests.Select(x => x.TestID)), dbTransaction);
                    var sampleToSpecs = sampleToSpecDataController.GetSampleToSpecsBySampleIDs(string.Join(",", sourceSampleIds), dbTransaction);
                    var resultSpecs = resultSpecDataController.GetManyResultSpecsByField(HelperMethods
                        .XMLStringBuilder("ResultSpec", "SampleID", sourceSampleIds.Select(x => x.ToString()).ToList()), 
                        "SampleID", dbTransaction);
                    // must copy parent repeat samples to new jobs 
                    var repeatSampleCategoryID = new BusinessLogic.SampleCategoryDataController().GetSampleCategoryByName("Repeats", dbTransaction)?.SampleCategoryID;
                    // When the "Repeats" category is not found its ID is null, so no sample
                    // matches (not even one with no category) and every source sample is copied to every job.
                    var repeatSamples = sourceSamples.Where(x => repeatSampleCategoryID != null && x.SampleCategoryID == repeatSampleCategoryID).ToList();
                    var sourceRepeatSamples = new List<BusinessType.Sample>();
                    if (repeatSamples.Count > 0)
                    {
                        // Loads the parents of source repeat samples. The lifted comparison
                        // ParentSampleID > 0 is false for a null parent, so repeats without a
                        // positive parent add no ID. Distinct loads a parent shared by several
                        // repeats only once.
                        sourceRepeatSamples = sampleDataController.GetSamplesBySampleIds(string.Join(",", repeatSamples.Where(x => x.ParentSampleID > 0).Select(x=>x.ParentSampleID.Value).Distinct()), false, dbTransaction);
                    }
                    // Gives each target job its next free sample sequence.
                    var jobSequences = GetNextSampleSequenceByJobIDList(descJobIds);
                    var newSamples = new List<BusinessType.Sample>();
                    foreach (var jobId in descJobIds)
                    {
                        // A job missing from the sequence list starts at 1. The counter rises by
                        // one per copied sample, so with a start of 5 and three copies the new
                        // samples get 5, 6 and 7.
                        var jobSampleSequence = jobSequences.FirstOrDefault(x => x.Item1 == jobId)?.Item2 ?? 1;
                        foreach (var sourceSample in sourceSamples)
                        {
                            // repeats are only copied to the job that holds their parent sample
                            if (repeatSampleCategoryID != null && sourceSample.SampleCategoryID == repeatSampleCategoryID)
                            {
                                // A repeat whose parent was not loaded (null or non-positive
                                // ParentSampleID) finds no parent here, so it is skipped for every
                                // job.
                                var parent = sourceRepeatSamples.FirstOrDefault(x => x.SampleID == sourceSample.ParentSampleID);
                                if (parent == null || parent.JobID != jobId) continue;
                            }

                            // The clone keeps the source's other fields. SampleID -1 with "Insert"
                            // asks ProcessManySampleXML to create a new row, and OldSampleID keeps
                            // the link back to the source for the later steps.
                            var newSample = (BusinessType.Sample)sourceSample.Clone();
                            newSample.JobID = jobId;
                            newSample.ParentSampleID = sourceSample.ParentSampleID;// parent will be updated in ProcessManySampleXML
                            newSample.OldSampleID = sourceSample.SampleID;
                            newSample.SampleID = -1;
                            newSample.SampleSequence = jobSampleSequence++;
                            newSample.ActionRequired = "Insert";
                            newSamples.Add(newSample);
                        }
                    }
                    // The tests, sample-to-spec and result-spec steps find each new sample by
                    // OldSampleID on this returned list. Source samples that were skipped
                    // therefore get no copied tests or specs.
                    var insertedSamples = sampleDataController.ProcessManySampleXML(newSamples, dbTransaction);
                    // copy tests 
                    var newTests = new List<BusinessType.Test>();
                    // For each source sample, each of its tests is cloned once per inserted copy
                    // of that sample. Two copies and three tests yield six new tests.
                    foreach (var sourceSampleId in sourceSampleIds)
                    {
                        var samplesTests = tests.Where(x => x.SampleID == sourceSampleId).ToList();
                        foreach (var sample in insertedSamples.Where(x => x.OldSampleID == sourceSampleId))
                        {
                            foreach (var test in samplesTests)
                            {
                                var newTest = (BusinessType.Test)test.Clone();
                                newTest.JobID = sample.JobID;
                                newTest.SampleID = sample.SampleID;
                                newTest.ActionRequired = "Insert";
                                newTest.TestID = -1;
                                newTest.OldTestID = test.TestID;
                                newTests.Add(newTest);
                            }
                        }
                    }
                    // The returned tests carry OldTestID, which the results step uses to pair each
                    // new test with its source test.
                    var insertedTests = testDataController.InsertMany(newTests, dbTransaction);
                    // new update the results for test 
                    var newResults = new List<BusinessType.Result>();
                    foreach (var sourceTest in tests)
                    {
                        var sourceResults = results.Where(x => x.TestID == sourceTest.TestID);
                        // Each copied result takes the job, sample and test of its new parent
                        // test, so all three IDs stay consistent with the copied hierarchy.
                        foreach (var newTest in insertedTests.Where(x => x.OldTestID == sourceTest.TestID))
                        {
                            foreach (var result in sourceResults)
                            {
                                var newResult = (BusinessType.Result)result.Clone();
                                newResult.JobID = newTest.JobID;
                                newResult.SampleID = newTest.SampleID;
                                newResult.TestID = newTest.TestID;
                                newResult.OldResultID = result.ResultID;
                                newResult.ResultID = -1;
                                newResult.ActionRequired = "Insert";
                                newResults.Add(newResult);
                            }
                        }
                    }
                    // The returned results carry OldResultID, which the result-spec step below
                    // uses to find the copies of each source result.
                    var insertedResults = resultDataController.ProcessManyResultXML(newResults, dbTransaction);
                    // update the samples to specs 
                    var newSampleToSpecs = new List<BusinessType.SampleToSpec>();
                    foreach (var sourceSampleId in sourceSampleIds)
                    {
                        // Spec links are cloned per inserted copy of their sample and re-pointed
                        // to that copy's job and sample.
                        var sampleToSpecsWork = sampleToSpecs.Where(x => x.SampleID == sourceSampleId).ToList();
                        foreach (var newSample in insertedSamples.Where(x => x.OldSampleID == sourceSampleId))
                        {
                            foreach (var sampleToSpec in sampleToSpecsWork)
                            {
                                var newSampleToSpec = (BusinessType.SampleToSpec)sampleToSpec.Clone();
                                newSampleToSpec.JobID = newSample.JobID;
                                newSampleToSpec.SampleID = newSample.SampleID;
                                newSampleToSpec.ActionRequired = "Insert";
                                newSampleToSpecs.Add(newSampleToSpec);
                            }
                        }
                    }
                    sampleToSpecDataController.ProcessManySampleToSpecXML(newSampleToSpecs, dbTransaction);
                    // update the resultToSpecs
                    var newResultSpecs = new List<BusinessType.ResultSpec>();
                    foreach (var result in results)
                    {
                        var sourceResultSpecs = resultSpecs.Where(x => x.ResultID == result.ResultID);
                        // Result specs of a source result are cloned once per new copy of that
                        // result and attached to the copy's new ResultID.
                        foreach (var newResult in insertedResults.Where(x=>x.OldResultID == result.ResultID))
                        {
                            foreach (var resultSpec in sourceResultSpecs)
                            {
                                var newResultSpec = (BusinessType.ResultSpec)resultSpec.Clone();
                                newResultSpec.ResultSpecID = -1;
                                newResultSpec.ResultID = newResult.ResultID;
                                newResultSpec.ActionRequired = "Insert";
                                newResultSpecs.Add(newResultSpec);
                            }
                        }
                    }
                    resultSpecDataController.ProcessManyResultSpecXML(newResultSpecs, dbTransaction);
                    // execute the SP that updates the Reportable flag on the staging samples (mineral specific requirement)
                    var ilSqlDataController = new BusinessLogic.ILSqlDataController();
                    // Runs once per target job, after all rows for every job have been written
                    // inside the same transaction.
                    foreach (var jobId in descJobIds)
                    {
                        var sqlStatement = $"EXEC [Minerals_UpdateReportableToJobQCSampleResults] @jobID={jobId}, @sampleCategoryIDs='3,2,4'";
                        ilSqlDataController.ExecuteNonQuery(sqlStatement, dbTransaction);
                    }
                }
                // Reached for every division. Only division 2 actually copies anything.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region add repeat samples to a job
        /// <summary>
        /// Returns without touching the database when the job ID is not positive or no samples are
        /// given. Otherwise it packs the arguments into the dictionary keys that DoAddRepeatSamples
        /// reads and runs it with read-uncommitted isolation.
        /// </summary>
        public void AddRepeatSamples(long jobId, List<long> sampleIds, int sampleCount, short divisionID, string createdBy, DateTime? createdOn, List<ServiceObjectType.SchemeSO> selectedSchemes)
        {
            if (jobId <= 0 || sampleIds.Count == 0)
            {
                return;
            }
            var dataDictionary = new Dictionary<string, object>
            {
                { "JobID", jobId },
                { "SampleIds", sampleIds },
                { "SampleCount", sampleCount },
                { "divisionID", divisionID },
                { "CreatedBy", createdBy },
                { "CreatedOn", createdOn },
                { "SelectedSchemes", selectedSchemes }
            };
            BusinessLogic.DatabaseTransactionDataController.Execute(dataDictionary, DoAddRepeatSamples, IsolationLevel.ReadUncommitted);
        }
        /// <summary>
        /// Renumbers the job's samples so that each selected sample is followed by its existing
        /// repeats and then sampleCount new ones. It writes the renumbered rows, then inserts the
        /// new repeats. When schemes are supplied, it also creates results for the inserted
        /// repeats.
        /// </summary>
        private bool DoAddRepeatSamples(IDictionary<string, object> dataDictionary, DbTransaction dbTransaction)
        {
            var jobId = (long)dataDictionary["JobID"];
            var sampleIds = dataDictionary["SampleIds"] as List<long>;
            var sampleCount = (int)dataDictionary["SampleCount"];
            var createdBy = (string)dataDictionary["CreatedBy"];
            var createdOn = (DateTime?)dataDictionary["CreatedOn"];
            var selectedSchemes = (List<ServiceObjectType.SchemeSO>)dataDictionary["SelectedSchemes"];
            try
            {
                var sampleDataController = new BusinessLogic.SampleDataController();
                var jobSamples = sampleDataController.GetSamplesByJobID(jobId, dbTransaction);

                //Test created By status, Id
                var sampleRepeatsCategoryId = new BusinessLogic.SampleCategoryDataController().GetSampleCategoryByName("Repeats", dbTransaction)?.SampleCategoryID ?? 4;
                var testStatusTypeId = new BusinessLogic.StatusTypeDataController().GetStatusTypeByName("Test", dbTransaction)?.StatusTypeID ?? 15;
                var testStatuses = new BusinessLogic.StatusDataController().GetStatusByStatusTypeID(testStatusTypeId, dbTransaction);
                // Null when the test status list is null or has no status named "Created" in any
                // letter case. It is passed on unchanged as TestCreatedStatusID.
                var testCreatedStatusId = testStatuses?.FirstOrDefault(x => "Created".Equals(x.StatusName, StringComparison.OrdinalIgnoreCase))?.StatusID;

                // Holds every sample that has already been given a new sequence, so no sample is
                // renumbered or queued for update twice. This matters when an existing repeat is
                // reached again as an outer-loop item.
                var updatedParents = new HashSet<long>();
                var updateSamples = new List<BusinessType.Sample>();
                var repeatSamplesList = new List<BusinessType.Sample>();
                int updateNumber = 1;
                // OrderBy sorts once, on the sequences as they stand when the loop starts, so
                // renumbering inside the loop does not change the visiting order.
                foreach (var jobSample in jobSamples.OrderBy(x => x.SampleSequence))
                {
                    // updateNumber is the next free position. For samples A (sequence 1) and B
                    // (sequence 2) with A selected and sampleCount 2: A keeps 1, the new repeats
                    // get 2 and 3, and B is then renumbered to 4.
                    if (updateNumber != jobSample.SampleSequence && updatedParents.Add(jobSample.SampleID))
                    {
                        jobSample.SampleSequence = updateNumber;
                        jobSample.ActionRequired = "Update";
                        updateSamples.Add(jobSample);
                    }
                    updateNumber++;
                    // New repeats are placed directly after the selected sample and its existing
                    // repeats.
                    if (sampleIds.Any(x => x == jobSample.SampleID))
                    {
                        // Counts the sample's existing repeats so that new labels continue after
                        // them. With two existing repeats, the first new one is labelled "Rpt 3".
                        var repeatsCounter = 0;
                        // repeats need to be re-arranged between existing repeats
                        foreach (var sourceExistingSample in jobSamples.Where(x => x.ParentSampleID == jobSample.SampleID
                                 && x.SampleCategoryID == sampleRepeatsCategoryId).OrderBy(x=>x.SampleSequence).ThenBy(x=>x.SampleID))
                        {
                            repeatsCounter++;
                            // An existing repeat already renumbered is not moved again, but it is
                            // still counted for labelling.
                            if (updatedParents.Add(sourceExistingSample.SampleID))
                            {
                                sourceExistingSample.SampleSequence = updateNumber++;
                                sourceExistingSample.ActionRequired = "Update";
                                updateSamples.Add(sourceExistingSample);
                            }
                        }

                        // A sampleCount of zero or less adds no repeats, though existing repeats
                        // are still renumbered.
                        for (int i = 0; i < sampleCount; i++)
                        {
                            //Update new Sample
                            var jobRepeatSample = (BusinessType.Sample)jobSample.Clone();
                            jobRepeatSample.ParentSampleID = jobSample.SampleID;
                            jobRepeatSample.OldSampleID = jobSample.SampleID;
                            jobRepeatSample.SampleSequence = jobSample.SampleSequence;
                            jobRepeatSample.ActionRequired = "Insert";
                            jobRepeatSample.Suffix = "Rpt";
                            jobRepeatSample.CreatedBy = createdBy;
                            jobRepeatSample.CreatedOn = createdOn;
                            jobRepeatSample.LastUpdatedBy = null;
                            jobRepeatSample.LastUpdatedOn = null;
                            jobRepeatSample.JobID = jobSample.JobID;
                            jobRepeatSample.SampleCategoryID = sampleRepeatsCategoryId;
                            // LotRef and ClientSampleNo come from the cloned parent, so a parent
                            // LotRef "L1" gives "L1 Rpt 1", "L1 Rpt 2" and so on.
                            jobRepeatSample.LotRef = $"{jobRepeatSample.LotRef} Rpt {repeatsCounter + i + 1}";
                            jobRepeatSample.ClientSampleNo = $"{jobRepeatSample.ClientSampleNo} Rpt {repeatsCounter + i + 1}";
                            jobRepeatSample.SampleID = -1;
                            // This overrides the parent's sequence copied a few lines above,
                            // placing the repeat at the next free position.
                            jobRepeatSample.SampleSequence = updateNumber++;
                            jobRepeatSample.ActionRequired = "Insert";
                            repeatSamplesList.Add(jobRepeatSample);
                        }
                    }
                }
                // The renumbered rows are written before the new repeats are inserted. Only the
                // insert's returned samples are kept for result creation.
                sampleDataController.ProcessManySampleXML(updateSamples, dbTransaction);
                var updatedSamples = sampleDataController.ProcessManySampleXML(repeatSamplesList, dbTransaction);
                
                // insert results for samples so it will get listed as sample results
                if (selectedSchemes != null && selectedSchemes.Count > 0)
                {
                    // Each inserted repeat is converted to a SampleSO and given the selected
                    // schemes, and results are then created for those samples in the same
                    // transaction. LocationId comes from the first inserted sample, with a fixed
                    // fallback when none was returned.
                    var insertedSampleSOs = new List<ServiceObjectType.SampleSO>();
                    foreach (var reloadedSample in updatedSamples)
                    {
                        var sampleSO = new ServiceObjectType.SampleSO();
                        TranslateBusinessEntityToServiceObject(reloadedSample, ref sampleSO);
                        sampleSO.AssignedSchemes = selectedSchemes;
                        insertedSampleSOs.Add(sampleSO);
                    }

                    CreateResultsForSamples(insertedSampleSOs,
                        new ServiceObjectType.InsertingSampleAndCreateResultSOBase
                        {
                            CreatedBy = createdBy, LocationId = updatedSamples.FirstOrDefault()?.LocationID ?? 99999,
                            TestCreatedStatusID = testCreatedStatusId,
                            CreatedOn = createdOn
                        },
                        true, true, dbTransaction);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // True is returned on every path that does not throw, including when no repeats were
            // added.
            return true;
        }
        #endregion
    }
}
