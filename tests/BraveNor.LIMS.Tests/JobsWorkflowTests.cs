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
            long id = HostJson(service, insert, "{\"JobID\":5,\"LocationID\":7}").Value<long>(key);
            Assert.True(id > 0);
            Assert.Equal(id, HostJson(service, get, id.ToString()).Value<long>(key));
        }

        [Fact]
        public void ProcessTypesAreStoredWithoutTheirNewIdComingBack()
        {
            Assert.Equal(0, HostJson("JobTrackingService", "InsertProcessTypes", "{\"ProcessTypeName\":\"Drying\"}").Value<int>("ProcessTypeId"));
            Assert.Contains(HostJson("JobTrackingService", "GetAllProcessTypes"), p => p.Value<string>("ProcessTypeName") == "Drying");
        }

        [Fact]
        public void DigestsAreFoundByJobClientAndCodeAndTheirStageIsSet()
        {
            new JobService().InsertJob(new JobSO { ClientID = 4401, JobName = "D1" });
            long jobID = new JobService().GetAllJob().Single(j => j.JobName == "D1").JobID;
            new ClientService().InsertClient(new ClientSO { ClientID = 4401, ClientName = "Assay Co" });
            var digests = new JobDigestService();
            JobDigestSO digest = digests.InsertJobDigest(new JobDigestSO { JobID = (int)jobID, DigestCode = "AR" });

            Assert.Equal("AR", Assert.Single(digests.JobDigestByClientSearch(new WCFSearchParameter { SearchInts = new int?[] { 4401 } })).DigestCode);
            Assert.Equal("Assay Co", Assert.Single(digests.ClientByDigestCodeSearch(new WCFSearchParameter { SearchStrings = new[] { "AR" } })).ClientName);
            digests.UpdateJobDigestStage(digest.JobDigestID, 3);
            Assert.Equal(3, Assert.Single(digests.GetJobDigestByJobID(jobID)).Stage);
            digests.DeleteJobDigestByJobID(jobID);
            Assert.Empty(digests.GetJobDigestByJobID(jobID));
        }

        [Fact]
        public void ElementsAreInsertedOrUpdatedByTheirIdAndComeBackAsXml()
        {
            var elements = new JobElementService();
            JobElementSO old = elements.InsertJobElement(new JobElementSO { JobID = 6101, ElementName = "Cu" });
            old.ElementName = "Cu2";
            string xml = null;
            List<JobElementSO> saved = elements.JobElementDMXML(new List<JobElementSO> { old, new JobElementSO { JobID = 6101, ElementName = "Au" } }, ref xml);
            Assert.Equal("<Root><JobElementID>" + old.JobElementID + "</JobElementID><JobElementID>" + saved[1].JobElementID + "</JobElementID></Root>", xml);
            Assert.Equal(new[] { "Cu2", "Au" }, elements.GetJobElementsByJobID(6101).OrderBy(e => e.JobElementID).Select(e => e.ElementName));
        }

        [Fact]
        public void AJobWorkflowComesWithItsNodesAndANodeIsDeletedWithItsChildren()
        {
            JobWorkflowSO workflow = new JobWorkflowService().InsertJobWorkflow(new JobWorkflowSO { JobID = 6201 });
            var nodes = new JobWorkflowNodeService();
            JobWorkflowNodeSO node = nodes.InsertJobWorkflowNode(new JobWorkflowNodeSO
            {
                JobID = 6201, WorkflowID = workflow.JobWorkflowID, WorkflowNodeName = "Dry",
                WorkflowNodeAnalysisList = new List<JobWorkflowNodeAnalysisSO>(), WorkflowNodeLabelList = new List<JobWorkflowNodeLabelSO>()
            });
            new JobWorkflowNodeLabelService().InsertJobWorkflowNodeLabel(new JobWorkflowNodeLabelSO { JobWorkflowNodeID = node.JobWorkflowNodeID, Line1Text = "L1", Flags = 6 });

            JobWorkflowSO found = new JobWorkflowService().GetJobWorkflowAndRelatedComponentsByJobID(6201, new[] { "JobWorkflowNode" });
            Assert.Equal("Dry", Assert.Single(found.JobWorkflowNodes).WorkflowNodeName);
            Assert.Single(new JobWorkflowNodeLabelService().GetManyJobWorkflowNodeLabelByCustomIDs(new List<long> { node.JobWorkflowNodeID }, "jobworkflownodeid", flags: 2));
            Assert.Empty(new JobWorkflowNodeLabelService().GetManyJobWorkflowNodeLabelByCustomIDs(new List<long> { node.JobWorkflowNodeID }, "JobWorkflowNodeID", flags: 1));

            nodes.DeleteJobWorkflowNodeCustom(node);
            Assert.Empty(nodes.GetManyJobWorkflowNodeByCustomIDs(new List<long> { node.JobWorkflowNodeID }, "JobWorkflowNodeID"));
            Assert.Empty(new JobWorkflowNodeLabelService().GetManyJobWorkflowNodeLabelByCustomIDs(new List<long> { node.JobWorkflowNodeID }, "JobWorkflowNodeID"));
        }

        [Fact]
        public void TrackingDetailsAreFoundThroughTheirWorkflowsJob()
        {
            JobTrackingWorkflowDetailSO detail = new JobTrackingWorkflowDetailService().InsertJobTrackingWorkflowDetail(
                new JobTrackingWorkflowDetailSO { JobTrackingWorkflowID = new DAL.BusinessLogic.JobTrackingWorkflowDataController().InsertOne(new DAL.BusinessEntities.JobTrackingWorkflow { JobID = 6301 }).JobTrackingWorkflowID, StatusID = 2 });
            Assert.Equal(detail.JobTrackingWorkflowDetailID, Assert.Single(new JobTrackingWorkflowDetailService().GetJobTrackingWorkflowDetailByJobID(6301)).JobTrackingWorkflowDetailID);
        }

        [Fact]
        public void PreparationScreensShowOvensJobsInPreparationAndPrebookedClients()
        {
            new ClientService().InsertClient(new ClientSO { ClientID = 6401, ClientName = "Prep Co", LocationID = 64 });
            JobSO job = new JobService().InsertJob(new JobSO { ClientID = 6401, JobName = "P1", PrebookSummaryOrder = 1, PriorityStatusID = 2, DateReceived = System.DateTime.Today.AddDays(-3) });
            new SampleService().InsertManySamples(new List<SampleSO> { new SampleSO { JobID = job.JobID, ClientSampleNo = "P1-1", MassReceived = "2.5" }, new SampleSO { JobID = job.JobID, ClientSampleNo = "P1-2", MassReceived = "2.9" } });
            new DAL.BusinessLogic.JobSamplePreparationDataController().InsertOne(new DAL.BusinessEntities.JobSamplePreparation { JobID = job.JobID, PreparationLocationID = 64, SieveSpecification = "2mm" });
            int ovenID = new DAL.BusinessLogic.OvenDataController().InsertOne(new DAL.BusinessEntities.Oven { OvenName = "Oven A", LocationID = 64, Active = true }).OvenID;
            new JobToOvenService().InsertJobToOven(new JobToOvenSO { JobID = job.JobID, OvenID = ovenID, StartDate = System.DateTime.Now.AddMinutes(-90) });

            var service = new JobSamplePreparationService();
            OvenStatusSO oven = Assert.Single(service.GetOvenDetails(64));
            Assert.Equal(("P1", job.JobID, 2, "Prep Co"), (oven.JobName, oven.JobID, oven.PriorityStatusID, oven.ClientName));
            Assert.InRange(oven.DryingTime, 89, 91);
            PreparationStatusSO status = Assert.Single(service.PreparationStatusSearch(), p => p.JobID == job.JobID);
            Assert.Equal((3, 2, 1), (status.Age, status.SampleCount, status.Fire));
            Assert.Single(service.JobsRequiringPrepSiveSearch(64), j => j.JobID == job.JobID);
            Assert.Equal((2, 1), service.GetClientPrebookSummary(64).Select(c => (c.SampleCount, c.JobCount)).Single());
            WeightDistributionSO group = Assert.Single(service.GetWeightDistribution(job.JobID.ToString(), null, null, null, "MassReceived", 64));
            Assert.Equal((2, 2, 5.4m), (group.WeightGroup, group.SampleCount, group.GroupTotal));
        }

        [Fact]
        public void ALabSectionsNewTargetDateMovesTheJobsAndClearsItsApproval()
        {
            JobSO job = new JobService().InsertJob(new JobSO { JobName = "LS1", TargetDateApprovedBy = "boss" });
            var sections = new JobLabSectionsService();
            JobLabSectionSO section = sections.InsertJobLabSection(new JobLabSectionSO { JobID = job.JobID, LabSectionID = 3 });
            var sectionDate = new System.DateTime(2027, 2, 1);
            var jobDate = new System.DateTime(2027, 2, 3, 14, 30, 0);

            sections.UpdateJobLabSectionTargetDate(section.JobLabSectionID, sectionDate, "late sample", true, "ann", null, jobDate);
            JobLabSectionSO saved = sections.GetJobLabSectionByID(section.JobLabSectionID);
            Assert.Equal((sectionDate, "late sample", "ann"), (saved.TargetDate.Value, saved.Reason, saved.LastUpdatedBy));
            JobSO moved = new JobService().GetJobByID(job.JobID);
            Assert.Equal((jobDate, null), (moved.TargetDate.Value, moved.TargetDateApprovedBy));

            sections.UpdateJobLabSectionTargetDate(section.JobLabSectionID, null, null, true);
            Assert.Null(new JobService().GetJobByID(job.JobID).TargetDate);
            Assert.Equal("late sample", sections.GetJobLabSectionByID(section.JobLabSectionID).Reason);
        }

        [Fact]
        public void AMakeSplitSubJobCopiesTheJobAndItsSamplesForTheClient()
        {
            new ClientService().InsertClient(new ClientSO { ClientID = 6501, ClientName = "Split Co", SplitSuffix = "S" });
            JobSO job = new JobService().InsertJob(new JobSO { ClientID = 1, JobName = "MS1" });
            new SampleService().InsertManySamples(new List<SampleSO> { new SampleSO { JobID = job.JobID, ClientSampleNo = "A1" } });

            JobSO sub = new JobSamplePreparationService().CreateMakeSplitSubJob(job.JobID, 6501, "ann");
            Assert.Equal((job.JobID, 6501, "MS1"), (sub.ParentJobID.Value, sub.ClientID, sub.JobName));
            SampleSO split = Assert.Single(new SampleService().GetSamplesByJobID(sub.JobID));
            Assert.Equal("A1S", split.ClientSampleNo);

            long source = new SampleService().GetSamplesByJobID(job.JobID).Single().SampleID;
            var results = new DAL.BusinessLogic.ResultDataController();
            DAL.BusinessEntities.Result cu = results.InsertOne(new DAL.BusinessEntities.Result { JobID = job.JobID, SampleID = source, ElementID = 29, Entry = "1.5" });
            var preparation = new JobSamplePreparationService();
            preparation.CreateMakeSplitResults(sub.JobID);
            preparation.CreateMakeSplitResults(sub.JobID);
            cu.Entry = "1.7";
            results.UpdateOne(cu);
            preparation.AdjustMakeSplitResults(sub.JobID);
            DAL.BusinessEntities.Result copy = Assert.Single(results.GetAll(), r => r.SampleID == split.SampleID);
            Assert.Equal((sub.JobID, 29, "1.7"), (copy.JobID, copy.ElementID.Value, copy.Entry));
        }

        [Fact]
        public void TrackingWorkflowsAreFoundByJobSchemeAndValidity()
        {
            var service = new JobTrackingWorkflowService();
            service.InsertManyJobTrackingWorkflow(new List<JobTrackingWorkflowSO>
            {
                new JobTrackingWorkflowSO { JobID = 6601, SchemeID = 1, IsValid = true },
                new JobTrackingWorkflowSO { JobID = 6601, SchemeID = 2, IsValid = true },
                new JobTrackingWorkflowSO { JobID = 6601, SchemeID = 2, IsValid = false },
                new JobTrackingWorkflowSO { JobID = 6602, SchemeID = 2, IsValid = true },
            });
            Assert.Equal(new[] { 1, 2 }, service.GetJobTrackingWorkflowsByJobID(6601).Select(w => w.SchemeID));
            Assert.Equal(6601, Assert.Single(service.GetJobTrackingWorkflowsByJobIDAndSchemeID(6601, 2)).JobID);
        }
    }
}
