/*
 * Runs job-related services against the shared "db" store by inserting records, reading them back
 * and checking the state that the services derive from them. Most tests key their rows on fixed
 * job, client, location, scheme or status-type numbers, so that searches over the whole store pick
 * out only this test's rows. The theory reaches services by name through HostJson, which takes a
 * service, a method and a text argument and returns JSON. The scanning tests share three helpers:
 * TrackingProcess finds or creates a named tracking process, Scanned wraps one item with its
 * scheme, and Details turns a job's tracking details into a short string that the assertions
 * compare. Each scanning test builds its job, samples, boxes or batches and workflow before the
 * first scan, because a scan can only move a workflow that already exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using Newtonsoft.Json.Linq;
using Xunit;
using static BraveNor.LIMS.Tests.SliceServiceTests;

namespace BraveNor.LIMS.Tests
{
    /// <summary>Job work: digests, elements, standards, report control, ovens, tracking, workflow nodes.</summary>
    [Collection("db")]
    public class JobsWorkflowTests
    {
        /// <summary>Each job stores a record from the Host and reads it back by its key.</summary>
        [Theory]
        [InlineData("JobElementService", "InsertJobElement", "JobElementID", "GetJobElementByID")]
        [InlineData("JobNormaliseSetService", "InsertJobNormaliseSet", "JobNormaliseSetID", "GetJobNormaliseSetByID")]
        [InlineData("JobQCRuleService", "InsertJobQCRule", "JobQCRuleID", "GetJobQCRuleByID")]
        [InlineData("JobReportControlService", "InsertJobReportControl", "JobReportControlID", "GetJobReportControlByJobReportControlID")]
        [InlineData("JobReportsDetailService", "InsertJobReportsDetail", "JobReportsDetailID", "GetJobReportsDetailByJobReportsDetailID")]
        [InlineData("JobSampleConfigurationService", "InsertJobSampleConfiguration", "JobSampleConfigurationID", "GetJobSampleConfigurationByID")]
        [InlineData("JobStandardHistoryService", "InsertJobStandardHistory", "JobStandardHistoryID", "GetJobStandardHistoryByID")]
        [InlineData("JobStandardService", "InsertJobStandard", "JobStandardID", "GetJobStandardByID")]
        [InlineData("JobToOvenService", "InsertJobToOven", "JobToOvenID", "GetJobToOvenByJobToOvenID")]
        [InlineData("JobTrackingWorkflowDependencyService", "InsertJobTrackingWorkflowDependency", "JobTrackingWorkflowDependencyID", "GetJobTrackingWorkflowDependencyByJobTrackingWorkflowDependencyID")]
        [InlineData("JobWorkSheetMessageService", "InsertJobWorkSheetMessage", "JobWorksheetMessageID", "GetJobWorkSheetMessageByID")]
        [InlineData("JobWorkflowNodeAnalysisConfigurationService", "InsertJobWorkflowNodeAnalysisConfiguration", "JobWorkflowNodeAnalysisConfigurationID", "GetJobWorkflowNodeAnalysisConfigurationByJobWorkflowNodeAnalysisConfigurationID")]
        [InlineData("JobWorkflowNodeAnalysisService", "InsertJobWorkflowNodeAnalysis", "JobWorkflowNodeAnalysisID", "GetJobWorkflowNodeAnalysisByJobWorkflowNodeAnalysisID")]
        [InlineData("JobWorkflowNodeCostItemService", "InsertJobWorkflowNodeCostItem", "JobWorkflowNodeCostItemID", "GetJobWorkflowNodeCostItemByJobWorkflowNodeCostItemID")]
        [InlineData("JobWorkflowStageService", "InsertJobWorkflowStage", "JobWorkflowStageID", "GetJobWorkflowStageByJobWorkflowStageID")]
        public void RecordsAreStoredAndReadBack(string service, string insert, string key, string get)
        {
            // Every row sends the same JSON body and only the key field name changes, so each
            // insert's result is read under that row's key name; the get call takes the new key as
            // plain text.
            long id = HostJson(service, insert, "{\"JobID\":5,\"LocationID\":7}").Value<long>(key);
            // A positive key shows that the store assigned one on insert.
            Assert.True(id > 0);
            // Reading by the new key must return a record carrying the same key, which closes the
            // round trip.
            Assert.Equal(id, HostJson(service, get, id.ToString()).Value<long>(key));
        }

        [Fact]
        public void ProcessTypesAreStoredAndTheirNewIdComesBack()
        {
            // This insert reports its new key as an int under ProcessTypeId, not as a long.
            int id = HostJson("JobTrackingService", "InsertProcessTypes", "{\"ProcessTypeName\":\"Drying\"}").Value<int>("ProcessTypeId");
            Assert.NotEqual(0, id);
            // Matching both the name and the new id ties the check to this insert, even if another
            // test has also stored a "Drying" process type.
            Assert.Contains(HostJson("JobTrackingService", "GetAllProcessTypes"), p => p.Value<string>("ProcessTypeName") == "Drying" && p.Value<int>("ProcessTypeId") == id);
        }

        [Fact]
        public void DigestsAreFoundByJobClientAndCodeAndTheirStageIsSet()
        {
            new JobService().InsertJob(new JobSO { ClientID = 4401, JobName = "D1" });
            // The job is found again by its name, so Single fails if the store already holds
            // another job named D1.
            long jobID = new JobService().GetAllJob().Single(j => j.JobName == "D1").JobID;
            // The client is added after the job. The searches below only need both rows to exist
            // by the time they run, because they reach the client through the job's ClientID of
            // 4401.
            new ClientService().InsertClient(new ClientSO { ClientID = 4401, ClientName = "Assay Co" });
            var digests = new JobDigestService();
            // JobDigestSO.JobID is narrower than the job's long key, hence the cast.
            JobDigestSO digest = digests.InsertJobDigest(new JobDigestSO { JobID = (int)jobID, DigestCode = "AR" });

            // A client ID passed in SearchInts finds the digest through its job, and a digest code
            // passed in SearchStrings finds the job's client.
            Assert.Equal("AR", Assert.Single(digests.JobDigestByClientSearch(new WCFSearchParameter { SearchInts = new int?[] { 4401 } })).DigestCode);
            Assert.Equal("Assay Co", Assert.Single(digests.ClientByDigestCodeSearch(new WCFSearchParameter { SearchStrings = new[] { "AR" } })).ClientName);
            // The stage is set through the digest's own key but read back through the job's key.
            digests.UpdateJobDigestStage(digest.JobDigestID, 3);
            Assert.Equal(3, Assert.Single(digests.GetJobDigestByJobID(jobID)).Stage);
            digests.DeleteJobDigestByJobID(jobID);
            // Deleting by job key must leave nothing under that job.
            Assert.Empty(digests.GetJobDigestByJobID(jobID));
        }

        [Fact]
        public void ElementsAreInsertedOrUpdatedByTheirIdAndComeBackAsXml()
        {
            var elements = new JobElementService();
            // The insert returns the record with its assigned key, so renaming old makes it an
            // existing row with changes, not a new row.
            JobElementSO old = elements.InsertJobElement(new JobElementSO { JobID = 6101, ElementName = "Cu" });
            old.ElementName = "Cu2";
            string xml = null;
            // One call gets an existing element (with a key) and a new one (without a key). The
            // test expects the existing row to be updated and the new row inserted, with the saved
            // list in input order so that saved[1] is Au, and the ref string filled with both keys
            // in that same order.
            List<JobElementSO> saved = elements.JobElementDMXML(new List<JobElementSO> { old, new JobElementSO { JobID = 6101, ElementName = "Au" } }, ref xml);
            Assert.Equal("<Root><JobElementID>" + old.JobElementID + "</JobElementID><JobElementID>" + saved[1].JobElementID + "</JobElementID></Root>", xml);
            // Ordering by key puts Cu2 before Au only because the store hands out growing keys,
            // and the rename of Cu to Cu2 must show that the first row was updated in place.
            Assert.Equal(new[] { "Cu2", "Au" }, elements.GetJobElementsByJobID(6101).OrderBy(e => e.JobElementID).Select(e => e.ElementName));
        }

        [Fact]
        public void ElementsAreFoundWithTheirDigestAlsoBesideAnElementWithNoDigestCode()
        {
            new DigestService().InsertDigest(new DigestSO { DigestCode = "ED4", DigestName = "Four acid" });
            var elements = new JobElementService();
            elements.InsertJobElement(new JobElementSO { JobID = 6102, ElementName = "Cu", DigestCode = "ED4" });
            elements.InsertJobElement(new JobElementSO { JobID = 6102, ElementName = "Au" });
            // The job key goes in SearchBigInts, and the "Digest" include asks the search to fill
            // each element's DigestSO from its digest code.
            List<JobElementSO> found = elements.JobElementSearch(new WCFSearchParameter { SearchBigInts = new long?[] { 6102 } }, new List<string> { "Digest" });
            // Cu's code ED4 resolves to the digest inserted above, while Au has no code, so its
            // DigestSO must come back null rather than empty.
            Assert.Equal(("Four acid", null), (found.Single(e => e.ElementName == "Cu").DigestSO.DigestName, found.Single(e => e.ElementName == "Au").DigestSO));
        }

        [Fact]
        public void AJobWorkflowComesWithItsNodesAndANodeIsDeletedWithItsChildren()
        {
            JobWorkflowSO workflow = new JobWorkflowService().InsertJobWorkflow(new JobWorkflowSO { JobID = 6201 });
            var nodes = new JobWorkflowNodeService();
            // The child lists are given empty, so the node is stored without analyses or labels;
            // its label is added separately below.
            JobWorkflowNodeSO node = nodes.InsertJobWorkflowNode(new JobWorkflowNodeSO
            {
                JobID = 6201, WorkflowID = workflow.JobWorkflowID, WorkflowNodeName = "Dry",
                WorkflowNodeAnalysisList = new List<JobWorkflowNodeAnalysisSO>(), WorkflowNodeLabelList = new List<JobWorkflowNodeLabelSO>()
            });
            // Flags 6 sets bits 2 and 4 but not bit 1, which the flag filters below depend on.
            new JobWorkflowNodeLabelService().InsertJobWorkflowNodeLabel(new JobWorkflowNodeLabelSO { JobWorkflowNodeID = node.JobWorkflowNodeID, Line1Text = "L1", Flags = 6 });

            // Naming "JobWorkflowNode" in the include list loads the workflow's nodes with it.
            JobWorkflowSO found = new JobWorkflowService().GetJobWorkflowAndRelatedComponentsByJobID(6201, new[] { "JobWorkflowNode" });
            Assert.Equal("Dry", Assert.Single(found.JobWorkflowNodes).WorkflowNodeName);
            // With flags 2 the label matches, since 6 & 2 = 2. The column name is given here in
            // lower case, so the lookup has to accept it in either case.
            Assert.Single(new JobWorkflowNodeLabelService().GetManyJobWorkflowNodeLabelByCustomIDs(new List<long> { node.JobWorkflowNodeID }, "jobworkflownodeid", flags: 2));
            // With flags 1 the label is left out, since 6 & 1 = 0.
            Assert.Empty(new JobWorkflowNodeLabelService().GetManyJobWorkflowNodeLabelByCustomIDs(new List<long> { node.JobWorkflowNodeID }, "JobWorkflowNodeID", flags: 1));

            // Deleting through the custom method must also remove the node's labels, which the two
            // checks below confirm.
            nodes.DeleteJobWorkflowNodeCustom(node);
            Assert.Empty(nodes.GetManyJobWorkflowNodeByCustomIDs(new List<long> { node.JobWorkflowNodeID }, "JobWorkflowNodeID"));
            Assert.Empty(new JobWorkflowNodeLabelService().GetManyJobWorkflowNodeLabelByCustomIDs(new List<long> { node.JobWorkflowNodeID }, "JobWorkflowNodeID"));
        }

        [Fact]
        public void ANodeIsInsertedWithItsAnalysesConfigurationsLabelsAndCostItems()
        {
            // One insert carries three child lists, one of them nested (the analysis holds its own
            // configuration list). Each child must get the new node's key, and the configuration
            // must get its analysis's key.
            JobWorkflowNodeSO node = new JobWorkflowNodeService().InsertJobWorkflowNode(new JobWorkflowNodeSO
            {
                JobID = 6202, WorkflowNodeName = "Crush",
                WorkflowNodeAnalysisList = new List<JobWorkflowNodeAnalysisSO> { new JobWorkflowNodeAnalysisSO { SchemeID = 7, JobAnalysisConfigurationList = new List<JobWorkflowNodeAnalysisConfigurationSO> { new JobWorkflowNodeAnalysisConfigurationSO { ConfigurationName = "Fine" } } } },
                WorkflowNodeLabelList = new List<JobWorkflowNodeLabelSO> { new JobWorkflowNodeLabelSO { Line1Text = "L1" } },
                JobWorkflowNodeCostItemList = new List<JobWorkflowNodeCostItemSO> { new JobWorkflowNodeCostItemSO { CostCode = "C1" } }
            });
            // The child tables are read whole and filtered by the new node's key, so rows left by
            // other tests do not matter. The analysis found here then supplies the key that its
            // configuration is checked against.
            JobWorkflowNodeAnalysisSO analysis = Assert.Single(new JobWorkflowNodeAnalysisService().GetAllJobWorkflowNodeAnalysis(), a => a.JobWorkflowNodeID == node.JobWorkflowNodeID);
            Assert.Single(new JobWorkflowNodeAnalysisConfigurationService().GetAllJobWorkflowNodeAnalysisConfiguration(), c => c.JobWorkflowNodeAnalysisID == analysis.JobWorkflowNodeAnalysisID && c.ConfigurationName == "Fine");
            Assert.Equal("L1", Assert.Single(new JobWorkflowNodeLabelService().GetManyJobWorkflowNodeLabelByCustomIDs(new List<long> { node.JobWorkflowNodeID }, "JobWorkflowNodeID")).Line1Text);
            Assert.Single(new JobWorkflowNodeCostItemService().GetAllJobWorkflowNodeCostItem(), c => c.JobWorkflowNodeID == node.JobWorkflowNodeID && c.CostCode == "C1");
        }

        [Fact]
        public void PreparationsAreFoundByTheirJobsNameAndClient()
        {
            // Client 6911 is never stored as a client; both client searches below go through the
            // job's ClientID.
            JobSO job = new JobService().InsertJob(new JobSO { ClientID = 6911, JobName = "PN1" });
            var service = new JobSamplePreparationService();
            service.InsertJobSamplePreparation(new JobSamplePreparationSO { JobID = job.JobID });
            Assert.Equal(job.JobID, Assert.Single(service.GetJobSamplePreparationByClientID(6911)).JobID);
            // Among the positional filters, the second is the job name and the third the client
            // ID; the nulls leave the other filters out.
            Assert.Equal(job.JobID, Assert.Single(service.GetJobSamplePreparationByCustomSearchOptions(null, "PN1", null, null, null)).JobID);
            Assert.Equal(job.JobID, Assert.Single(service.GetJobSamplePreparationByCustomSearchOptions(null, null, 6911, null, null)).JobID);
        }

        [Fact]
        public void TrackingDetailsAreFoundThroughTheirWorkflowsJob()
        {
            // The tracking workflow is inserted straight through the data controller only to
            // obtain a key for the detail to point at.
            JobTrackingWorkflowDetailSO detail = new JobTrackingWorkflowDetailService().InsertJobTrackingWorkflowDetail(
                new JobTrackingWorkflowDetailSO { JobTrackingWorkflowID = new DAL.BusinessLogic.JobTrackingWorkflowDataController().InsertOne(new DAL.BusinessEntities.JobTrackingWorkflow { JobID = 6301 }).JobTrackingWorkflowID, StatusID = 2 });
            // The detail carries no job key of its own, so finding it by job 6301 means going
            // through its workflow.
            Assert.Equal(detail.JobTrackingWorkflowDetailID, Assert.Single(new JobTrackingWorkflowDetailService().GetJobTrackingWorkflowDetailByJobID(6301)).JobTrackingWorkflowDetailID);
        }

        [Fact]
        public void PreparationScreensShowOvensJobsInPreparationAndPrebookedClients()
        {
            // Location 64 ties the client, the preparation, the oven and the searches below
            // together.
            new ClientService().InsertClient(new ClientSO { ClientID = 6401, ClientName = "Prep Co", LocationID = 64 });
            // A received date three days back gives the Age of 3 checked below;
            // PrebookSummaryOrder and priority status 2 are read back by the prebook and oven
            // screens.
            JobSO job = new JobService().InsertJob(new JobSO { ClientID = 6401, JobName = "P1", PrebookSummaryOrder = 1, PriorityStatusID = 2, DateReceived = System.DateTime.Today.AddDays(-3) });
            // MassReceived is stored as text, and the weight distribution below has to parse it to
            // reach 2.5 + 2.9 = 5.4.
            new SampleService().InsertManySamples(new List<SampleSO> { new SampleSO { JobID = job.JobID, ClientSampleNo = "P1-1", MassReceived = "2.5" }, new SampleSO { JobID = job.JobID, ClientSampleNo = "P1-2", MassReceived = "2.9" } });
            new DAL.BusinessLogic.JobSamplePreparationDataController().InsertOne(new DAL.BusinessEntities.JobSamplePreparation { JobID = job.JobID, PreparationLocationID = 64, SieveSpecification = "2mm" });
            int ovenID = new DAL.BusinessLogic.OvenDataController().InsertOne(new DAL.BusinessEntities.Oven { OvenName = "Oven A", LocationID = 64, Active = true }).OvenID;
            // Starting 90 minutes ago gives a drying time of about 90 minutes, and the range 89 to
            // 91 allows for time passing during the test.
            new JobToOvenService().InsertJobToOven(new JobToOvenSO { JobID = job.JobID, OvenID = ovenID, StartDate = System.DateTime.Now.AddMinutes(-90) });

            var service = new JobSamplePreparationService();
            // Single holds only while this oven is the only one at location 64 that has a job in
            // it.
            OvenStatusSO oven = Assert.Single(service.GetOvenDetails(64));
            Assert.Equal(("P1", job.JobID, 2, "Prep Co"), (oven.JobName, oven.JobID, oven.PriorityStatusID, oven.ClientName));
            Assert.InRange(oven.DryingTime, 89, 91);
            PreparationStatusSO status = Assert.Single(service.PreparationStatusSearch(), p => p.JobID == job.JobID);
            // Age 3 follows from the received date and SampleCount 2 from the two samples; Fire is
            // checked as the service reports it.
            Assert.Equal((3, 2, 1), (status.Age, status.SampleCount, status.Fire));
            Assert.Single(service.JobsRequiringPrepSiveSearch(64), j => j.JobID == job.JobID);
            // Location 64's prebook summary must count this job's 2 samples in 1 job.
            Assert.Equal((2, 1), service.GetClientPrebookSummary(64).Select(c => (c.SampleCount, c.JobCount)).Single());
            // The job key is passed as text, with "MassReceived" as the field to weigh. Both
            // masses, 2.5 and 2.9, are expected in group 2, making 2 samples that total 5.4.
            WeightDistributionSO group = Assert.Single(service.GetWeightDistribution(job.JobID.ToString(), null, null, null, "MassReceived", 64));
            Assert.Equal((2, 2, 5.4m), (group.WeightGroup, group.SampleCount, group.GroupTotal));
        }

        [Fact]
        public void ALabSectionsNewTargetDateMovesTheJobsAndClearsItsApproval()
        {
            // The job starts with an approver, so that the clearing of approval can be seen.
            JobSO job = new JobService().InsertJob(new JobSO { JobName = "LS1", TargetDateApprovedBy = "boss" });
            var sections = new JobLabSectionsService();
            JobLabSectionSO section = sections.InsertJobLabSection(new JobLabSectionSO { JobID = job.JobID, LabSectionID = 3 });
            var sectionDate = new System.DateTime(2027, 2, 1);
            var jobDate = new System.DateTime(2027, 2, 3, 14, 30, 0);

            // One call sets the section's date, reason and updater, and also moves the job's
            // target date to jobDate.
            sections.UpdateJobLabSectionTargetDate(section.JobLabSectionID, sectionDate, "late sample", true, "ann", null, jobDate);
            JobLabSectionSO saved = sections.GetJobLabSectionByID(section.JobLabSectionID);
            Assert.Equal((sectionDate, "late sample", "ann"), (saved.TargetDate.Value, saved.Reason, saved.LastUpdatedBy));
            JobSO moved = new JobService().GetJobByID(job.JobID);
            // Moving the job's target date must also clear who approved it.
            Assert.Equal((jobDate, null), (moved.TargetDate.Value, moved.TargetDateApprovedBy));

            // A second call with no date and no reason clears the job's target date.
            sections.UpdateJobLabSectionTargetDate(section.JobLabSectionID, null, null, true);
            Assert.Null(new JobService().GetJobByID(job.JobID).TargetDate);
            // A null reason leaves the section's stored reason in place rather than wiping it.
            Assert.Equal("late sample", sections.GetJobLabSectionByID(section.JobLabSectionID).Reason);
        }

        [Fact]
        public void AMakeSplitSubJobCopiesTheJobAndItsSamplesForTheClient()
        {
            // The split client's SplitSuffix "S" is what the copied sample numbers get.
            new ClientService().InsertClient(new ClientSO { ClientID = 6501, ClientName = "Split Co", SplitSuffix = "S" });
            JobSO job = new JobService().InsertJob(new JobSO { ClientID = 1, JobName = "MS1" });
            new SampleService().InsertManySamples(new List<SampleSO> { new SampleSO { JobID = job.JobID, ClientSampleNo = "A1" } });

            // The sub job is made for client 6501 while the source belongs to client 1. It is
            // expected to point back to the source, take the new client and keep the source's
            // name.
            JobSO sub = new JobSamplePreparationService().CreateMakeSplitSubJob(job.JobID, 6501, "ann");
            Assert.Equal((job.JobID, 6501, "MS1"), (sub.ParentJobID.Value, sub.ClientID, sub.JobName));
            SampleSO split = Assert.Single(new SampleService().GetSamplesByJobID(sub.JobID));
            // The copied sample's number is the source number plus the client's suffix: "A1" + "S"
            // = "A1S".
            Assert.Equal("A1S", split.ClientSampleNo);

            long source = new SampleService().GetSamplesByJobID(job.JobID).Single().SampleID;
            var results = new DAL.BusinessLogic.ResultDataController();
            // A result on the source sample, which the make-split steps carry over to the copied
            // sample.
            DAL.BusinessEntities.Result cu = results.InsertOne(new DAL.BusinessEntities.Result { JobID = job.JobID, SampleID = source, ElementID = 29, Entry = "1.5" });
            var preparation = new JobSamplePreparationService();
            preparation.CreateMakeSplitResults(sub.JobID);
            // Running the creation twice must still leave one copied result, as the Single check
            // below shows.
            preparation.CreateMakeSplitResults(sub.JobID);
            cu.Entry = "1.7";
            results.UpdateOne(cu);
            // After the source entry changes from 1.5 to 1.7, adjusting must carry 1.7 onto the
            // copy instead of adding another row.
            preparation.AdjustMakeSplitResults(sub.JobID);
            // The copy is found by the copied sample's key and must carry the sub job's key and
            // the same element.
            DAL.BusinessEntities.Result copy = Assert.Single(results.GetAll(), r => r.SampleID == split.SampleID);
            Assert.Equal((sub.JobID, 29, "1.7"), (copy.JobID, copy.ElementID.Value, copy.Entry));
        }

        [Fact]
        public void TrackingWorkflowsAreFoundByJobSchemeAndValidity()
        {
            var service = new JobTrackingWorkflowService();
            // Job 6601 has a valid row for scheme 1, a valid row for scheme 2 and an invalid row
            // for scheme 2; job 6602 has one more valid row for scheme 2.
            service.InsertManyJobTrackingWorkflow(new List<JobTrackingWorkflowSO>
            {
                new JobTrackingWorkflowSO { JobID = 6601, SchemeID = 1, IsValid = true },
                new JobTrackingWorkflowSO { JobID = 6601, SchemeID = 2, IsValid = true },
                new JobTrackingWorkflowSO { JobID = 6601, SchemeID = 2, IsValid = false },
                new JobTrackingWorkflowSO { JobID = 6602, SchemeID = 2, IsValid = true },
            });
            // The invalid row is expected to be dropped, leaving schemes 1 and 2 in that order.
            Assert.Equal(new[] { 1, 2 }, service.GetJobTrackingWorkflowsByJobID(6601).Select(w => w.SchemeID));
            // Filtering by job and scheme leaves out both job 6602's row and the invalid row.
            Assert.Equal(6601, Assert.Single(service.GetJobTrackingWorkflowsByJobIDAndSchemeID(6601, 2)).JobID);
        }

        /// <summary>
        /// Returns the key of the tracking process with the given name, creating it if none exists.
        /// Because Find returns the first match, a name stored more than once resolves to its
        /// earliest row.
        /// </summary>
        static int TrackingProcess(string name)
        {
            var processes = new TrackingProcessService();
            // The scan looks processes up by name, so every process has one.
            foreach (TrackingProcessSO nameless in processes.GetAllTrackingProcess().Where(p => p.TrackingProcessName == null))
            {
                // Naming by key gives distinct names, for example key 12 becomes "P12".
                nameless.TrackingProcessName = "P" + nameless.TrackingProcessID;
                processes.UpdateTrackingProcess(nameless);
            }
            // When no process has the name, the key comes from the freshly inserted row.
            return (processes.GetAllTrackingProcess().Find(p => p.TrackingProcessName == name) ?? processes.InsertTrackingProcess(new TrackingProcessSO { TrackingProcessName = name })).TrackingProcessID;
        }

        /// <summary>
        /// ScannItemsAndUpdateStatus takes boxes, batches and jobs as lists of (item key, scheme)
        /// pairs; this builds a one-item list.
        /// </summary>
        static List<Tuple<long, int>> Scanned(long id, int scheme) => new List<Tuple<long, int>> { Tuple.Create(id, scheme) };

        /// <summary>
        /// Lists a job's tracking detail statuses in returned order, with "x" after each invalid
        /// one. "6x,5" is a status-6 detail now invalid followed by a valid status-5 detail, and ""
        /// means the job has no details.
        /// </summary>
        static string Details(long jobID) => string.Join(",", new JobTrackingWorkflowDetailService().GetJobTrackingWorkflowDetailByJobID(jobID).Select(d => d.StatusID + (d.IsValid ? "" : "x")));

        [Fact]
        public void ScannedBoxesMoveTheStepOnceEveryBoxOfTheJobIsFinishedAndAnInProcessScanTakesTheCrushBack()
        {
            int crush = TrackingProcess("CRUSH");
            JobSO job = new JobService().InsertJob(new JobSO { JobName = "SC1", SchemeID = 681 });
            // Two samples are stored, each placed in its own box through OrginalStorageItemID, so
            // the step can only finish after both boxes are scanned.
            List<SampleSO> samples = new SampleService().InsertManySamples(new List<SampleSO> { new SampleSO { JobID = job.JobID, ClientSampleNo = "1" }, new SampleSO { JobID = job.JobID, ClientSampleNo = "2" } });
            List<StorageItemSO> boxes = new StorageItemService().InsertManyStorageItem(new List<StorageItemSO> { new StorageItemSO { StorageItemName = "SC-1", LocationID = 68 }, new StorageItemSO { StorageItemName = "SC-2", LocationID = 68 } });
            new StorageSecondaryItemService().InsertManyStorageSecondaryItem(samples.Select((s, i) => new StorageSecondaryItemSO { JobID = job.JobID, SampleID = s.SampleID, OrginalStorageItemID = boxes[i].StorageItemID }).ToList());
            // The workflow for scheme 681 at the crush process is what box scans of scheme 681
            // move.
            new JobTrackingWorkflowService().InsertJobTrackingWorkflow(new JobTrackingWorkflowSO { JobID = (int)job.JobID, AnalysisLocationID = 68, SchemeID = 681, TrackingProcessID = crush, IsValid = true });
            // Crushed reads the job's single preparation row, so that row has to exist before the
            // first scan.
            new JobSamplePreparationService().InsertJobSamplePreparation(new JobSamplePreparationSO { JobID = job.JobID });
            // Scan sends one box in the first list slot for scheme 681, under the crush process
            // and user "ann". Crushed reads back the job's sizing-complete flag and its pulverizer
            // status.
            void Scan(long box, int status) => new JobTrackingWorkflowService().ScannItemsAndUpdateStatus(Scanned(box, 681), null, null, crush, status, 5, 6, "ann", new DateTime(2027, 3, 1));
            (bool, int?) Crushed() => (new JobService().GetJobByID(job.JobID).SamplePrepSizingComplete, new JobSamplePreparationService().GetJobSamplePreparationByJobID(job.JobID).Single().PulverizerStatusID);

            // Finishing only the first box adds no detail yet, because the second box is still
            // open.
            Scan(boxes[0].StorageItemID, 6);
            Assert.Equal("", Details(job.JobID));
            Assert.Equal((true, 18), Crushed()); // no status of type 4 flagged 16: the fallback ID
            // Scanning the second box twice must add one status-6 detail, not two.
            Scan(boxes[1].StorageItemID, 6);
            Scan(boxes[1].StorageItemID, 6);
            Assert.Equal("6", Details(job.JobID));
            // A status-5 scan of a finished box invalidates the earlier detail, adds a status-5
            // detail and clears sizing complete.
            Scan(boxes[0].StorageItemID, 5);
            Assert.Equal("6x,5", Details(job.JobID));
            Assert.Equal((false, 17), Crushed());
            // The in-process scan also dropped the first box's dependency record, leaving only the
            // second box's.
            Assert.Equal(new[] { boxes[1].StorageItemID.ToString() }, new JobTrackingWorkflowDependencyService().GetManyJobTrackingWorkflowDependenciesByField(boxes.Select(b => b.StorageItemID.ToString()).ToList(), "RecordID", "BelongsTo=StorageItem").Select(d => d.RecordID));

            Scan(99999999, 6); // no such box, and a box of another scheme: nothing changes
            // Scheme 682 does not match the job's workflow, so this scan changes nothing either.
            new JobTrackingWorkflowService().ScannItemsAndUpdateStatus(Scanned(boxes[0].StorageItemID, 682), null, null, crush, 6, 5, 6, "ann", DateTime.Now);
            Assert.Equal("6x,5", Details(job.JobID));

            // Once type-4 statuses with these flags exist, the crush takes its pulverizer status
            // from them instead of the fallback IDs 17 and 18.
            List<StatusSO> crushStatuses = new StatusService().InsertManyStatus(new List<StatusSO> { new StatusSO { StatusTypeID = 4, StatusName = "Crush In Progress", Flags = 16 }, new StatusSO { StatusTypeID = 4, StatusName = "Crush Finished", Flags = 32 } });
            Scan(boxes[0].StorageItemID, 6);
            Assert.Equal((true, (int?)crushStatuses[1].StatusID), Crushed()); // the crush-finished status of type 4, not the in-progress one
            Scan(boxes[0].StorageItemID, 5);
            // The in-process scan now sets the in-progress status inserted above.
            Assert.Equal((false, (int?)crushStatuses[0].StatusID), Crushed());
        }

        [Fact]
        public void ScannedBatchesMoveTheStepOnceEveryBatchOfTheJobIsFinishedAndScannedJobsAddAStatusEachTime()
        {
            var service = new JobTrackingWorkflowService();
            // Builds a job with two samples, one test per sample on suite 682 with the given flag,
            // two batches holding one test each, and a workflow for scheme 682 under process 6901.
            long Job(string name, int flag, out List<BatchSO> batches)
            {
                JobSO job = new JobService().InsertJob(new JobSO { JobName = name });
                List<SampleSO> samples = new SampleService().InsertManySamples(new List<SampleSO> { new SampleSO { JobID = job.JobID, ClientSampleNo = "1" }, new SampleSO { JobID = job.JobID, ClientSampleNo = "2" } });
                List<TestSO> tests = new TestService().InsertManyTest(samples.Select(s => new TestSO { JobID = job.JobID, SampleID = s.SampleID, SuiteID = 682, Flag = flag }).ToList());
                batches = new BatchService().InsertManyBatch(new List<BatchSO> { new BatchSO { Name = name + "a", LocationID = 68 }, new BatchSO { Name = name + "b", LocationID = 68 } });
                // The out parameter cannot be used inside the lambda below, so it is first copied
                // into a local.
                List<BatchSO> b = batches;
                new BatchObjectsService().InsertManyBatchObjects(tests.Select((t, i) => new BatchObjectsSO { BatchID = b[i].BatchID, ObjectID = t.TestID, ObjectType = "Test", SampleID = t.SampleID }).ToList());
                service.InsertJobTrackingWorkflow(new JobTrackingWorkflowSO { JobID = (int)job.JobID, AnalysisLocationID = 68, SchemeID = 682, TrackingProcessID = 6901, IsValid = true });
                return job.JobID;
            }
            // Batches go in the second list slot, with the box and job slots left null.
            void Scan(long batch, int status) => service.ScannItemsAndUpdateStatus(null, Scanned(batch, 682), null, 6901, status, 5, 6, "ann", DateTime.Now);
            long jobID = Job("SC2", 1024, out List<BatchSO> batches);

            // Finishing the first batch alone adds no detail, just as with boxes.
            Scan(batches[0].BatchID, 6);
            Assert.Equal("", Details(jobID));
            Scan(batches[1].BatchID, 6);
            Assert.Equal("6", Details(jobID));
            Scan(batches[0].BatchID, 5);
            // The in-process scan again invalidates the finished detail and adds a status-5
            // detail.
            Assert.Equal("6x,5", Details(jobID));
            var dependencies = new JobTrackingWorkflowDependencyService();
            // The first batch's dependency record was removed by that in-process scan.
            Assert.Empty(dependencies.GetJobTrackingWorkflowDependencySOsByBelongsToAndRecordID("Batch", batches[0].BatchID.ToString()));
            service.ScannItemsAndUpdateStatus(null, Scanned(batches[1].BatchID, 682), null, 6901, 6, 5, 6, "bob", DateTime.Now); // refreshes who scanned it
            Assert.Equal("6x,5", Details(jobID));
            // Rescanning must keep a single dependency for the second batch, whose Description
            // holds the process key as text.
            JobTrackingWorkflowDependencySO finished = Assert.Single(dependencies.GetJobTrackingWorkflowDependencySOsByBelongsToAndRecordID("Batch", batches[1].BatchID.ToString()));
            Assert.Equal(("6901", "bob"), (finished.Description, finished.CreatedBy));

            long logged = Job("SC3", 0, out List<BatchSO> loggedBatches); // tests without the no-logging flag 1024: no status
            // Both batches are finished, yet no detail is added.
            loggedBatches.ForEach(b => Scan(b.BatchID, 6));
            Assert.Equal("", Details(logged));

            // Job entries move the job directly, one of them repeated and one of them for scheme
            // 683. The job is expected to gain two status-7 details, both invalid, while the
            // earlier status-5 detail stays valid.
            service.ScannItemsAndUpdateStatus(null, null, new List<Tuple<long, int>> { Tuple.Create(jobID, 682), Tuple.Create(jobID, 682), Tuple.Create(jobID, 683) }, 6901, 7, 5, 6, "ann", DateTime.Now);
            Assert.Equal("6x,5,7x,7x", Details(jobID));
        }

        [Fact]
        public void PreparationStatusesStepOnSkippingNamedOnesAndTheLastStepFinishesTheJob()
        {
            var names = new[] { "Waiting For Preparation", "SS-Sort", "Prep In Progress", "Milling", "RT-Cone", "Finalised" };
            var flags = new[] { 1, 256, 4096, 8192, 64, 128 };
            // Six preparation statuses under type 6801 in step order, each with its own flag;
            // three of these flags (4096, 64 and 128) are passed to the call below.
            List<StatusSO> statuses = new StatusService().InsertManyStatus(names.Select((n, i) => new StatusSO { StatusTypeID = 6801, StatusName = n, Flags = flags[i] }).ToList());
            int Status(string name) => statuses.Single(s => s.StatusName == name).StatusID;
            var service = new JobSamplePreparationService();
            // Each job starts at status 1 with a preparation row at the given pulverizer status;
            // null means none has been set.
            long Job(string name, int? status)
            {
                long jobID = new JobService().InsertJob(new JobSO { JobName = name, StatusID = 1 }).JobID;
                service.InsertJobSamplePreparation(new JobSamplePreparationSO { JobID = jobID, PulverizerStatusID = status });
                return jobID;
            }
            long none = Job("PS-A", null), waiting = Job("PS-B", Status("Waiting For Preparation")), sorted = Job("PS-C", Status("SS-Sort")),
                batched = Job("PS-D", Status("RT-Cone")), done = Job("PS-E", Status("RT-Cone")), last = Job("PS-F", Status("Finalised"));
            // Only the job at RT-Cone called "batched" gets a sample in an active batch; "done"
            // sits at the same status without one.
            long sample = new SampleService().InsertManySamples(new List<SampleSO> { new SampleSO { JobID = batched, ClientSampleNo = "1" } }).Single().SampleID;
            long batch = new BatchService().InsertBatch(new BatchSO { Name = "PS", StatusID = 8, Active = true }).BatchID;
            new BatchObjectsService().InsertBatchObjects(new BatchObjectsSO { BatchID = batch, ObjectID = sample, ObjectType = "Sample", SampleID = sample });

            var when = new DateTime(2027, 3, 2, 14, 5, 9);
            // Six job keys are given as text with status type 6801, flags 4096, 64 and 128 (the
            // flags of Prep In Progress, RT-Cone and Finalised), job statuses 30 and 31, the user
            // and the time.
            List<JobSamplePreparationSO> moved = service.ChangeNextPreparationStatus(new[] { none, waiting, sorted, batched, done, last }.Select(j => j.ToString()).ToList(), 6801, 4096, 64, 128, 30, 31, "ann", when);
            // In job-key order: no status goes to the first step, Waiting goes to Prep In Progress
            // past SS-Sort, SS-Sort goes to RT-Cone past Prep In Progress and Milling, both
            // RT-Cone jobs go to Finalised, and Finalised stays where it is.
            Assert.Equal(new[] { "Waiting For Preparation", "Prep In Progress", "RT-Cone", "Finalised", "Finalised", "Finalised" },
                moved.OrderBy(p => p.JobID).Select(p => names.Single(n => Status(n) == p.PulverizerStatusID)));
            // Every returned row, including the one that did not move, is stamped with the user
            // and the time.
            Assert.All(moved, p => Assert.Equal(("ann", when), (p.LastUpdatedBy, p.LastUpdatedOn.Value)));
            Assert.Equal(2, moved.Single(p => p.JobID == sorted).BlockNumber);
            JobSO Read(long id) => new JobService().GetJobByID(id);
            // Reaching RT-Cone marks the job 90 percent prepared, with no finish date and its
            // status unchanged.
            Assert.Equal((90, null, 1), (Read(sorted).SamplePrepPCComplete.Value, Read(sorted).PrepFinishedDate, Read(sorted).StatusID));
            // Finalising the job whose sample is in an active batch sets 100 percent, the finish
            // time and job status 31.
            Assert.Equal((100, when, 31), (Read(batched).SamplePrepPCComplete.Value, Read(batched).PrepFinishedDate.Value, Read(batched).StatusID));
            // Finalising the job without a batch also sets 100 percent, but gives job status 30.
            Assert.Equal((100, 30), (Read(done).SamplePrepPCComplete.Value, Read(done).StatusID));
            // The job already at Finalised is left untouched.
            Assert.Equal((null, 1), (Read(last).SamplePrepPCComplete, Read(last).StatusID));
            JobStatusHistorySO history = new JobStatusHistoryService().GetJobStatusHistoryByJobID(sorted);
            // The move is logged as a history row of type 2 from SS-Sort to RT-Cone.
            Assert.Equal((2, Status("SS-Sort"), Status("RT-Cone")), (history.JobStatusHistoryTypeID, history.OldID.Value, history.NewID));
            // A job key of 0 means the service returned an empty history record, so the job that
            // did not move has no history.
            Assert.Equal(0, new JobStatusHistoryService().GetJobStatusHistoryByJobID(last).JobID);
        }

        [Fact]
        public void ASamplesLabSectionsComeFromItsSuitesAndTheirDigestCodesAtTheJobsSite()
        {
            // Creates an active lab section at the given site and returns its key.
            int Section(string name, int site) => new LabSectionService().InsertLabSection(new LabSectionSO { LabSectionName = name, LocationID = site, Active = true }).LabSectionID;
            // LS-X sits at site 6702, unlike the job's site 6701, so it should never be picked.
            int direct = Section("LS-V", 6701), byDigest = Section("LS-D", 6701), elsewhere = Section("LS-X", 6702);
            // The suite "linked" has no digest code, while "digested" carries LSX9.
            int linked = new SchemeService().InsertScheme(new SchemeSO { SchemeName = "LSV" }).SchemeID, digested = new SchemeService().InsertScheme(new SchemeSO { SchemeName = "LSD", DigestCode = "LSX9" }).SchemeID;
            // A second suite of the same lab section, whose digest code leads to another section.
            int linkedToo = new SchemeService().InsertScheme(new SchemeSO { SchemeName = "LSV2", DigestCode = "LSY9" }).SchemeID;
            var links = new LinkTableService();
            // The direct section is linked to two suites as "Variant".
            foreach (int suite in new[] { linked, linkedToo })
                links.InsertLinkTable(new LinkTableSO { Source = "LabSection", SourceID = direct.ToString(), Target = "Variant", TargetID = suite.ToString(), Active = true });
            // Two sections at different sites are linked to the test method LSX9.
            foreach (int section in new[] { byDigest, elsewhere })
                links.InsertLinkTable(new LinkTableSO { Source = "LabSection", SourceID = section.ToString(), Target = "TestMethod", TargetID = "LSX9", Active = true });
            // LS-Y, at the job's site, is linked to LSY9, the digest code of the second suite.
            links.InsertLinkTable(new LinkTableSO { Source = "LabSection", SourceID = Section("LS-Y", 6701).ToString(), Target = "TestMethod", TargetID = "LSY9", Active = true });
            JobSO job = new JobService().InsertJob(new JobSO { JobName = "LS2", LocationID = 6701 });
            List<SampleSO> samples = new SampleService().InsertManySamples(new List<SampleSO> { new SampleSO { JobID = job.JobID, ClientSampleNo = "1" }, new SampleSO { JobID = job.JobID, ClientSampleNo = "2" } });
            // Only the first sample gets tests, one for each of the three suites; the second
            // sample has none.
            new TestService().InsertManyTest(new[] { linked, digested, linkedToo }.Select(suite => new TestSO { JobID = job.JobID, SampleID = samples[0].SampleID, SuiteID = suite }).ToList());

            var sections = new JobLabSectionsService();
            // The direct section comes through the Variant links and byDigest through the LSX9
            // code. The other-site section is left out, and LS-Y is also expected to be absent
            // even though linkedToo carries LSY9.
            Assert.Equal(new[] { direct, byDigest }, sections.GetJobLabSectionsForSamples(job.JobID, new List<long> { samples[0].SampleID }).Select(s => s.LabSectionID));
            // A sample with no tests has no lab sections.
            Assert.Empty(sections.GetJobLabSectionsForSamples(job.JobID, new List<long> { samples[1].SampleID }));
        }
    }
}
