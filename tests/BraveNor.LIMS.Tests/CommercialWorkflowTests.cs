/*
 * Tests the commercial and workflow services against one shared database. A theory stores a bare
 * record through each of many services and reads it back by the key the insert returned. Facts
 * cover several other paths: lookups by secondary keys, bit-flag filtering of invoice
 * configuration details, invoice line generation from a contract's details, tests, samples and job
 * charges, summing of grouped invoice lines, cascading workflow deletion, and prep logs and
 * rollovers keyed by job or unit. Records are created through service objects, data controllers
 * and HostJson, and most facts use their own fixed IDs such as contract 501, 601 or 621 and jobs
 * 9001 and 9021.
 */
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using Newtonsoft.Json.Linq;
using Xunit;
using static BraveNor.LIMS.Tests.SliceServiceTests;

namespace BraveNor.LIMS.Tests
{
    /// <summary>Invoices, contracts, cost items, currencies, master configuration, workflows, tracking processes, checklists, prep logs.</summary>
    [Collection("db")]
    public class CommercialWorkflowTests
    {
        /// <summary>Each job stores a record from the Host and reads it back by its key.</summary>
        [Theory]
        [InlineData("ChecklistDetailService", "ChecklistDetail", "ChecklistDetailID", "GetChecklistDetailByChecklistDetailID")]
        [InlineData("ChecklistQuestionService", "ChecklistQuestion", "ChecklistQuestionID", "GetChecklistQuestionByChecklistQuestionID")]
        [InlineData("ChecklistTemplateService", "ChecklistTemplate", "ChecklistTemplateID", "GetChecklistTemplateByChecklistTemplateID")]
        [InlineData("ChecklistTemplateToQuestionService", "ChecklistTemplateToQuestion", "ChecklistTemplateToQuestionID", "GetChecklistTemplateToQuestionByChecklistTemplateToQuestionID")]
        [InlineData("ContractDetailExtendedService", "ContractDetailExtended", "ContractDetailExtendedID", "GetContractDetailExtendedByContractDetailExtendedID")]
        [InlineData("ContractInvoiceCalculationService", "ContractInvoiceCalculation", "ContractInvoiceCalculationID", "GetContractInvoiceCalculationByContractInvoiceCalculationID")]
        [InlineData("CostItemCriteriaService", "CostItemCriteria", "CostItemCriteriaID", "GetCostItemCriteriaByCostItemCriteriaID")]
        [InlineData("CostItemExtendedService", "CostItemExtended", "CostItemExtendedID", "GetCostItemExtendedByCostItemExtendedID")]
        [InlineData("CurrencyRateConversionService", "CurrencyRateConversion", "CurrencyRateConversionID", "GetCurrencyRateConversionByCurrencyRateConversionID")]
        [InlineData("CurrencyService", "Currency", "CurrencyID", "GetCurrencyByCurrencyID")]
        [InlineData("InvoiceCalConfigCostItemIdentifyService", "InvoiceCalConfigCostItemIdentify", "InvoiceCalConfigCostItemIdentifyID", "GetInvoiceCalConfigCostItemIdentifyByInvoiceCalConfigCostItemIdentifyID")]
        [InlineData("InvoiceCalConfigService", "InvoiceCalConfig", "InvoiceCalConfigID", "GetInvoiceCalConfigByInvoiceCalConfigID")]
        [InlineData("InvoiceGroupService", "InvoiceGroup", "InvoiceGroupID", "GetInvoiceGroupByInvoiceGroupID")]
        [InlineData("InvoiceService", "Invoice", "InvoiceID", "GetInvoiceByID")]
        [InlineData("LabSectionService", "LabSection", "LabSectionID", "GetLabSectionByID")]
        [InlineData("MasterConfigItemService", "MasterConfigItem", "MasterConfigItemID", "GetMasterConfigItemByMasterConfigItemID")]
        [InlineData("MasterConfigTypeService", "MasterConfigType", "MasterConfigTypeID", "GetMasterConfigTypeByMasterConfigTypeID")]
        [InlineData("ProcessStepService", "ProcessStep", "ProcessStepID", "GetProcessStepByID")]
        [InlineData("RepetitionTypeService", "RepetitionType", "RepetitionTypeID", "GetRepetitionTypeByRepetitionTypeID")]
        [InlineData("RolloverService", "Rollover", "RollerID", "GetRolloverByID")]
        [InlineData("TrackingProcessService", "TrackingProcess", "TrackingProcessID", "GetTrackingProcessByID")]
        [InlineData("TrackingProcessTemplateMasterService", "TrackingProcessTemplateMaster", "TrackingProcessTemplateID", "GetTrackingProcessTemplateMasterByTrackingProcessTemplateID")]
        [InlineData("TrackingProcessWorkflowService", "TrackingProcessWorkflow", "TrackingProcessWorkflowID", "GetTrackingProcessWorkflowByID")]
        [InlineData("WorkflowNodeAnalysisConfigurationService", "WorkflowNodeAnalysisConfiguration", "WorkflowNodeAnalysisConfigurationID", "GetWorkflowNodeAnalysisConfigurationByWorkflowNodeAnalysisConfigurationID")]
        [InlineData("WorkflowNodeCostItemService", "WorkflowNodeCostItem", "WorkflowNodeCostItemID", "GetWorkflowNodeCostItemByWorkflowNodeCostItemID")]
        [InlineData("WorkflowNodeLabelService", "WorkflowNodeLabel", "WorkflowNodeLabelID", "GetWorkflowNodeLabelByWorkflowNodeLabelID")]
        [InlineData("WorkflowStageService", "WorkflowStage", "WorkflowStageID", "GetWorkflowStageByWorkflowStageID")]
        public void RecordsAreStoredAndReadBack(string service, string record, string key, string get)
        {
            // Every service gets the same body, with only LocationID and Flags set. The key column
            // is passed in separately because it is not always the record name plus "ID":
            // Rollover's key is RollerID and TrackingProcessTemplateMaster's is
            // TrackingProcessTemplateID.
            JToken stored = HostJson(service, "Insert" + record, "{\"LocationID\":7,\"Flags\":3}");
            int id = stored.Value<int>(key);
            // A positive key shows that the insert assigned one and returned it in the stored
            // record.
            Assert.True(id > 0);
            // The get operation takes the key as bare text, for example "42", not as a JSON
            // object.
            JToken read = HostJson(service, get, id.ToString());
            Assert.Equal(id, read.Value<int>(key));
        }

