/*
 * Turns samples and their assigned schemes into Test rows and sample-to-spec links, then writes
 * them through the data controllers. CreateResultsForSamples is the batch path. It first gathers
 * the work-item (preformed header) IDs of all samples and loads their specs and headers once. It
 * then builds every sample's tests with GetAssociatedSampleTests and inserts all tests and links
 * in bulk under the caller's optional transaction. CreateResults instead takes the schemes and
 * work items from the shared dataSo and inserts sample by sample, and CreateResultsForASample
 * inserts one sample from specs and work items it is given. Every path stamps AnalysisCode from
 * the matching work item's MethodName and copies caveats from work items onto the inserted tests.
 */
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BraveNor.LIMS.ServicesLibrary
{
    /// <summary>
    /// Represents service for sample
    /// </summary>
    public partial class SampleService
    {
        /// <summary>
        /// Create Results Batch
        /// </summary>
        public void CreateResultsForSamples(IList<SampleSO> sampleSos, InsertingSampleAndCreateResultSOBase dataSo, bool willOverrideDataFromExternal = false, bool willOverrideAll = false, System.Data.Common.DbTransaction dbTransaction = null)
        {
            // Null or empty input returns before any database call, so nothing is read or written.
            if (sampleSos is null || sampleSos.Count == 0)
                return;

            // Spec lists keyed by work-item ID, filled once below so that samples sharing a work
            // item do not repeat the lookup.
            Dictionary<int, IList<Spec>> cachedWorkItemIdToSpecsMapDict = new Dictionary<int, IList<Spec>>();

            HashSet<int> cachedSchemeListIds = new HashSet<int>();
            // Distinct work-item IDs across all samples. This set drives both the spec lookup and
            // the header lookup, and later decides whether caveats are copied.
            HashSet<int> cachedWorkItemListIds = new HashSet<int>();

            foreach (var objSampleSo in sampleSos)
            {
                if (objSampleSo.AssignedSchemes is null || objSampleSo.AssignedSchemes.Count == 0)
                    continue;

                // Schemes with SchemeID zero or below are skipped here, together with their
                // PreformedHeaderID. A work item reachable only through such a scheme is therefore
                // never loaded, and that sample gets no specs or work item for it.
                foreach (var workScheme in objSampleSo.AssignedSchemes.Where(x => x.SchemeID > 0))
                {
                    if (!cachedSchemeListIds.Contains(workScheme.SchemeID))
                    {
                        cachedSchemeListIds.Add(workScheme.SchemeID);
                    }

                    // Only positive header IDs are kept, and the set drops repeats: two samples
                    // both on header 12 give one entry.
                    if (workScheme.PreformedHeaderID > 0 && !cachedWorkItemListIds.Contains(workScheme.PreformedHeaderID))
                    {
                        cachedWorkItemListIds.Add(workScheme.PreformedHeaderID);
                    }
                }
            }

            // With manual specs the automatic spec lookup is skipped, so the dictionary stays
            // empty and specs come only from each sample's AssignedSpecIDs.
            if (!dataSo.ManualAssignSpec)
            {
                var specDataController = new SpecDataController();

                foreach (var workItemIdx in cachedWorkItemListIds)
                {
                    // One query per work item, passing the single ID as a string; the per-sample
                    // loop below tolerates a null result.
                    var filteredSpecs = specDataController.GetSpecsByPreformedHeaderIDsSearch(workItemIdx.ToString(), dbTransaction);
                    cachedWorkItemIdToSpecsMapDict[workItemIdx] = filteredSpecs;
                }
            }

            // All headers are fetched in one call with a comma-separated ID list, for example
            // "12,40", and keyed by PreFormedHeaderID for the per-sample lookups.
            var cachedWorkItemMapDict = new PreFormedHeaderDataController()
                                            .GetMany(string.Join(",", cachedWorkItemListIds), dbTransaction)
                                            .ToDictionary(x => x.PreFormedHeaderID, x => x);

            var newInsertingTests = new List<Test>();
            var newInsertedSampleToSpecs = new List<SampleToSpec>();

            foreach (var sampleSo in sampleSos)
            {
                var specs = new List<Spec>();
                var lstWorkItems = new List<PreFormedHeader>();

                // Distinct positive header IDs of this sample; a null AssignedSchemes yields none.
                var schemeIds = (sampleSo.AssignedSchemes ?? new List<SchemeSO>()).Where(x => x.PreformedHeaderID > 0).Select(x => x.PreformedHeaderID).Distinct();

                // Manual specs become placeholder Spec objects carrying only SpecID, which is all
                // the link rows below read. They are deduplicated, so AssignedSpecIDs [5, 5, 7]
                // gives specs 5 and 7.
                if (dataSo.ManualAssignSpec is true && sampleSo.AssignedSpecIDs is not null) // Manual Assign Specs
                {
                    foreach (int specId in sampleSo.AssignedSpecIDs)
                    {
                        if (!specs.Any(x => x.SpecID == specId))
                        {
                            specs.Add(new Spec()
                            {
                                SpecID = specId
                            });
                        }
                    }
                }

                foreach (var schemeId in schemeIds)
                {
                    // Automatic specs from each work item are merged by SpecID, so a spec shared
                    // by two work items of the same sample is linked once.
                    if (!dataSo.ManualAssignSpec && cachedWorkItemIdToSpecsMapDict.TryGetValue(schemeId, out IList<Spec> filteredTempSpecs))
                    {
                        if (filteredTempSpecs is not null)
                        {
                            foreach (var spec in filteredTempSpecs)
                            {
                                if (!specs.Any(x => x.SpecID == spec.SpecID))
                                {
                                    specs.Add(spec);
                                }
                            }
                        }
                    }

                    // Headers missing from the loaded map are left out, so tests pointing at them
                    // get no AnalysisCode.
                    if (cachedWorkItemMapDict.TryGetValue(schemeId, out PreFormedHeader lstWorkItem))
                    {
                        lstWorkItems.Add(lstWorkItem);
                    }
                }

                // Tests are only built here; nothing is written until every sample has been
                // processed.
                newInsertingTests.AddRange(GetAssociatedSampleTests(sampleSo, dataSo, lstWorkItems));

                // One link row per distinct spec of the sample, each marked "Insert" for the
                // XML-based bulk processing below.
                newInsertedSampleToSpecs.AddRange(specs.Select(x => new SampleToSpec()
                {
                    SampleID = sampleSo.SampleID,
                    SpecID = x.SpecID,
                    JobID = sampleSo.JobID,
                    CreatedBy = dataSo.CreatedBy,
                    CreatedOn = dataSo.CreatedOn,
                    ActionRequired = "Insert"
                }));
            }

            // All samples' tests are inserted in one call, with the override flags and transaction
            // passed through.
            if (newInsertingTests.Count > 0)
            {
                var newInsertedTests = new TestDataController().InsertTestsAndResults(newInsertingTests, willOverrideDataFromExternal, willOverrideAll, dbTransaction);
                // Caveats are copied onto the inserted tests when any sample in the batch had a
                // work item. The check uses the batch-wide set, not a per-sample one.
                if (cachedWorkItemListIds.Count > 0)
                {
                    InsertCaveatFromWorkItemToNewTests(newInsertedTests, dbTransaction);
                }
            }

            // Spec links are written after the tests, within the same optional transaction.
            if (newInsertedSampleToSpecs.Count > 0)
            {
                SampleToSpecDataController sampleToSpecDataController = new SampleToSpecDataController();
                sampleToSpecDataController.ProcessManySampleToSpecXML(newInsertedSampleToSpecs, dbTransaction);
            }
        }

        /// <summary>
        /// Builds, without saving, one Test per assigned scheme of the sample, in scheme order; a
        /// null AssignedSchemes gives an empty list. SequenceNo runs 1, 2, 3, and
        /// SuiteReplicateCount counts earlier tests of the same scheme plus one, so schemes [A, B,
        /// A] give replicates 1, 1, 2. Header IDs of zero or below are stored as null, and
        /// LocationID comes from the sample itself.
        /// </summary>
        private IList<Test> GetAssociatedSampleTests(SampleSO sampleSo, InsertingSampleAndCreateResultSOBase dataSo, IList<PreFormedHeader> lstWorkItems)
        {
            int seq_no = 0;
            List<Test> newTests = new List<Test>();
            if (sampleSo.AssignedSchemes != null)
            {
                if (sampleSo is SampleFoodSO || sampleSo is SampleOPSO)
                {
                    foreach (SchemeSO scheme in sampleSo.AssignedSchemes)
                    {
                        // Every test in newTests carries this sample's ID, so the count is the
                        // number of earlier occurrences of this scheme. Convert.ToInt16 throws
                        // OverflowException if the result exceeds 32767.
                        short number_of_replicate = Convert.ToInt16(newTests.Count(x => x.SampleID == sampleSo.SampleID && x.SuiteID == scheme.SchemeID) + 1);

                        newTests.Add(new Test
                        {
                            JobID = sampleSo.JobID,
                            SampleID = sampleSo.SampleID,
                            LocationID = sampleSo.LocationID,
                            SuiteID = scheme.SchemeID,
                            SuiteReplicateCount = number_of_replicate,
                            StatusID = dataSo.TestCreatedStatusID,
                            SequenceNo = seq_no += 1,
                            PreFormedHeaderID = scheme.PreformedHeaderID <= 0 ? (int?)null : scheme.PreformedHeaderID,
                            CreatedOn = dataSo?.CreatedOn,
                            CreatedBy = dataSo?.CreatedBy,
                            StandardRevNo = scheme.StandardRevNo
                        });
                    }
                }
                else
                {
                    foreach (SchemeSO scheme in sampleSo.AssignedSchemes)
                    {
                        short number_of_replicate = Convert.ToInt16(newTests.Count(x => x.SampleID == sampleSo.SampleID && x.SuiteID == scheme.SchemeID) + 1);

                        newTests.Add(new Test
                        {
                            JobID = sampleSo.JobID,
                            SampleID = sampleSo.SampleID,
                            LocationID = sampleSo.LocationID,
                            SuiteID = scheme.SchemeID,
                            SuiteReplicateCount = number_of_replicate,
                            StatusID = dataSo.TestCreatedStatusID,
                            SequenceNo = seq_no += 1,
                            PreFormedHeaderID = scheme.PreformedHeaderID <= 0 ? (int?)null : scheme.PreformedHeaderID,
                            CreatedOn = dataSo?.CreatedOn,
                            CreatedBy = dataSo?.CreatedBy,
                            StandardRevNo = scheme.StandardRevNo
                        });
                    }                    
                }
            }

            // AnalysisCode is set from the first work item whose PreFormedHeaderID equals the
            // test's; tests without a match are left without one here.
            foreach (var test in newTests)
            {
                var workItem = lstWorkItems.FirstOrDefault(obj => obj.PreFormedHeaderID == test.PreFormedHeaderID);
                if (workItem != null)
                {
                    test.AnalysisCode = workItem.MethodName;
                }
            }

            return newTests;
        }

        /// <summary>
        /// Builds tests like GetAssociatedSampleTests, except that LocationID comes from
        /// dataSo.LocationId. The tests are inserted at once without a transaction, then the
        /// sample's spec links are written. When work items are given, their caveats are added to
        /// the inserted tests.
        /// </summary>
        private void CreateResultsForASample(SampleSO sampleSo, InsertingSampleAndCreateResultSOBase dataSo, IList<Spec> specs, IList<PreFormedHeader> lstWorkItems, IDictionary<int, List<SchemeElement>> cachedSchemeIdToSchemeElements)
        {
            int seq_no = 0;
            List<Test> newTests = new List<Test>();
            if (sampleSo.AssignedSchemes != null)
            {
                if (sampleSo is SampleFoodSO || sampleSo is SampleOPSO)
                {
                    foreach (SchemeSO scheme in sampleSo.AssignedSchemes)
                    {
                        short number_of_replicate = Convert.ToInt16(newTests.Count(x => x.SampleID == sampleSo.SampleID && x.SuiteID == scheme.SchemeID) + 1);

                        newTests.Add(new Test
                        {
                            JobID = sampleSo.JobID,
                            SampleID = sampleSo.SampleID,
                            LocationID = dataSo.LocationId,
                            SuiteID = scheme.SchemeID,
                            SuiteReplicateCount = number_of_replicate,
                            StatusID = dataSo.TestCreatedStatusID,
                            SequenceNo = seq_no += 1,
                            PreFormedHeaderID = scheme.PreformedHeaderID <= 0 ? (int?)null : scheme.PreformedHeaderID,
                            CreatedOn = dataSo?.CreatedOn,
                            CreatedBy = dataSo?.CreatedBy,
                            StandardRevNo = scheme.StandardRevNo
                        });
                    }
                }
                else
                {
                    foreach (SchemeSO scheme in sampleSo.AssignedSchemes)
                    {
                        short number_of_replicate = Convert.ToInt16(newTests.Count(x => x.SampleID == sampleSo.SampleID && x.SuiteID == scheme.SchemeID) + 1);

                        newTests.Add(new Test
                        {
                            JobID = sampleSo.JobID,
                            SampleID = sampleSo.SampleID,
                            LocationID = dataSo.LocationId,
                            SuiteID = scheme.SchemeID,
                            SuiteReplicateCount = number_of_replicate,
                            StatusID = dataSo.TestCreatedStatusID,
                            SequenceNo = seq_no += 1,
                            PreFormedHeaderID = scheme.PreformedHeaderID <= 0 ? (int?)null : scheme.PreformedHeaderID,
                            CreatedOn = dataSo?.CreatedOn,
                            CreatedBy = dataSo?.CreatedBy,
                            StandardRevNo = scheme.StandardRevNo
                        });
                    }                    
                }
            }

            foreach (var test in newTests)
            {
                var workItem = lstWorkItems.FirstOrDefault(obj => obj.PreFormedHeaderID == test.PreFormedHeaderID);
                if (workItem != null)
                {
                    test.AnalysisCode = workItem.MethodName;
                }
            }

            // Caveats are attached to the tests returned by this insert, so the insert must come
            // first.
            var insertedTests = new TestDataController().InsertTestsAndResults(newTests);

            InsertSampleToSpec(sampleSo, specs, dataSo.CreatedBy, dataSo.CreatedOn);

            if (lstWorkItems.Count > 0)
            {
                InsertCaveatFromWorkItemToNewTests(insertedTests);
            }
        }

        /// <summary>
        /// Create Results
        /// </summary>
        public void CreateResults(IList<SampleSO> sampleSos, InsertingSampleAndCreateResultSOBase dataSo)
        {
            // Specs are looked up once for all of dataSo.WorkItemIds, and the same list is handed
            // to every sample. With no work-item IDs the list stays empty.
            IList<Spec> specList = new List<Spec>();

            if (dataSo.WorkItemIds != null && dataSo.WorkItemIds.Count > 0)
            {
                specList = new SpecDataController().GetSpecsByPreformedHeaderIDsSearch(string.Join(",", dataSo.WorkItemIds));
            }

            foreach (var sampleSo in sampleSos)
            {
                // Each sample is built and inserted separately, so a failure partway leaves
                // earlier samples written.
                CreateResults(sampleSo, dataSo, specList);
            }
        }

        /// <summary>
        /// Builds one Test per scheme in dataSo.SchemeSos, the same for every sample, rather than
        /// from the sample's own AssignedSchemes. SuiteReplicateCount is always 1. SequenceNo
        /// restarts at 1 for each sample through the local counter captured by the lambda, and
        /// ToList runs the projection at once, so the numbers follow scheme order.
        /// </summary>
        private void CreateResults(SampleSO sampleSo, InsertingSampleAndCreateResultSOBase dataSo, IList<Spec> specs)
        {
            int schemeSquenceno = 0;

            List<Test> newTests = new List<Test>();
            if (sampleSo is SampleFoodSO || sampleSo is SampleOPSO)
            {
                newTests = dataSo.SchemeSos.Select(scheme => new Test()
                {
                    JobID = sampleSo.JobID,
                    SampleID = sampleSo.SampleID,
                    LocationID = dataSo.LocationId,
                    SuiteID = scheme.SchemeID,
                    SuiteReplicateCount = 1,
                    StatusID = dataSo.TestCreatedStatusID,
                    SequenceNo = ++schemeSquenceno,
                    PreFormedHeaderID = scheme.PreformedHeaderID <= 0 ? (int?)null : scheme.PreformedHeaderID,
                    CreatedOn = dataSo?.CreatedOn,
                    CreatedBy = dataSo?.CreatedBy,
                    StandardRevNo = scheme.StandardRevNo
                }).ToList();
            }
            else
            {
                newTests = dataSo.SchemeSos.Select(scheme => new Test()
                {
                    JobID = sampleSo.JobID,
                    SampleID = sampleSo.SampleID,
                    LocationID = dataSo.LocationId,
                    SuiteID = scheme.SchemeID,
                    SuiteReplicateCount = 1,
                    StatusID = dataSo.TestCreatedStatusID,
                    SequenceNo = ++schemeSquenceno,
                    PreFormedHeaderID = scheme.PreformedHeaderID <= 0 ? (int?)null : scheme.PreformedHeaderID,
                    CreatedOn = dataSo?.CreatedOn,
                    CreatedBy = dataSo?.CreatedBy,
                    StandardRevNo = scheme.StandardRevNo
                }).ToList();
            }

            // Work items are loaded for the distinct non-null header IDs of these tests, one query
            // per sample.
            var lstWorkItems = new PreFormedHeaderDataController().GetMany(string.Join(",", newTests.Where(obj => obj.PreFormedHeaderID != null).Select(obj => obj.PreFormedHeaderID.Value).Distinct()));
            foreach (var test in newTests)
            {
                var workItem = lstWorkItems.FirstOrDefault(obj => obj.PreFormedHeaderID == test.PreFormedHeaderID);
                if (workItem != null)
                {
                    test.AnalysisCode = workItem.MethodName;
                }
            }

            // Caveats below are attached to the tests returned by this insert, which is why
            // insertion comes before them.
            var insertedTests = new TestDataController().InsertTestsAndResults(newTests);
            InsertSampleToSpec(sampleSo, specs, dataSo.CreatedBy, dataSo.CreatedOn);

            // Caveats are added only when at least one work item was found for this sample's
            // tests.
            if (lstWorkItems.Count > 0)
            {
                InsertCaveatFromWorkItemToNewTests(insertedTests);
            }
        }
    }
}
