/*
 * Copies test status, results and result specs from a set of source samples onto the samples of
 * destination jobs, and supplies helpers that fill caller-owned lists with related documents,
 * tests, results, spec limits, additional units, sample-to-spec links and jobs. The copy runs
 * inside one database transaction. The public entry point packs its arguments into a dictionary
 * and hands it to a transaction controller together with the worker method, and every read and
 * write in the worker reuses the given transaction. Source and destination samples are paired by
 * InternalSampleID, and tests by suite and replicate count. The loaders append to the list they
 * are given, and most of them skip the fetch when that list already holds items.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary.Constants;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    public partial class SampleService
    {
        /// <summary>
        /// Gets the next sample sequence number for each job from one stored-procedure call,
        /// passing the job IDs as a bracketed list such as [5,8]. Each row yields the JobID and the
        /// larger of MaxSequence and SampleCount plus one, reading a null column as 0. For example,
        /// MaxSequence 7 and SampleCount 9 give 10, and a job with both null gives 1. The call runs
        /// without a transaction.
        /// </summary>
        private IList<System.Tuple<long, int>> GetNextSampleSequenceByJobIDList(IList<long> jobIds)
        {
            var query = string.Format("EXEC [dbo].[GetNextSampleSequenceByJobIDList] @JobIDList = '[{0}]'", string.Join(",", jobIds));
            // Rows are read below by position 0, 1 and 2, in the same order as the names JobID,
            // MaxSequence and SampleCount listed here. The query text goes in the third object
            // slot.
            var wcfSearchParameter = (new WCFSearchParameter() { SearchStrings = new string[] { "JobID", "MaxSequence", "SampleCount" }, SearchObjects = new object[] { string.Empty, string.Empty, query } });
            var results = new CommonService().GenericSearchILSQL(wcfSearchParameter, dbTransaction: null);
            var tuples = new List<Tuple<long, int>>();
            foreach (var getNextSampleSequenceBySampleTypeID in results)
            {
                var jobID = Convert.ToInt64(getNextSampleSequenceBySampleTypeID.Results[0]);
                var maxSequence = 0;
                var sampleCount = 0;
                if (getNextSampleSequenceBySampleTypeID.Results[1] != null)
                {
                    maxSequence = Convert.ToInt32(getNextSampleSequenceBySampleTypeID.Results[1]);
                }

                if (getNextSampleSequenceBySampleTypeID.Results[2] != null)
                {
                    sampleCount = Convert.ToInt32(getNextSampleSequenceBySampleTypeID.Results[2]);
                }

                tuples.Add(Tuple.Create(jobID, Math.Max(maxSequence, sampleCount) + 1));
            }

            return tuples;
        }

        /// <summary>
        /// Returns without touching the database when either list is null or empty. Otherwise the
        /// arguments are stored under nameof keys so the worker can read them back under the same
        /// names, and the work runs at ReadUncommitted isolation.
        /// </summary>
        public void UpdateDataSampleListToJobs(List<long> sourceSampleIds, List<long> descJobIds, short divisionID, string createdBy, DateTime? createdOn)
        {
            if (sourceSampleIds == null || sourceSampleIds.Count == 0 || descJobIds == null || descJobIds.Count == 0)
            {
                return;
            }

            DatabaseTransactionDataController.Execute(new Dictionary<string, object>() {
                { nameof(sourceSampleIds), sourceSampleIds},
                { nameof(descJobIds), descJobIds},
                { nameof(divisionID), divisionID},
                { nameof(createdBy), createdBy},
                { nameof(createdOn), createdOn },
            }, DoUpdateDataSampleListToJobs, System.Data.IsolationLevel.ReadUncommitted);
        }

        /// <summary>
        /// Reads its arguments back by the nameof keys used in UpdateDataSampleListToJobs, so those
        /// keys must match. divisionID is unboxed with a direct cast and must therefore have been
        /// stored as a short. Only the AL division does any work; for any other division the method
        /// returns true with nothing changed.
        /// </summary>
        private bool DoUpdateDataSampleListToJobs(IDictionary<string, object> dataDictionary, System.Data.Common.DbTransaction dbTransaction)
        {
            List<long> sourceSampleIds = dataDictionary[nameof(sourceSampleIds)] as List<long>;
            List<long> descJobIds = dataDictionary[nameof(descJobIds)] as List<long>;
            short divisionID = (short)dataDictionary[nameof(divisionID)];
            string createdBy = dataDictionary[nameof(createdBy)] as string;
            DateTime? createdOn = dataDictionary[nameof(createdOn)] as DateTime?;
            try
            {
                var sampleController = new SampleDataController();
                var testController = new TestDataController();
                var sampleToSpecController = new SampleToSpecDataController();
                var resultController = new ResultDataController();
                var resultSpecController = new ResultSpecDataController();
                if (divisionID == (short)DivisionEnum.AL)
                {
                    var sourceSampleIdsString = string.Join(",", sourceSampleIds);
                    var sourceSampleIdsJsonString = JsonConvert.SerializeObject(sourceSampleIds, Newtonsoft.Json.Formatting.Indented);
                    // Loads the source tests, their results, sample-to-spec links and result
                    // specs, then every non-null sample on the destination jobs and those samples'
                    // tests, all within the caller's transaction.
                    var sourceTests = testController.GetManyTestsByJsonSampleIDs(sourceSampleIdsJsonString, dbTransaction: dbTransaction);
                    var sourceResults = resultController.GetResultsByTestIDs(string.Join(",", sourceTests.Select(x => x.TestID)), dbTransaction: dbTransaction);
                    var sourceSampleToSpecs = sampleToSpecController.GetSampleToSpecsBySampleIDs(sourceSampleIdsString, dbTransaction);
                    // Result specs are selected by SampleID through an XML list of the source
                    // sample IDs, so they cover all results of those samples. They are matched to
                    // individual results later by ResultID.
                    var sourceResultSpecs = resultSpecController.GetManyResultSpecsByField(HelperMethods.XMLStringBuilder("ResultSpec", "SampleID", sourceSampleIds.Select(x => x.ToString()).ToList()), "SampleID", dbTransaction);
                    var destSamples = sampleController.GetSamplesByManyJobIDs(JsonConvert.SerializeObject(descJobIds, Newtonsoft.Json.Formatting.Indented), dbTransaction: dbTransaction).Where(obj => obj != null).ToList();
                    var destSampleIds = destSamples.Select(x => x.SampleID).ToList();
                    var destSampleIdsJsonString = JsonConvert.SerializeObject(destSampleIds, Newtonsoft.Json.Formatting.Indented);
                    var destTests = testController.GetManyTestsByJsonSampleIDs(destSampleIdsJsonString, dbTransaction: dbTransaction);
                    var updatedTests = new List<Test>();
                    var newResults = new List<Result>();
                    // Records destination tests already updated, so a destination test matched by
                    // several source tests is added to updatedTests only once, with values from
                    // the first matching source test.
                    var updatedDestTestIDs = new HashSet<long>();
                    foreach (var sourceTest in sourceTests)
                    {
                        // Pairs samples by an ordinal string comparison of InternalSampleID, under
                        // which two nulls also match. One source test can match samples on several
                        // destination jobs.
                        var matchingDestSampleList = destSamples.Where(destSample => string.Equals(destSample.InternalSampleID, sourceTest.InternalSampleID));
                        foreach (var destSample in matchingDestSampleList)
                        {
                            foreach (var destTest in destTests.Where(x => x.SampleID == destSample.SampleID))
                            {
                                if (!updatedDestTestIDs.Contains(destTest.TestID))
                                {
                                    // A destination test takes the source test's approver,
                                    // approval date, status and last-updated-by only when both
                                    // suite and replicate count match. LastUpdatedOn is set to the
                                    // current UTC time instead of being copied.
                                    if (destTest.SuiteID == sourceTest.SuiteID && destTest.SuiteReplicateCount == sourceTest.SuiteReplicateCount)
                                    {
                                        destTest.ApprovedBy = sourceTest.ApprovedBy;
                                        destTest.DateApproved = sourceTest.DateApproved;
                                        destTest.StatusID = sourceTest.StatusID;
                                        destTest.LastUpdatedBy = sourceTest.LastUpdatedBy;
                                        destTest.LastUpdatedOn = DateTime.UtcNow;
                                        destTest.ActionRequired = "Update";
                                        updatedTests.Add(destTest);
                                        updatedDestTestIDs.Add(destTest.TestID);
                                    }
                                }

                                // The suite and replicate condition is repeated here because
                                // result copying is not gated by updatedDestTestIDs. A destination
                                // test that was already updated still receives the results of
                                // every further matching source test.
                                foreach (var sourceResult in sourceResults.Where(x => x.TestID == sourceTest.TestID && destTest.SuiteID == sourceTest.SuiteID && destTest.SuiteReplicateCount == sourceTest.SuiteReplicateCount))
                                {
                                    // Each clone keeps the source ResultID in OldResultID and gets
                                    // ResultID -1 with ActionRequired Insert. OldResultID is what
                                    // later links inserted results back to their source when specs
                                    // are copied. For example, source result 42 copied to two
                                    // destination tests yields two inserts, both with OldResultID
                                    // 42.
                                    var newResult = (Result)sourceResult.Clone();
                                    newResult.JobID = destTest.JobID;
                                    newResult.SampleID = destTest.SampleID;
                                    newResult.TestID = destTest.TestID;
                                    newResult.OldResultID = sourceResult.ResultID;
                                    newResult.ResultID = -1L;
                                    newResult.ActionRequired = "Insert";
                                    newResults.Add(newResult);
                                }
                            }
                        }
                    }
                    if (updatedTests.Count > 0)
                    {
                        testController.ProcessManyTestXML(updatedTests, dbTransaction);
                    }
                    if (newResults.Count > 0)
                    {
                        // Relies on the returned results carrying their new ResultID and the
                        // OldResultID, so each source result's specs can be cloned onto every copy
                        // of that result. Specs are copied only when at least one result was
                        // inserted.
                        var insertedResults = resultController.ProcessManyResultXML(newResults, dbTransaction);
                        var resultSpecs = new List<ResultSpec>();
                        foreach (var sourceResult in sourceResults)
                        {
                            var sourceResultResultSpecs = sourceResultSpecs.Where(x => x.ResultID == sourceResult.ResultID);
                            foreach (var destResult in insertedResults.Where(x => x.OldResultID == sourceResult.ResultID))
                            {
                                foreach (var sourceResultResultSpec in sourceResultResultSpecs)
                                {
                                    var resultSpec = (ResultSpec)sourceResultResultSpec.Clone();
                                    resultSpec.ResultSpecID = -1L;
                                    resultSpec.ResultID = destResult.ResultID;
                                    resultSpec.ActionRequired = "Insert";
                                    resultSpecs.Add(resultSpec);
                                }
                            }
                        }

                        if (resultSpecs.Count > 0)
                        {
                            resultSpecController.ProcessManyResultSpecXML(resultSpecs, dbTransaction);
                        }
                    }

                    // Runs once per destination job after all copies, in the same transaction,
                    // with a fixed sample-category list.
                    foreach (var jobId in descJobIds)
                    {
                        var iLSqlDataController = new ILSqlDataController();
                        var query = string.Format("EXEC [Minerals_UpdateReportableToJobQCSampleResults] @jobID={0}, @sampleCategoryIDs='3,2,4'", jobId);
                        iLSqlDataController.ExecuteNonQuery(query, dbTransaction);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is rethrown, so a failure reaches the caller instead of returning
                // false.
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Builds one BelongsTo key per non-null sample in the form Sample.{SampleID}, such as
        /// Sample.17, and appends the matching documents. Unlike the next four loaders, it fetches
        /// even when the list already has items. It does nothing when either argument is null.
        /// </summary>
        private static void LoadDocuments(List<DocumentSO> allSampleDocuments, List<Sample> samples)
        {
            if (allSampleDocuments == null || samples == null)
            {
                return;
            }

            var belongTo = samples.Where(obj => obj != null).Select(s => string.Format("Sample.{0}", s.SampleID)).ToList();
            if (belongTo != null && belongTo.Count() > 0)
            {
                var sampleDocuments = new DocumentService().GetManyDocumentsByBelongsTo(belongTo);
                if (sampleDocuments != null)
                {
                    allSampleDocuments.AddRange(sampleDocuments);
                }
            }
        }

        /// <summary>
        /// Fetches only when the list is empty, so a list filled by an earlier call is left as it
        /// is.
        /// </summary>
        private static void LoadTests(List<TestSO> allSampleTests, string commaSeparatedSampleIDs)
        {
            if (allSampleTests == null || !allSampleTests.Any())
            {
                var sampleTests = new TestService().GetManyTestBySampleIDs(commaSeparatedSampleIDs);
                if (sampleTests != null)
                {
                    allSampleTests.AddRange(sampleTests);
                }
            }
        }

        /// <summary>
        /// Follows the same rule as LoadTests: results are fetched only when the list is empty.
        /// </summary>
        private static void LoadResults(List<ResultSO> allSampleResults, string commaSeparatedSampleIDs)
        {
            if (allSampleResults == null || !allSampleResults.Any())
            {
                var sampleResults = new ResultService().GetResultsBySampleIDs(commaSeparatedSampleIDs);
                if (sampleResults != null)
                {
                    allSampleResults.AddRange(sampleResults);
                }
            }
        }

        /// <summary>
        /// Splits the IDs into strings, so "3,7" becomes ["3","7"], because the service takes a
        /// list. A null or empty string skips the fetch.
        /// </summary>
        private static void LoadResultSpecLimits(List<ResultSpecLimitSO> allResultSpecLimits, string commaSeparatedSampleIDs)
        {
            if (allResultSpecLimits == null || !allResultSpecLimits.Any())
            {
                if (!string.IsNullOrEmpty(commaSeparatedSampleIDs))
                {
                    var sampleIDs = commaSeparatedSampleIDs.Split(',').ToList();
                    var resultSpecLimits = new ResultSpecLimitService().GetManyResultSpecLimitBySampleID(sampleIDs);
                    if (resultSpecLimits != null)
                    {
                        allResultSpecLimits.AddRange(resultSpecLimits);
                    }
                }
            }
        }

        /// <summary>
        /// Works like LoadResultSpecLimits, but queries additional units by the SampleID field and
        /// passes an empty string as the third argument.
        /// </summary>
        private static void LoadResultAdditionalUnits(List<ResultAdditionalUnitSO> allResultAdditionalUnits, string commaSeparatedSampleIDs)
        {
            if (allResultAdditionalUnits == null || !allResultAdditionalUnits.Any())
            {
                if (!string.IsNullOrEmpty(commaSeparatedSampleIDs))
                {
                    var sampleIDs = commaSeparatedSampleIDs.Split(',').ToList();
                    var resultAdditionalUnits = new ResultAdditionalUnitService().GetManyResultAdditionalUnitsByField(sampleIDs, "SampleID", "");
                    if (resultAdditionalUnits != null)
                    {
                        allResultAdditionalUnits.AddRange(resultAdditionalUnits);
                    }
                }
            }
        }

        /// <summary>
        /// Appends whatever is found, regardless of what the list already holds. Each link is
        /// translated to a service object, and when its SpecID is among the fetched specs a
        /// translated Spec is attached. A link whose spec is not found is still added, without a
        /// Spec attached here.
        /// </summary>
        private static void LoadSampleToSpecs(List<SampleToSpecSO> allSampleToSpecs, string commaSeparatedSampleIDs)
        {
            if (!string.IsNullOrEmpty(commaSeparatedSampleIDs))
            {
                var sampleToSpecs = new SampleToSpecDataController().GetSampleToSpecsBySampleIDs(commaSeparatedSampleIDs, null);
                if (sampleToSpecs != null && sampleToSpecs.Count() > 0)
                {
                    var specIDs = sampleToSpecs.Select(x => x.SpecID).ToList();
                    // Specs are keyed by SpecID for lookup per link. ToDictionary throws if two
                    // returned specs share a SpecID.
                    var specs = new SpecDataController().GetMany(specIDs).ToDictionary(x => x.SpecID);
                    var sampleToSpecService = new SampleToSpecService();
                    var specService = new SpecService();
                    foreach (var sampleToSpec in sampleToSpecs)
                    {
                        var serviceObject = new SampleToSpecSO();
                        sampleToSpecService.TranslateSampleToSpecBusinessEntityToServiceObject(sampleToSpec, ref serviceObject);

                        if (specs.TryGetValue(serviceObject.SpecID, out var spec))
                        {
                            var specSO = new SpecSO();
                            specService.TranslateSpecBusinessEntityToServiceObject(spec, ref specSO);
                            serviceObject.Spec = specSO;
                        }

                        allSampleToSpecs.Add(serviceObject);
                    }
                }
            }
        }

        /// <summary>
        /// Fetches and appends jobs whenever both arguments are non-null, even if jobIDs is empty
        /// and even if the list already has items.
        /// </summary>
        private static void LoadSampleJobs(List<JobSO> allSampleJobs, List<long> jobIDs)
        {
            if (allSampleJobs != null && jobIDs != null)
            {
                var job = new JobService().GetManyJob(jobIDs);
                if (job != null)
                {
                    allSampleJobs.AddRange(job);
                }
            }
        }
    }
}