        /// <summary>
        /// Two steps are stored under the same TrackingProcessTemplateID 9101, with
        /// TrackingProcessID and Sequence 1 and 2. That ID therefore names a template, not a row,
        /// and each step is reached by its own auto ID.
        /// </summary>
        [Fact]
        public void StepsOfOneTrackingTemplateShareItsIDAndAreReadByTheirAutoID()
        {
            var service = new TrackingProcessTemplateService();
            foreach (int step in new[] { 1, 2 })
                service.InsertTrackingProcessTemplate(new TrackingProcessTemplateSO { TrackingProcessTemplateID = 9101, TrackingProcessID = step, Sequence = step });
            // Single also checks that exactly one step of template 9101 has Sequence 2. Its auto
            // ID must then lead back to that step.
            TrackingProcessTemplateSO second = service.GetAllTrackingProcessTemplate().Single(t => t.TrackingProcessTemplateID == 9101 && t.Sequence == 2);
            Assert.Equal(2, service.GetTrackingProcessTemplateByTrackingProcessTemplateAutoID(second.TrackingProcessTemplateAutoID).Sequence);
        }

        /// <summary>
        /// The mapping is found by its Source "OMS" and returns its TargetID "4".
        /// GetManyMasterConfigMappingByIDs matches the listed values against the column named by
        /// its second argument. Of "17" and "99", only "17" matches, so the result holds a single
        /// mapping.
        /// </summary>
        [Fact]
        public void MasterConfigMappingsAreKeyedBySource()
        {
            HostJson("MasterConfigMappingService", "InsertMasterConfigMapping", "{\"Source\":\"OMS\",\"SourceID\":\"17\",\"Target\":\"LIMS\",\"TargetID\":\"4\"}");
            Assert.Equal("4", HostJson("MasterConfigMappingService", "GetMasterConfigMappingBySource", "OMS").Value<string>("TargetID"));
            Assert.Single(new MasterConfigMappingService().GetManyMasterConfigMappingByIDs(new List<string> { "17", "99" }, "SourceID"));
        }

