/*
 * Checks the sample-related services and data controllers against the shared database. Some calls
 * go through the Host's command-line entry, via SliceServiceTests.Host, and the rest call services
 * directly. Each test inserts its own rows, reads them back through a different lookup, and
 * asserts on what came back. Common checks are that child lists are saved and replaced, that
 * copies are linked to the new IDs of their parents, and that a lookup miss gives an empty object
 * with ID 0. The class shares the "db" collection with SliceServiceTests, so xUnit runs their
 * tests one at a time; this matters because Host swaps the process-wide Console.Out. Category
 * state carries across tests: one test deletes every "Repeats" category and another inserts one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BraveNor.LIMS.Tests
{
    /// <summary>The samples part: one test per job, as the Host calls it, then the rules the jobs rest on.</summary>
    [Collection("db")]
    public class SamplesTests
    {
        /// <summary>
        /// Drives the Host end to end: it stores a sample type from JSON, then fetches it by the ID
        /// the insert printed.
        /// </summary>
        [Fact]
        public void HostStoresASampleTypeAndFindsItAgain()
        {
            // The arguments are the service name, the operation name and a JSON body. The output
            // is the inserted object as JSON, carrying the ID it was given.
            var (code, inserted) = SliceServiceTests.Host("SampleTypeService", "InsertSampleType", "{\"SampleTypeName\":\"Core\",\"DivisionID\":2,\"Active\":true}");
            Assert.Equal(0, code);
            int id = JObject.Parse(inserted).Value<int>("SampleTypeID");
            // The ID goes in as bare number text, which is the JSON form the by-ID operation reads
            // as its argument.
            var (_, one) = SliceServiceTests.Host("SampleTypeService", "GetSampleTypeBySampleTypeID", id.ToString());
            Assert.Equal("Core", JObject.Parse(one).Value<string>("SampleTypeName"));
        }

        [Fact]
        public void SampleCategoriesAreKeptUpdatedAndDeleted()
        {
            var service = new SampleCategoryService();
            SampleCategorySO category = service.InsertSampleCategory(new SampleCategorySO { SampleCategoryName = "Repeats", Active = true });
            category.SampleCategoryDescription = "Repeat samples";
            service.UpdateSampleCategory(category);
            Assert.Equal("Repeat samples", service.GetSampleCategoryByID(category.SampleCategoryID).SampleCategoryDescription);
            // The name "Repeats" is the one the repeat and copy tests look for, so deleting the
            // row here keeps this test from leaving one behind.
            service.DeleteSampleCategory(category);
            // The check is by ID, not name, because other tests can leave categories with the same
            // name.
            Assert.DoesNotContain(service.GetAllSampleCategorys(), c => c.SampleCategoryID == category.SampleCategoryID);
        }

        [Fact]
        public void PrepSizesPrepTypesAndBlendsAreKept()
        {
            // The SampleID and JobID values are written as given, with no matching sample or job
            // row inserted; the test expects the insert and the read-back to work anyway.
            SamplePrepSizeSO size = new SamplePrepSizeService().InsertSamplePrepSize(new SamplePrepSizeSO { SampleID = 9000000001, JobID = 9000000002, SamplePrepSizeSampleNo = "S1" });
            Assert.Equal(9000000001, new SamplePrepSizeService().GetSamplePrepSizeByID(size.SamplePrepSizeID).SampleID);
            SamplePrepTypeSO type = new SamplePrepTypeService().InsertSamplePrepType(new SamplePrepTypeSO { SamplePrepName = "Pulp", Active = true });
            Assert.Contains(new SamplePrepTypeService().GetAllSamplePrepTypes(), t => t.SamplePrepTypeID == type.SamplePrepTypeID && t.SamplePrepName == "Pulp");
            var blends = new SampleBlendService();
            // Each item is handled by its ActionRequired value. The second blend leaves Quantity
            // unset. The test relies on the returned list keeping input order, so saved[0] is
            // component A.
            List<SampleBlendSO> saved = blends.ProcessManySampleBlendXML(new List<SampleBlendSO>
            {
                new SampleBlendSO { SampleID = 7, Component = "A", Quantity = 1.5m, ActionRequired = "Insert" },
                new SampleBlendSO { SampleID = 7, Component = "B", ActionRequired = "Insert" }
            });
            // The returned object now carries its stored ID, so marking it "Delete" and sending it
            // back alone removes only A.
            saved[0].ActionRequired = "Delete";
            blends.ProcessManySampleBlendXML(saved.Take(1).ToList());
            // Asking for both IDs returns only B, so a deleted ID is dropped from the result
            // without an error; the IDs are cast because the lookup takes a list of long.
            Assert.Equal(new[] { "B" }, blends.GetManySampleBlend(saved.Select(b => (long)b.SampleBlendID).ToList()).Select(b => b.Component));
        }

        [Fact]
        public void ContractSamplesAreKeptAndDeleted()
        {
            var service = new ContractSampleService();
            ContractSampleSO sample = service.InsertContractSample(new ContractSampleSO { ContractID = 3, ClientSampleNo = "CS-1" });
            Assert.Equal("CS-1", service.GetContractSampleByContractSampleID(sample.ContractSampleID).ClientSampleNo);
            service.DeleteManyContractSample(new List<ContractSampleSO> { sample });
            // After the delete, the by-ID lookup returns an object with ID 0 rather than null.
            Assert.Equal(0, service.GetContractSampleByContractSampleID(sample.ContractSampleID).ContractSampleID);
        }

        [Fact]
        public void SampleConfigurationIsFoundByJobTypeAndLocationAndAMissGivesDefaults()
        {
            var service = new SampleConfigurationService();
            // CycleSize is a string field, so the value is compared as text.
            service.InsertSampleConfiguration(new SampleConfigurationSO { JobTypeID = 41, LocationID = 5, CycleSize = "20" });
            Assert.Equal("20", service.GetSampleConfigurationByJobTypeIDAndByLocationID(41, 5).CycleSize);
            // Same job type but location 6 finds nothing, which shows the lookup matches both
            // keys; the miss comes back as a default object with ID 0.
            Assert.Equal(0, service.GetSampleConfigurationByJobTypeIDAndByLocationID(41, 6).SampleConfigurationID);
        }

        [Fact]
        public void SampleSpecsAreFoundByFieldAndExtraCondition()
        {
            var service = new SampleSpecService();
            service.InsertManySampleSpec(new List<SampleSpecSO>
            {
                new SampleSpecSO { SampleID = 8100, SpecID = 1, SpecName = "Fe" },
                new SampleSpecSO { SampleID = 8100, SpecID = 2, SpecName = "Si" },
                new SampleSpecSO { SampleID = 8101, SpecID = 1, SpecName = "Fe" }
            });
            // Values are passed as strings together with the name of the field to match; both
            // sample IDs match, so all three specs come back.
            Assert.Equal(3, service.GetManySampleSpecsByField(new List<string> { "8100", "8101" }, "SampleID").Count);
            // The third argument adds a condition on top of the field match. "SpecID=1" keeps one
            // spec per sample, and the test expects them in the order 8100 then 8101.
            Assert.Equal(new[] { 8100L, 8101L }, service.GetManySampleSpecsByField(new List<string> { "8100", "8101" }, "SampleID", "SpecID=1").Select(s => s.SampleID));
        }

        [Fact]
        public void SampleMillsAreSavedInsertedOrUpdatedAndListedByJob()
        {
            // A real job and sample are needed because the mill row holds only a SampleID, and the
            // by-job lookup has to reach the job through that sample.
            var job = new JobDataController().InsertOne(new Job { JobName = "MILL-1" });
            Sample sample = new SampleDataController().InsertOne(new Sample { JobID = job.JobID, ClientSampleNo = "M1" });
            var service = new SampleMillService();
            // A mill with no ID is inserted.
            service.SaveManySampleMillXML(new List<SampleMillSO> { new SampleMillSO { SampleID = sample.SampleID, MillID = 3 } });
            SampleMillSO mill = service.GetSampleMillByJobID(job.JobID).Single();
            mill.MillID = 4;
            // The fetched mill carries its ID, so saving it again updates that row; Single below
            // confirms no second row was added.
            service.SaveManySampleMillXML(new List<SampleMillSO> { mill });
            Assert.Equal(4, service.GetSampleMillByJobID(job.JobID).Single().MillID);
        }

        [Fact]
        public void SamplesAreFoundByBarcodeAndJobName()
        {
            var jobs = new JobDataController();
            var samples = new SampleDataController();
            Job first = jobs.InsertOne(new Job { JobName = "BC-1" });
            Job second = jobs.InsertOne(new Job { JobName = "BC-2" });
            Sample wanted = samples.InsertOne(new Sample { JobID = first.JobID, SampleBarcode = 770001 });
            samples.InsertOne(new Sample { JobID = second.JobID, SampleBarcode = 770002 });
            // Each pair is barcode text and job name. Only the first pair matches both: 770002
            // belongs to BC-2, not BC-1, and no sample has 770009.
            List<SampleSO> found = new SampleMillService().GetManySampleIDFromBarcodeXML(new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("770001", "BC-1"),
                new KeyValuePair<string, string>("770002", "BC-1"),
                new KeyValuePair<string, string>("770009", "BC-2")
            });
            // Pairs that do not match are left out of the result rather than returned as empty
            // entries.
            Assert.Equal(wanted.SampleID, found.Single().SampleID);
            // The barcode comes back as a long, hence the L suffix for the compare.
            Assert.Equal(770001L, found.Single().SampleBarcode);
        }

        [Fact]
        public void ContainersInsertedWithAStorageRuleGetTheirRegime()
        {
            var service = new SampleContainerService();
            // The storage rule has no ID of its own; it is handed to the container insert to be
            // saved with it.
            var rule = new JobStorageRegimeSO { JobID = 51, StorageActionID = 1, HoldDays = 30 };
            // Only the Bag carries a rule. The insert is expected to store that rule and return it
            // with a positive ID, while the Jar's rule stays null.
            List<SampleContainerSO> saved = service.InsertManySampleContainerXML(new List<SampleContainerSO>
            {
                new SampleContainerSO { SampleID = 5100, Description = "Bag", JobStorageRegime = rule },
                new SampleContainerSO { SampleID = 5100, Description = "Jar" }
            });
            SampleContainerSO bag = saved.Single(c => c.Description == "Bag");
            Assert.True(bag.JobStorageRegime.JobStorageRegimeID > 0);
            Assert.Null(saved.Single(c => c.Description == "Jar").JobStorageRegime);
            // The field-based lookup takes the sample ID as text with the field name "SampleID"
            // and finds both containers.
            Assert.Equal(2, service.GetManySampleContainerByIDs(new List<string> { "5100" }, "SampleID").Count);
        }

        [Fact]
        public void CrossStandardCalculationsAreSearchedByJob()
        {
            var service = new SamplesJobCrossStandardCalculationService();
            service.InsertManySamplesJobCrossStandardCalculation(new List<SamplesJobCrossStandardCalculationSO>
            {
                new SamplesJobCrossStandardCalculationSO { JobID = 6100, SampleID = 1 },
                new SamplesJobCrossStandardCalculationSO { JobID = 6101, SampleID = 2 }
            });
            // The search reads its filters by position. Slot 2 of SearchBigInts holds the job ID
            // 6100 and the other slots are null; the other arrays are given fixed lengths rather
            // than left null.
            var parameter = new WCFSearchParameter { SearchInts = new int?[4], SearchStrings = new string[1], SearchBigInts = new long?[] { null, null, 6100, null } };
            // Only the row for job 6100 comes back, so the job-ID slot filters the results.
            Assert.Equal(new[] { 1L }, service.SamplesJobCrossStandardCalculationSearch(parameter).Select(c => c.SampleID));
        }

        /// <summary>
        /// Each of the three child kinds is stored on its own under configuration 1 and read back
        /// by its new ID, with one field checked.
        /// </summary>
        [Fact]
        public void TemplateFiltersQcRulesAndDisplaysAreKept()
        {
            SampleTemplateConfigurationFilterSO filter = new SampleTemplateConfigurationFilterService().InsertSampleTemplateConfigurationFilter(
                new SampleTemplateConfigurationFilterSO { SampleTemplateConfigurationID = 1, Field = "Fe", Operator = ">", Value = "3" });
            Assert.Equal(">", new SampleTemplateConfigurationFilterService().GetSampleTemplateConfigurationFilterBySampleTemplateConfigurationFilterID(filter.SampleTemplateConfigurationFilterID).Operator);
            SampleTemplateConfigurationQCRuleSO rule = new SampleTemplateConfigurationQCRuleService().InsertSampleTemplateConfigurationQCRule(
                new SampleTemplateConfigurationQCRuleSO { SampleTemplateConfigurationID = 1, Equation = "Fe > 0" });
            Assert.Equal("Fe > 0", new SampleTemplateConfigurationQCRuleService().GetSampleTemplateConfigurationQCRuleBySampleTemplateConfigurationQCRuleID(rule.SampleTemplateConfigurationQCRuleID).Equation);
            SampleTemplateConfigurationDisplaySO display = new SampleTemplateConfigurationDisplayService().InsertSampleTemplateConfigurationDisplay(
                new SampleTemplateConfigurationDisplaySO { SampleTemplateConfigurationID = 1, FieldName = "Fe", Caption = "Iron" });
            Assert.Equal("Iron", new SampleTemplateConfigurationDisplayService().GetSampleTemplateConfigurationDisplayBySampleTemplateConfigurationDisplayID(display.SampleTemplateConfigurationDisplayID).Caption);
        }

        [Fact]
        public void TemplateConfigurationsAreSavedWithTheirChildrenWhichASecondSaveReplaces()
        {
            var service = new SampleTemplateConfigurationService();
            // A whole tree built with no IDs or parent IDs: one display that holds one element
            // symbol, one filter and one QC rule. The save has to assign all the IDs and links.
            var configuration = new SampleTemplateConfigurationSO
            {
                SampleTemplateConfigurationName = "Iron ore",
                SampleTemplateConfigurationDisplayList = new List<SampleTemplateConfigurationDisplaySO>
                {
                    new SampleTemplateConfigurationDisplaySO
                    {
                        FieldName = "Fe", Sequence = 1,
                        SampleTemplateConfigurationDisplayElementSymbolList = new List<SampleTemplateConfigurationDisplayElementSymbolSO>
                        {
                            new SampleTemplateConfigurationDisplayElementSymbolSO { ElementSymbol = "Fe", Sequence = 2, LocationID = 9 }
                        }
                    }
                },
                SampleTemplateConfigurationFilterList = new List<SampleTemplateConfigurationFilterSO> { new SampleTemplateConfigurationFilterSO { Field = "Fe", Operator = ">", Value = "60" } },
                SampleTemplateConfigurationQCRuleList = new List<SampleTemplateConfigurationQCRuleSO> { new SampleTemplateConfigurationQCRuleSO { Equation = "Fe < 70" } }
            };
            // The configuration has no ID, so this call inserts it together with every child list.
            service.UpdateSampleTemplateConfigurationsXML(new List<SampleTemplateConfigurationSO> { configuration });
            // An empty search parameter applies no filter; the new configuration is then picked
            // out by its name.
            SampleTemplateConfigurationSO saved = service.SampleTemplateConfigurationSearch(new WCFSearchParameter()).Single(c => c.SampleTemplateConfigurationName == "Iron ore");
            SampleTemplateConfigurationDisplayElementSymbolSO symbol = saved.SampleTemplateConfigurationDisplayList.Single().SampleTemplateConfigurationDisplayElementSymbolList.Single();
            // The grandchild keeps its own Sequence 2 and LocationID 9, not the display's Sequence
            // 1.
            Assert.Equal((2, 9), (symbol.Sequence, symbol.LocationID));
            Assert.Equal("60", saved.SampleTemplateConfigurationFilterList.Single().Value);

            // The second save treats the two lists differently. An empty filter list removes the
            // stored filters, while a null QC list leaves the stored rules in place.
            saved.SampleTemplateConfigurationFilterList = new List<SampleTemplateConfigurationFilterSO>();
            saved.SampleTemplateConfigurationQCRuleList = null;
            // The display list goes back unchanged, with its IDs, and the check below expects it
            // to stay at one row rather than be added twice.
            service.UpdateSampleTemplateConfigurationsXML(new List<SampleTemplateConfigurationSO> { saved });
            // The by-ID lookup also loads the child lists that are checked below.
            SampleTemplateConfigurationSO again = service.GetSampleTemplateConfigurationBySampleTemplateConfigurationID(saved.SampleTemplateConfigurationID);
            Assert.Empty(again.SampleTemplateConfigurationFilterList);
            Assert.Equal("Fe < 70", again.SampleTemplateConfigurationQCRuleList.Single().Equation);
            Assert.Single(again.SampleTemplateConfigurationDisplayList);
        }
    

        [Fact]
        public void CopiedSamplesAreLinkedToTheCopiesOfTheirParents()
        {
            var samples = new SampleDataController();
            long jobID = new JobDataController().InsertOne(new Job { JobName = "COPY-1" }).JobID;
            Sample parent = samples.InsertOne(new Sample { JobID = jobID, ClientSampleNo = "P" });
            Sample repeat = samples.InsertOne(new Sample { JobID = jobID, ClientSampleNo = "P Rpt 1", ParentSampleID = parent.SampleID });
            long target = new JobDataController().InsertOne(new Job { JobName = "COPY-2" }).JobID;
            // Both copies are new rows (SampleID -1, "Insert"). OldSampleID names the source row,
            // and the repeat's ParentSampleID still points at the source parent.
            var copies = new List<Sample>
            {
                new Sample { JobID = target, SampleID = -1, OldSampleID = parent.SampleID, ClientSampleNo = "P", ActionRequired = "Insert" },
                new Sample { JobID = target, SampleID = -1, OldSampleID = repeat.SampleID, ParentSampleID = parent.SampleID, ClientSampleNo = "P Rpt 1", ActionRequired = "Insert" }
            };
            // The returned list follows input order, so stored[0] is the parent copy and stored[1]
            // is the repeat copy.
            List<Sample> stored = samples.ProcessManySampleXML(copies);
            // The repeat copy's ParentSampleID has been moved from the old parent to the new
            // parent copy. It is matched through the first copy's OldSampleID.
            Assert.Equal(stored[0].SampleID, samples.GetOne(stored[1].SampleID).ParentSampleID);
            // With the flag set, the lookup for the repeat's ID returns its parent "P".
            Assert.Equal("P", samples.GetSamplesBySampleIds(stored[1].SampleID.ToString(), true).Single().ClientSampleNo);
            // Without the flag, the lookup returns the sample itself.
            Assert.Equal("P Rpt 1", samples.GetSamplesBySampleIds(stored[1].SampleID.ToString()).Single().ClientSampleNo);
        }

        [Fact]
        public void SamplesWithNoCategoryAreCopiedWhenThereIsNoRepeatsCategory()
        {
            var categories = new SampleCategoryService();
            // Every category named "Repeats" is removed first, so the copy runs with no such
            // category.
            categories.GetAllSampleCategorys().Where(c => c.SampleCategoryName == "Repeats").ToList().ForEach(categories.DeleteSampleCategory);
            var service = new SampleService();
            long source = new JobService().InsertJob(new JobSO { JobName = "CP-A" }).JobID, target = new JobService().InsertJob(new JobSO { JobName = "CP-B" }).JobID;
            long sampleID = service.InsertManySamples(new List<SampleSO> { new SampleSO { JobID = source, ClientSampleNo = "C1" } }).Single().SampleID;
            // One sample is copied to one fresh job, so the target job starts empty.
            service.CopySampleListToJobs(new List<long> { sampleID }, new List<long> { target }, 2);
            // The target job then holds exactly one sample, carrying the source's ClientSampleNo.
            Assert.Equal("C1", Assert.Single(service.GetSamplesByJobID(target)).ClientSampleNo);
        }

        [Fact]
        public void NextSequencesAndFinalConditionsComeFromTheProcedures()
        {
            var samples = new SampleDataController();
            long jobID = new JobDataController().InsertOne(new Job { JobName = "SEQ-1" }).JobID;
            Sample first = samples.InsertOne(new Sample { JobID = jobID, SampleSequence = 7 });
            samples.InsertOne(new Sample { JobID = jobID, SampleSequence = 2 });
            // The procedure takes the job IDs as JSON array text, and the named columns are read
            // from each returned row in the order given.
            List<ILSql> rows = new ILSqlDataController().ExecuteQuery(
                "EXEC [dbo].[GetNextSampleSequenceByJobIDList] @JobIDList = '[" + jobID + ",999999]'", new[] { "JobID", "MaxSequence", "SampleCount" });
            // For the job with sequences 7 and 2, MaxSequence is 7 and SampleCount is 2. The
            // compare is element by element on boxed values, so JobID must come back as a long and
            // the other two as int.
            Assert.Equal(new object[] { jobID, 7, 2 }, rows[0].Results);
            // A job ID with no samples still gets a row, with a null MaxSequence and a count of 0.
            Assert.Equal(new object[] { 999999L, null, 0 }, rows[1].Results);

            var specs = new SampleSpecService();
            specs.InsertSampleSpec(new SampleSpecSO { SampleID = first.SampleID, SpecID = 1, Condition = "Pass", ConditionColour = "Green" });
            specs.InsertSampleSpec(new SampleSpecSO { SampleID = first.SampleID, SpecID = 2, Condition = "Fail", ConditionColour = "Red" });
            // The sample has one Pass/Green spec and one Fail/Red spec. The update is expected to
            // set the final condition to Fail with the colour Red.
            samples.UpdateFinalSampleCondition(new List<long> { first.SampleID });
            Assert.Equal(("Fail", "Red"), (samples.GetOne(first.SampleID).FinalCondition, samples.GetOne(first.SampleID).FinalConditionColor));
        }
    

        [Fact]
        public void DivisionSamplesAreKeptUnderTheIdOfTheirSample()
        {
            long jobID = new JobDataController().InsertOne(new Job { JobName = "OP-1" }).JobID;
            var op = new SampleOP { JobID = jobID, ClientSampleNo = "OP1", SampleSequence = 1, SamplingType = "Spot" };
            // SampleOP is accepted as a Sample, so the same object is first stored as a plain
            // sample row.
            Sample sample = new SampleDataController().InsertOne(op);
            // The new SampleID is copied onto the object before the OP row is inserted, so the OP
            // row is keyed by its sample's ID.
            op.SampleID = sample.SampleID;
            var ops = new SampleOPDataController();
            ops.InsertOne(op);
            // The stored row brings back both the OP field SamplingType and the sample field
            // ClientSampleNo.
            SampleOP stored = ops.GetManySampleOPsBySampleIDs(sample.SampleID.ToString()).Single();
            Assert.Equal(("Spot", "OP1"), (stored.SamplingType, stored.ClientSampleNo));
            // The by-job lookup finds the OP row through its sample's job.
            Assert.Equal(sample.SampleID, ops.GetManyByJobID(jobID).Single().SampleID);
        }
    

        [Fact]
        public void RepeatsAreInsertedAfterTheirParentAndTheJobIsRenumbered()
        {
            // A Repeats category is inserted because the copy test above deletes every one, and
            // this test wants one to exist.
            new SampleCategoryService().InsertSampleCategory(new SampleCategorySO { SampleCategoryName = "Repeats", Active = true });
            var service = new SampleService();
            // Job 7700 has no job row here. The sequences 1 and 5 leave a gap that the renumbering
            // below closes.
            List<SampleSO> samples = service.InsertManySamples(new List<SampleSO>
            {
                new SampleSO { JobID = 7700, ClientSampleNo = "A1", SampleSequence = 1 },
                new SampleSO { JobID = 7700, ClientSampleNo = "A2", SampleSequence = 5 }
            });
            service.AddRepeatSamples(7700, new List<long> { samples[0].SampleID }, 2, 2, "ann", null, null);
            List<SampleSO> job = service.GetSamplesByJobID(7700).OrderBy(s => s.SampleSequence).ToList();
            // The two repeats are named "<parent> Rpt n" and placed straight after A1.
            Assert.Equal(new[] { "A1", "A1 Rpt 1", "A1 Rpt 2", "A2" }, job.Select(s => s.ClientSampleNo));
            // The job is renumbered from 1 without gaps: A1 stays 1, the repeats take 2 and 3, and
            // A2 moves from 5 to 4.
            Assert.Equal(new int?[] { 1, 2, 3, 4 }, job.Select(s => s.SampleSequence));
            // Both repeats point at A1 as their parent.
            Assert.All(job.Skip(1).Take(2), r => Assert.Equal(samples[0].SampleID, r.ParentSampleID));
        }

        [Fact]
        public void MmtSamplesTrialsAndPortionsAreSavedUnderTheIdsOfTheirSampleRows()
        {
            // A three-level tree built bottom-up: M1 holds trial M1-T, which holds portion M1-T-P,
            // each under TrialSamples.
            var portion = new SampleMMTSO { JobID = 7900, ClientSampleNo = "M1-T-P", TrialSamples = new List<SampleMMTSO>() };
            var trial = new SampleMMTSO { JobID = 7900, ClientSampleNo = "M1-T", TrialSamples = new List<SampleMMTSO> { portion } };
            // SaveSamples writes the new IDs back into the objects passed in, which is why trial
            // and portion can be read afterwards.
            SampleMMTSO root = new SampleMMTService().SaveSamples(new List<SampleMMTSO> { new SampleMMTSO { JobID = 7900, ClientSampleNo = "M1", TrialSamples = new List<SampleMMTSO> { trial } } }).Single();
            // Each child's ParentSampleID is its parent's new ID: the trial points at the root and
            // the portion at the trial.
            Assert.Equal((root.SampleID, trial.SampleID), (trial.ParentSampleID, portion.ParentSampleID));
            // The sample rows and MMT rows of job 7900 have the same IDs, so each MMT row is
            // stored under the ID of its own sample row.
            Assert.Equal(new SampleService().GetSamplesByJobID(7900).Select(s => s.SampleID).OrderBy(i => i), new SampleMMTDataController().GetManyByJobID(7900).Select(s => s.SampleID).OrderBy(i => i));
        }

        [Fact]
        public void SamplesInsertedTogetherEachGetTheirOwnIdAndKeepTheirBatchName()
        {
            long jobID = new JobDataController().InsertOne(new Job { JobName = "MANY-1" }).JobID;
            var service = new SampleService();
            // Two samples share ClientSampleNo D1 and the third has none. The test expects all
            // three to be stored with IDs of their own.
            List<SampleSO> samples = service.InsertManySamples(new List<SampleSO>
            {
                new SampleSO { JobID = jobID, ClientSampleNo = "D1", SampleSequence = 1, BatchName = "B7" },
                new SampleSO { JobID = jobID, ClientSampleNo = "D1", SampleSequence = 2 },
                new SampleSO { JobID = jobID, SampleSequence = 3 }
            });
            // The IDs returned match the IDs stored under the job, one for one.
            Assert.Equal(service.GetSamplesByJobID(jobID).Select(s => s.SampleID).OrderBy(i => i), samples.Select(s => s.SampleID).OrderBy(i => i));
            // Only the first sample was given a BatchName, and it is kept.
            Assert.Equal("B7", service.GetSamplesByJobID(jobID).Single(s => s.SampleSequence == 1).BatchName);
            // The transactional variant also returns its sample with a positive ID.
            Assert.All(service.InsertManySamplesInTransaction(new List<SampleSO> { new SampleSO { JobID = jobID, ClientSampleNo = "D2" } }), s => Assert.True(s.SampleID > 0));
        }

        [Fact]
        public void FoodSamplesInsertedTogetherAreStoredUnderTheIdsOfTheirSampleRows()
        {
            long jobID = new JobDataController().InsertOne(new Job { JobName = "FOOD-1" }).JobID;
            List<SampleFoodSO> foods = new SampleFoodService().InsertManySampleFood(new List<SampleFoodSO>
            {
                new SampleFoodSO { JobID = jobID, ClientSampleNo = "F1", Brand = "Acme" },
                new SampleFoodSO { JobID = jobID, ClientSampleNo = "F2", Brand = "Acme" }
            });
            // Each food row shares its ID with a sample row of the same job.
            Assert.Equal(new SampleService().GetSamplesByJobID(jobID).Select(s => s.SampleID).OrderBy(i => i), foods.Select(f => f.SampleID).OrderBy(i => i));
        }

        [Fact]
        public void OpSamplesAreClonedWithTheirTestsAndResultsPastSamplesWithNoOpRow()
        {
            long jobID = new JobService().InsertJob(new JobSO { JobName = "CL-1" }).JobID;
            // This sample gets an OP row through SaveSamples; the next one is a plain sample with
            // no OP row.
            SampleOPSO op = new SampleOPService().SaveSamples(new List<SampleOPSO> { new SampleOPSO { JobID = jobID, ClientSampleNo = "CL-1-001", SamplingType = "Spot" } }).Single();
            SampleSO plain = new SampleService().InsertSample(new SampleSO { JobID = jobID, ClientSampleNo = "CL-1-002" });
            var tests = new TestService();
            var results = new ResultService();
            // Each sample gets one suite-4 test and one Fe result tied to that test.
            foreach (long sampleID in new[] { op.SampleID, plain.SampleID })
            {
                TestSO test = tests.InsertTest(new TestSO { JobID = jobID, SampleID = sampleID, SuiteID = 4 });
                results.InsertResult(new ResultSO { JobID = jobID, SampleID = sampleID, TestID = test.TestID, ElementSymbol = "Fe" });
            }
            // Both IDs are passed in, but a single clone comes back, so the plain sample with no
            // OP row is left out.
            SampleOPSO clone = new SampleOPService().CloneSampleOPs(new List<long> { op.SampleID, plain.SampleID }, 1, "ann", DateTime.Now).Single();
            TestSO cloned = Assert.Single(tests.GetManyTestBySampleIDs(clone.SampleID.ToString()));
            // The clone's one result points at the clone's own test, not at the source test.
            Assert.Equal(cloned.TestID, Assert.Single(results.GetResultsBySampleIDs(clone.SampleID.ToString())).TestID);
        }

        [Fact]
        public void AWorkItemCaveatIsCopiedOnceToEachSampleOfItsTests()
        {
            long sample = new SampleDataController().InsertOne(new Sample { JobID = 8200 }).SampleID;
            var caveats = new ObjectToCaveatService();
            // The caveat is attached to the work-item record "8201", stored as text.
            caveats.InsertObjectToCaveat(new ObjectToCaveatSO { BelongsTo = "PreFormedHeader", RecordID = "8201", CaveatID = 3 });
            var service = new SampleService();
            // The test's WorkItemID 8201 matches the RecordID above, so the caveat is copied to
            // the test's sample under "Sample".
            service.InsertCaveatFromWorkItemToNewTests(new List<TestSO> { new TestSO { SampleID = sample, WorkItemID = 8201, CreatedBy = "ann" } });
            // Running the same call again must not add a second copy, and the Single below checks
            // this.
            service.InsertCaveatFromWorkItemToNewTests(new List<TestSO> { new TestSO { SampleID = sample, WorkItemID = 8201, CreatedBy = "ann" } });
            Assert.Equal(3, Assert.Single(caveats.GetManyObjectToCaveatsByBelongsToAndRecordIDs("Sample", new List<string> { sample.ToString() })).CaveatID);
        }

        [Fact]
        public void SampleDataIsCopiedToTestsOfTheSameSuiteWithTheResultLimits()
        {
            var samples = new SampleDataController();
            var tests = new TestDataController();
            var results = new ResultDataController();
            long target = new JobDataController().InsertOne(new Job { JobName = "GRID-1" }).JobID;
            // The source (job 8100) and destination (new job) samples share InternalSampleID G-1.
            long source = samples.InsertOne(new Sample { JobID = 8100, InternalSampleID = "G-1" }).SampleID;
            long dest = samples.InsertOne(new Sample { JobID = target, InternalSampleID = "G-1" }).SampleID;
            Test sourceTest = tests.InsertOne(new Test { JobID = 8100, SampleID = source, SuiteID = 4, InternalSampleID = "G-1" });
            long sourceResult = results.InsertOne(new Result { JobID = 8100, SampleID = source, TestID = sourceTest.TestID, ElementSymbol = "Fe" }).ResultID;
            new ResultSpecDataController().InsertOne(new ResultSpec { ResultID = sourceResult, SpecName = "S1" });
            // The destination has a suite-4 test, which matches the source test, and a suite-5
            // test.
            long sameSuite = tests.InsertOne(new Test { JobID = target, SampleID = dest, SuiteID = 4 }).TestID;
            tests.InsertOne(new Test { JobID = target, SampleID = dest, SuiteID = 5 });
            // The division is passed as the numeric value of DivisionEnum.AL, cast to short.
            new SampleService().UpdateDataSampleListToJobs(new List<long> { source }, new List<long> { target }, (short)BraveNor.LIMS.ServicesLibrary.Constants.DivisionEnum.AL, "ann", DateTime.Now);
            Result copied = Assert.Single(results.GetResultsBySampleIDs(dest.ToString()));
            // The one copied result lands on the suite-4 test and nothing is added to the suite-5
            // test.
            Assert.Equal(sameSuite, copied.TestID);
            // The result spec S1 goes along with the result. It is found by the destination
            // SampleID through the XML ID list, with an empty extra condition.
            Assert.Equal("S1", Assert.Single(new ResultSpecDataController().GetManyResultSpecsByField(HelperMethods.XMLStringBuilder("ResultSpec", "SampleID", new List<string> { dest.ToString() }), "SampleID", "")).SpecName);
        }

        [Fact]
        public void OpSamplesAreSavedWithTheirSampleAndSubContractsFromXmlWithTheirDetails()
        {
            // One SaveSamples call stores both the OP row and its sample row, as the two checks
            // below show.
            SampleOPSO op = new SampleOPService().SaveSamples(new List<SampleOPSO> { new SampleOPSO { JobID = 7800, ClientSampleNo = "OP1", SamplingType = "Spot" } }).Single();
            Assert.Equal("Spot", new SampleOPService().GetManySampleOPByJobID(7800).Single().SamplingType);
            Assert.Equal("OP1", new SampleService().GetSamplesByJobID(7800).Single().ClientSampleNo);

            // The subcontract arrives as XML text. Its sample detail names the OP sample as source
            // and holds a test detail with SourceTestID 9.
            List<SubContractSO> saved = new SubContractService().UpdateSubContractsXML("<SubContracts><SubContract><SubContractNumber>SC-9</SubContractNumber><Type>Internal</Type>"
                + "<SubContractSampleDetail><SourceSampleID>" + op.SampleID + "</SourceSampleID><SubContractTestDetail><SourceTestID>9</SourceTestID></SubContractTestDetail>"
                + "</SubContractSampleDetail></SubContract></SubContracts>");
            // The detail lookup takes subcontract IDs as text and returns each detail with its
            // test details attached.
            SubContractSampleDetailSO detail = new SubContractSampleDetailService().GetManySubContractSampleDetailBySubContractID(new List<string> { saved.Single().SubContractID.ToString() }).Single();
            Assert.Equal(op.SampleID, detail.SourceSampleID);
            Assert.Equal(9L, detail.SubContractTestDetailSOs.Single().SourceTestID);
        }
    }
}
