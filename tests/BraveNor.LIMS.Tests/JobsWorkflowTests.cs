using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BraveNor.LIMS.Tests
{
    /// <summary>Job work: digests, elements, standards, report control, ovens, tracking, workflow nodes.</summary>
    [Collection("db")]
    public class JobsWorkflowTests
    {
        private static JToken Host(params string[] args)
        {
            var (code, output) = SliceServiceTests.Host(args);
            Assert.True(code == 0, string.Join(" ", args));
            return output.Length == 0 ? null : JToken.Parse(output);
        }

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
            long id = Host(service, insert, "{\"JobID\":5,\"LocationID\":7}").Value<long>(key);
            Assert.True(id > 0);
            Assert.Equal(id, Host(service, get, id.ToString()).Value<long>(key));
        }

        [Fact]
        public void ProcessTypesAreStoredWithoutTheirNewIdComingBack()
        {
            Assert.Equal(0, Host("JobTrackingService", "InsertProcessTypes", "{\"ProcessTypeName\":\"Drying\"}").Value<int>("ProcessTypeId"));
            Assert.Contains(Host("JobTrackingService", "GetAllProcessTypes"), p => p.Value<string>("ProcessTypeName") == "Drying");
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
    }
}