        /// <summary>
        /// The invoice group is tied to contract 501 only through a ContractInvoiceGroups row, and
        /// GetInvoiceGroupByContractID finds it that way.
        /// </summary>
        [Fact]
        public void ContractInvoiceGroupsAndCalConfigDetailsFollowTheContract()
        {
            var groups = new InvoiceGroupService();
            InvoiceGroupSO group = groups.InsertInvoiceGroup(new InvoiceGroupSO { InvoiceGroupName = "Monthly" });
            new ContractInvoiceGroupsService().InsertContractInvoiceGroups(new ContractInvoiceGroupsSO { ContractID = 501, InvoiceGroupID = group.InvoiceGroupID });
            Assert.Equal("Monthly", Assert.Single(groups.GetInvoiceGroupByContractID(501)).InvoiceGroupName);

            // The config details are reached from contract 501 through CostItemCategoryID 88,
            // which both the contract and the InvoiceCalConfig carry.
            new DAL.BusinessLogic.ContractDataController().InsertOne(new DAL.BusinessEntities.Contract { ContractID = 501, CostItemCategoryID = 88 });
            InvoiceCalConfigSO config = new InvoiceCalConfigService().InsertInvoiceCalConfig(new InvoiceCalConfigSO { CostItemCategoryID = 88 });
            var details = new InvoiceCalConfigDetailService();
            // The three details get flags 12 (4 | 8), 2 and null, so the flag queries below have a
            // match, a non-match and a null to sort.
            foreach (int? flags in new int?[] { 4 | 8, 2, null })
                details.InsertInvoiceCalConfigDetail(new InvoiceCalConfigDetailSO { InvoiceCalConfigID = config.InvoiceCalConfigID, Flags = flags });
            var controller = new DAL.BusinessLogic.InvoiceCalConfigDetailDataController();
            // With flag 4, 12 & 4 = 4 keeps the first detail, while 2 & 4 = 0 and null drop out.
            // The no-flag query returns exactly those two, null included, in insertion order.
            Assert.Equal(new int?[] { 12 }, controller.GetInvoiceCalConfigDetailByContarctIDAndWithflag(501, 4).Select(d => d.Flags));
            Assert.Equal(new int?[] { 2, null }, controller.GetInvoiceCalConfigDetailByContarctIDAndWithNoflag(501, 4).Select(d => d.Flags));
        }

        /// <summary>
        /// Contract 601 carries a charge on SuiteID 3 and a fixed cost, and job 9001 has two tests
        /// of suite 3, one sample and a Courier job charge.
        /// </summary>
        [Fact]
        public void InvoiceGenerationChargesTheJobsChargesTestsAndFixedCosts()
        {
            new DAL.BusinessLogic.ContractDataController().InsertOne(new DAL.BusinessEntities.Contract { ContractID = 601, CostItemCategoryID = 602, GST = 10 });
            InvoiceCalConfigSO config = new InvoiceCalConfigService().InsertInvoiceCalConfig(new InvoiceCalConfigSO { CostItemCategoryID = 602 });
            foreach (int flags in new[] { 4 | 8, 2, 2 })
                new InvoiceCalConfigDetailService().InsertInvoiceCalConfigDetail(new InvoiceCalConfigDetailSO { InvoiceCalConfigID = config.InvoiceCalConfigID, Flags = flags });
            var contractDetails = new DAL.BusinessLogic.ContractDetailDataController();
            contractDetails.InsertOne(new DAL.BusinessEntities.ContractDetail { ContractID = 601, Active = true, CostCode = "T1", CostAmount = 5m, ObjectKey = "SuiteID", ObjectVal = "3", ObjectType = "Charge" });
            contractDetails.InsertOne(new DAL.BusinessEntities.ContractDetail { ContractID = 601, Active = true, CostCode = "FIX", CostAmount = 2m, ObjectType = "Fixed" });
            var tests = new DAL.BusinessLogic.TestDataController();
            tests.InsertOne(new DAL.BusinessEntities.Test { JobID = 9001, SuiteID = 3 });
            tests.InsertOne(new DAL.BusinessEntities.Test { JobID = 9001, SuiteID = 3 });
            new DAL.BusinessLogic.SampleDataController().InsertOne(new DAL.BusinessEntities.Sample { JobID = 9001, ClientSampleNo = "S1" });
            new DAL.BusinessLogic.JobChargeDataController().InsertOne(new DAL.BusinessEntities.JobCharge { JobID = 9001, Description = "Courier", Qty = "1", Price = 30m });

            // Assert.Equal on the sequences also fixes the count at three lines. The job charge
            // comes first, with its description and no cost code, then the contract lines by cost
            // code. T1 counts 2 units, one for each matching test, and FIX counts 1. The sample
            // adds no line of its own.
            List<InvoiceDetailSO> lines = new InvoiceService().InvoiceDetailGeneration(9001, 601, 1, false);
            Assert.Equal(new[] { "Courier", null, null }, lines.Select(l => l.CostDesc));
            Assert.Equal(new[] { "1", "2", "1" }, lines.Select(l => l.NoOfUnits));
            Assert.Equal(new[] { null, "T1", "FIX" }, lines.Select(l => l.CostCode));
        }

        /// <summary>
        /// Contract 621 charges SampleTypeID 4 under code ST. The first flag-1 detail counts
        /// samples by that field, and the second flag-1 detail has no criteria or identify field.
        /// </summary>
        [Fact]
        public void InvoiceGenerationCountsOnlyReceivedSamplesWhenAsked()
        {
            new DAL.BusinessLogic.ContractDataController().InsertOne(new DAL.BusinessEntities.Contract { ContractID = 621, CostItemCategoryID = 622 });
            new DAL.BusinessLogic.ContractDetailDataController().InsertOne(new DAL.BusinessEntities.ContractDetail { ContractID = 621, CostItemCategoryID = 622, Active = true, CostCode = "ST", ObjectKey = "SampleTypeID", ObjectVal = "4" });
            InvoiceCalConfigSO config = new InvoiceCalConfigService().InsertInvoiceCalConfig(new InvoiceCalConfigSO { CostItemCategoryID = 622 });
            int detail = new InvoiceCalConfigDetailService().InsertInvoiceCalConfigDetail(new InvoiceCalConfigDetailSO { InvoiceCalConfigID = config.InvoiceCalConfigID, Flags = 1 }).InvoiceCalConfigDetailID;
            new InvoiceCalConfigDetailCriteriaService().InsertInvoiceCalConfigDetailCriteria(new InvoiceCalConfigDetailCriteriaSO { InvoiceCalConfigDetailID = detail, FieldName = "Sample" });
            new InvoiceCalConfigCostItemIdentifyService().InsertInvoiceCalConfigCostItemIdentify(new InvoiceCalConfigCostItemIdentifySO { InvoiceCalConfigDetailID = detail, FieldName = "SampleTypeID" });
            new InvoiceCalConfigDetailService().InsertInvoiceCalConfigDetail(new InvoiceCalConfigDetailSO { InvoiceCalConfigID = config.InvoiceCalConfigID, Flags = 1 });
            // Job 9021 gets two samples of type 4, one received now and one with ReceivedOn null.
            foreach (System.DateTime? received in new System.DateTime?[] { System.DateTime.Now, null })
                new SampleService().InsertSample(new SampleSO { JobID = 9021, SampleTypeID = 4, ReceivedOn = received });
            // Single shows that only one line is produced, so the second detail adds none. With
            // false both samples count, giving "2". With true the sample with no ReceivedOn is
            // left out, giving "1".
            Assert.Equal("2", new InvoiceService().InvoiceDetailGeneration(9021, 621, 1, false).Single().NoOfUnits);
            Assert.Equal("1", new InvoiceService().InvoiceDetailGeneration(9021, 621, 1, true).Single().NoOfUnits);
        }

        [Fact]
        public void GroupedInvoiceLinesAddUpPerCostItem()
        {
            // Invoice 77 gets two active lines for cost code C, with units "2" and "3" and
            // SubTotal "1" each, plus one inactive line with 9 units.
            var service = new InvoiceService();
            foreach (string units in new[] { "2", "3" })
                service.InsertInvoiceDetail(new InvoiceDetailSO { InvoiceID = 77, CostCode = "C", CostAmount = 4m, NoOfUnits = units, SubTotal = "1", Active = true });
            service.InsertInvoiceDetail(new InvoiceDetailSO { InvoiceID = 77, CostCode = "C", CostAmount = 4m, NoOfUnits = "9", Active = false });
            // The lines of cost code C fold into one line whose counts are summed as numbers and
            // returned as text. Units are 2 + 3 = "5", not 14, so the inactive line is not
            // counted, and SubTotal is 1 + 1 = "2".
            InvoiceDetailSO line = Assert.Single(service.GetGroupedInvoicesByInvoiceID(77, true));
            Assert.Equal("5", line.NoOfUnits);
            Assert.Equal("2", line.SubTotal);
        }

        [Fact]
        public void DeletingAWorkflowTakesItsNodesAndTheirChildren()
        {
            // The chain built here runs workflow, node, analysis, analysis configuration, and the
            // node also gets a label, so deletion has children two levels down.
            WorkflowSO workflow = new WorkflowService().InsertWorkflow(new WorkflowSO { WorkflowName = "Prep" });
            var nodes = new WorkflowNodeService();
            WorkflowNodeSO node = nodes.InsertWorkflowNode(new WorkflowNodeSO { WorkflowID = workflow.WorkflowID, WorkflowNodeName = "Crush" });
            WorkflowNodeAnalysisSO analysis = new WorkflowNodeAnalysisService().InsertWorkflowNodeAnalysis(new WorkflowNodeAnalysisSO { WorkflowNodeID = node.WorkflowNodeID });
            new WorkflowNodeAnalysisConfigurationService().InsertWorkflowNodeAnalysisConfiguration(new WorkflowNodeAnalysisConfigurationSO { WorkflowNodeAnalysisID = analysis.WorkflowNodeAnalysisID });
            new WorkflowNodeLabelService().InsertWorkflowNodeLabel(new WorkflowNodeLabelSO { WorkflowNodeID = node.WorkflowNodeID, Line1Text = "L" });

            // This check before deleting shows that the configuration was stored. The Empty result
            // after deleting then comes from the deletion and not from a failed insert.
            Assert.Single(new WorkflowNodeAnalysisConfigurationService().GetManyWorkflowNodeAnalysisConfigurationByWorkFlowNodeAnalysisID(analysis.WorkflowNodeAnalysisID.ToString()));
            new WorkflowService().DeleteWorkflowCustom(workflow);
            // A deleted node reads back as an object whose WorkflowNodeID is 0, not as null, since
            // the property is read directly.
            Assert.Equal(0, nodes.GetWorkflowNodeByWorkflowNodeID(node.WorkflowNodeID).WorkflowNodeID);
            // Both children are looked up by their parent's ID passed as text, and both lookups
            // must come back empty after DeleteWorkflowCustom.
            Assert.Empty(new WorkflowNodeAnalysisConfigurationService().GetManyWorkflowNodeAnalysisConfigurationByWorkFlowNodeAnalysisID(analysis.WorkflowNodeAnalysisID.ToString()));
            Assert.Empty(new WorkflowNodeLabelService().GetManyWorkFlowNodeLabelByWorkFlowNodeID(node.WorkflowNodeID.ToString()));
        }

        [Fact]
        public void PrepLogsAndRolloversFollowTheirJobAndUnit()
        {
            var prepLogs = new PrepLogService();
            prepLogs.InsertPrepLog(new PrepLogSO { JobID = 31, Value = "a" });
            prepLogs.InsertPrepLog(new PrepLogSO { JobID = 32, Value = "b" });
            // Job 33 has no prep log, so three IDs give two logs.
            Assert.Equal(2, prepLogs.GetManyPrepLogsByJobIDs(new List<long> { 31, 32, 33 }).Count);
            // Deleting rollovers by job 31 also takes job 31's prep log: only job 32's log, with
            // value "b", is left.
            new RolloverService().DeleteRolloverByJobID(31);
            Assert.Equal("b", Assert.Single(prepLogs.GetManyPrepLogsByJobIDs(new List<long> { 31, 32 })).Value);

            // The rollover is stored with UnitID 12 and Factor "1000", and read back by that unit.
            new RolloverService().InsertRollover(new RolloverSO { UnitID = 12, Factor = "1000" });
            Assert.Equal("1000", Assert.Single(new RolloverService().GetRolloverByUnitID(12)).Factor);
        }
    }
}
