/*
 * Exercises the chart, SQC, dashboard and widget services, some through the Host's JSON calls and
 * some directly on service or data-controller classes. A theory inserts a record for each of many
 * entities and reads it back by id. The facts then build small related record sets, such as a
 * chart set with its data, charts and points, or a dashboard with widgets and user layouts.
 * Against these they check filtering by active flag, set, type and user, plus locking, queueing,
 * mapping updates and chart finalization. Each test makes its own rows in the shared database, so
 * its asserts filter by the ids or unique values it created.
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
using static BraveNor.LIMS.Tests.SliceServiceTests;

namespace BraveNor.LIMS.Tests
{
    /// <summary>
    /// The charts-sqc part: charts and chart sets, control limits, SQC actions and rules, dashboards
    /// and widgets. One row or test per job, called as the Host calls it; then the rules they rest on.
    /// </summary>
    [Collection("db")]
    public class ChartsSqcTests
    {
        /// <summary>Each service keeps a record it is given and gives it back by its id.</summary>
        [Theory]
        [InlineData("Chart", "Name")]
        [InlineData("ChartConfigurationTestItem", "DigestCode")]
        [InlineData("ChartData", "DataName")]
        [InlineData("ChartDataPoint", "Description")]
        [InlineData("ChartSet", "ChartSetName")]
        [InlineData("ControlLimit", "Name")]
        [InlineData("ControlLimitRule", "Operator")]
        [InlineData("ControlLimitRuleTemplate", "Operator")]
        [InlineData("ControlLimitSet", "Description")]
        [InlineData("ControlLimitTemplate", "Name")]
        [InlineData("Dashboard", "DashboardName")]
        [InlineData("DashboardAccess", "BelongsTo")]
        [InlineData("DashboardWidget", "Width")]
        [InlineData("DashboardWidgetUser", "UserName")]
        [InlineData("DataPointAssessment", "Condition")]
        [InlineData("HistoricalDataStatistic", "JobName")]
        [InlineData("HistoricalDataTrial", "TotalResult")]
        [InlineData("SQCAction", "Name")]
        [InlineData("SQCActionDetail", "Name")]
        [InlineData("SQCActionRule", "Name")]
        [InlineData("SQCActionRuleItem", "Expression")]
        [InlineData("SQCActivity", "ActivityType")]
        [InlineData("SQCChartTemplate", "Name")]
        [InlineData("SQCChartType", "Name")]
        [InlineData("SQCControlLimitType", "Name")]
        [InlineData("SQCDataSource", "Name")]
        [InlineData("SQCDataSourceSeries", "Name")]
        [InlineData("SQCGroup", "GroupName")]
        [InlineData("SQCGroupDetail", "SQCFunction")]
        [InlineData("SQCRunConditionStaging", "Status")]
        [InlineData("SQCWorksheetStaging", "ResponseMessage")]
        [InlineData("StatisticalAnalysis", "Description")]
        [InlineData("Widget", "WidgetName")]
        [InlineData("WidgetAccess", "BelongsTo")]
        [InlineData("WidgetFilterUser", "FilterValues")]
        [InlineData("WidgetQueryFilter", "ParameterDisplayName")]
        public void ServiceStoresARecordAndGetsItById(string entity, string textField)
        {
            // An eight-character GUID suffix makes the text unique, so the later read proves it
            // came from this very record.
            string text = entity + " " + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Service, method and id names are all built from the entity name; for "Chart" the
            // calls are ChartService.InsertChart and GetChartByChartID, and the id key is ChartID.
            JToken inserted = HostJson(entity + "Service", "Insert" + entity, new JObject { [textField] = text }.ToString());
            long id = inserted.Value<long>(entity + "ID");
            // A positive id shows the database assigned one on insert.
            Assert.True(id > 0);
            JToken found = HostJson(entity + "Service", "Get" + entity + "By" + entity + "ID", id.ToString());
            Assert.Equal(id, found.Value<long>(entity + "ID"));
            Assert.Equal(text, found.Value<string>(textField));
        }

        [Fact]
        public void ChartSetWrapperHoldsTheSetsActiveChartsAndDataOnly()
        {
            long set = new ChartSetService().InsertChartSet(new ChartSetSO { ChartSetName = "Wrapped", Active = true }).ChartSetID;
            // A second set gets its own chart data and point, which must not leak into the first
            // set's wrapper.
            long other = new ChartSetService().InsertChartSet(new ChartSetSO { ChartSetName = "Other", Active = true }).ChartSetID;
            var chartData = new ChartDataService();
            long data = chartData.InsertChartData(new ChartDataSO { ChartSetID = set, DataName = "Fe", Active = true }).ChartDataID;
            // Inactive chart data and charts belong to the set but are expected to be left out of
            // the wrapper.
            chartData.InsertChartData(new ChartDataSO { ChartSetID = set, DataName = "Old", Active = false });
            chartData.InsertChartData(new ChartDataSO { ChartSetID = other, DataName = "Si", Active = true });
            new ChartService().InsertChart(new ChartSO { ChartSetID = set, ChartDataID = data, Name = "Xbar", Active = true });
            new ChartService().InsertChart(new ChartSO { ChartSetID = set, ChartDataID = data, Name = "Gone", Active = false });
            new StatisticalAnalysisService().InsertStatisticalAnalysis(new StatisticalAnalysisSO { ChartSetID = set, ChartDataID = data, Mean = "2.5" });
            new ChartDataPointService().InsertChartDataPoint(new ChartDataPointSO { ChartSetID = set, ChartDataID = data, Value = "2.4" });
            new ChartDataPointService().InsertChartDataPoint(new ChartDataPointSO { ChartSetID = other, Value = "9" });

            JToken wrapper = HostJson("ChartSetService", "GetChartSetWrapper", set.ToString());
            // Each wrapper list is checked to hold only the active, same-set row: Fe, Xbar, mean
            // 2.5 and point 2.4.
            Assert.Equal(new[] { "Fe" }, wrapper["ChartDataSOs"].Select(d => d.Value<string>("DataName")));
            Assert.Equal(new[] { "Xbar" }, wrapper["ChartSOs"].Select(c => c.Value<string>("Name")));
            Assert.Equal(new[] { "2.5" }, wrapper["StatisticalAnalysisSOs"].Select(s => s.Value<string>("Mean")));
            Assert.Equal(new[] { "2.4" }, wrapper["ChartDataPointSOs"].Select(p => p.Value<string>("Value")));
            // SearchByChartSetID with no second filter returns both charts, inactive included,
            // unlike the wrapper.
            Assert.Equal(2, new ChartService().SearchByChartSetID(set, null).Count);
        }

        [Fact]
        public void ChartDataPointsAreFoundBySetByChartDataAndByIdsInJson()
        {
            long set = new ChartSetService().InsertChartSet(new ChartSetSO { ChartSetName = "Points" }).ChartSetID;
            var service = new ChartDataPointService();
            ChartDataPointSO a = service.InsertChartDataPoint(new ChartDataPointSO { ChartSetID = set, ChartDataID = 9001, Value = "a" });
            ChartDataPointSO b = service.InsertChartDataPoint(new ChartDataPointSO { ChartSetID = set, ChartDataID = 9002, Value = "b" });
            // Searching by set alone returns both points, ordered here because the query order is
            // not asserted.
            Assert.Equal(new[] { "a", "b" }, service.SearchByChartSetID(set).Select(p => p.Value).OrderBy(v => v));
            // With a null set, the chart data id alone selects the point; giving both narrows to
            // the same single point.
            Assert.Equal(new[] { "b" }, service.SearchByChartSetID(null, 9002).Select(p => p.Value));
            Assert.Equal(new[] { "b" }, service.SearchByChartSetID(set, 9002).Select(p => p.Value));
            // The ids may come as a bare JSON array or as an object whose ChartDataPointIDs
            // property holds the array.
            Assert.Equal(new[] { "a", "b" }, service.GetByChartDataPointIds("[" + a.ChartDataPointID + "," + b.ChartDataPointID + "]").Select(p => p.Value));
            Assert.Equal(new[] { "b" }, service.GetByChartDataPointIds("{\"ChartDataPointIDs\":[" + b.ChartDataPointID + "]}").Select(p => p.Value));
        }

        [Fact]
        public void AChartSetStaysLockedByItsFirstLocker()
        {
            long set = new ChartSetService().InsertChartSet(new ChartSetSO { ChartSetName = "Locked" }).ChartSetID;
            // The first locker, going through the Host, passes a user and a lock time.
            JToken first = HostJson("ChartSetService", "GetAndLockChartSet", set.ToString(), "\"anna\"", "\"2026-01-02T03:04:05\"");
            Assert.Equal("anna", first.Value<string>("LockedBy"));
            // A second call by another user with the current time does not take over the lock.
            ChartSetSO second = new ChartSetService().GetAndLockChartSet(set, "bob", DateTime.Now);
            Assert.Equal("anna", second.LockedBy);
            // The lock time stays the one the first locker gave, not the second caller's time.
            Assert.Equal(new DateTime(2026, 1, 2, 3, 4, 5), second.LockedOn);
        }

        [Fact]
        public void ActiveActionRuleItemsComeWithTheirStageAndActionName()
        {
            int action = new SQCActionService().InsertSQCAction(new SQCActionSO { Name = "SQCCalculateControlLimit" }).SQCActionID;
            int rule = new SQCActionRuleService().InsertSQCActionRule(new SQCActionRuleSO { Name = "On", StageID = 41, Active = true }).SQCActionRuleID;
            int offRule = new SQCActionRuleService().InsertSQCActionRule(new SQCActionRuleSO { Name = "Off", StageID = 42, Active = false }).SQCActionRuleID;
            var items = new SQCActionRuleItemService();
            // Of three items, only this one is active and on an active rule; the others are an
            // inactive item on the active rule and an active item on an inactive rule.
            int kept = items.InsertSQCActionRuleItem(new SQCActionRuleItemSO { SQCActionRuleID = rule, SQCActionID = action, Active = true }).SQCActionRuleItemID;
            items.InsertSQCActionRuleItem(new SQCActionRuleItemSO { SQCActionRuleID = rule, SQCActionID = action, Active = false });
            items.InsertSQCActionRuleItem(new SQCActionRuleItemSO { SQCActionRuleID = offRule, SQCActionID = action, Active = true });

            // GetActiveSQCActionRuleItems(null) returns active items from the whole database, so
            // the single match is filtered down to this test's two rules.
            SQCActionRuleItem found = Assert.Single(items.GetActiveSQCActionRuleItems(null), i => i.SQCActionRuleID == rule || i.SQCActionRuleID == offRule);
            Assert.Equal(kept, found.SQCActionRuleItemID);
            // The item carries its rule's StageID as ActionRuleStageID and its action's Name as
            // ActionName.
            Assert.Equal(41, found.ActionRuleStageID);
            Assert.Equal("SQCCalculateControlLimit", found.ActionName);
        }

        [Fact]
        public void JsonQueriesFilterByTheirListsAndNestTheControlLimitSet()
        {
            long set = new ChartSetService().InsertChartSet(new ChartSetSO { ChartSetName = "Json" }).ChartSetID;
            long data = new ChartDataService().InsertChartData(new ChartDataSO { ChartSetID = set, Active = true }).ChartDataID;
            // Only the active chart should come back from the chart search below; the inactive one
            // shares its data and type.
            long chart = new ChartService().InsertChart(new ChartSO { ChartSetID = set, ChartDataID = data, ChartTypeID = 7301, Active = true }).ChartID;
            new ChartService().InsertChart(new ChartSO { ChartSetID = set, ChartDataID = data, ChartTypeID = 7301, Active = false });
            // Two templates differ by SQCChartType, so a search for type 7301 should return only
            // UCL.
            new ControlLimitTemplateService().InsertControlLimitTemplate(new ControlLimitTemplateSO { Name = "UCL", SQCChartType = 7301, SQCLimitTypeID = 2, Active = true });
            new ControlLimitTemplateService().InsertControlLimitTemplate(new ControlLimitTemplateSO { Name = "LCL", SQCChartType = 7302, Active = true });
            long limitSet = new ControlLimitSetService().InsertControlLimitSet(new ControlLimitSetSO { ChartID = chart, ChartDataID = data, ChartTypeID = 7301, Active = true }).ControlLimitSetID;
            new DataPointAssessmentService().InsertDataPointAssessment(new DataPointAssessmentSO { ControlLimitSetID = limitSet, Condition = "In" });

            // The JSON criteria combine the Active flag with a ChartDataIDs list.
            Assert.Equal(new[] { chart }, JsonDataService.Search<Chart>("Chart.SearchChart", "{\"Active\":true,\"ChartDataIDs\":[" + data + "]}").Select(c => c.ChartID));
            Assert.Equal(new[] { "UCL" }, JsonDataService.Search<ControlLimitTemplate>("ControlLimitTemplate.Search", "{\"Active\":true,\"SQCChartTypes\":[7301]}").Select(t => t.Name));
            // The assessment is found through its control limit set's chart type, and that set is
            // nested on the result with its ChartID.
            DataPointAssessment assessment = Assert.Single(JsonDataService.Search<DataPointAssessment>("DataPointAssessment.Search", "{\"Active\":true,\"SQCChartTypes\":[7301]}"));
            Assert.Equal(chart, assessment.ControlLimitSet.ChartID);

            // A query name containing a semicolon and SQL is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => new GenericJsonDataController().GenericSearchByJson("Chart; drop table chart", ""));
            // A well-formed but unknown query name fails in the database with a DbException.
            Assert.ThrowsAny<System.Data.Common.DbException>(() => JsonDataService.Search<Chart>("Chart.NoSuchQuery", ""));

            // The control limit action runs over these records: its searches read them back as entities.
            int action = new SQCActionService().InsertSQCAction(new SQCActionSO { Name = "SQCCalculateControlLimit" }).SQCActionID;
            // The rule's stage 7303 matches the ChartStatusID sent in the payload below, so the
            // control limit action applies to this data.
            int rule = new SQCActionRuleService().InsertSQCActionRule(new SQCActionRuleSO { StageID = 7303, Active = true }).SQCActionRuleID;
            new SQCActionRuleItemService().InsertSQCActionRuleItem(new SQCActionRuleItemSO { SQCActionRuleID = rule, SQCActionID = action, Active = true });
            // The Host prints a JSON null for this call, which is what the assert expects.
            Assert.Null(HostJson("ControlLimitServiceExtension", "ProcessActionRuleForUpdatedDataPoints", "[{\"ChartDataID\":" + data + ",\"ChartStatusID\":7303}]"));
        }

        [Fact]
        public void NewTestsAreQueuedOnceUntilProcessed()
        {
            // A random test id keeps these staging rows apart from rows already in the shared
            // table.
            int test = new Random().Next(100000, 900000);
            // The first call lists the same test twice; the second call re-sends that test and
            // adds the next. The asserted creators, first user for the test and second user for
            // the next one, show each unprocessed test is queued only once.
            HostJson("SQCRunConditionStagingService", "InsertNewTestsToSQCRunConditionStaging", "[" + test + "," + test + "]", "[1]", "3", "\"anna\"");
            SQCRunConditionStagingService.InsertNewTestsToSQCRunConditionStaging(new List<long> { test, test + 1 }, new List<long> { 1 }, 3, "bob");
            List<SQCRunConditionStagingSO> queued = new SQCRunConditionStagingService().GetAllSQCRunConditionStaging().Where(s => s.TestID == test || s.TestID == test + 1).ToList();
            Assert.Equal(new[] { "anna", "bob" }, queued.OrderBy(s => s.TestID).Select(s => s.CreatedBy));
            // The division comes from the third argument, 3, on every queued row.
            Assert.All(queued, s => Assert.Equal(3, s.DivisionID));

            // Once a row is marked processed, queuing the same test again adds a new row, so the
            // count for that test becomes 2.
            queued[0].ProcessedOn = DateTime.Now;
            new SQCRunConditionStagingService().UpdateSQCRunConditionStaging(queued[0]);
            SQCRunConditionStagingService.InsertNewTestsToSQCRunConditionStaging(new List<long> { queued[0].TestID }, new List<long>(), 3, "carl");
            Assert.Equal(2, new SQCRunConditionStagingService().GetAllSQCRunConditionStaging().Count(s => s.TestID == queued[0].TestID));
        }

        [Fact]
        public void ADashboardComesWithItsAccessesWidgetsAndTheUsersLayout()
        {
            int widget = new WidgetService().InsertWidget(new WidgetSO { WidgetName = "Trend" }).WidgetID;
            int dashboard = new DashboardService().InsertDashboard(new DashboardSO { DashboardName = "Lab" }).DashboardID;
            new DashboardAccessService().InsertDashboardAccess(new DashboardAccessSO { DashboardID = dashboard, BelongsTo = "UserGroup" });
            new DashboardWidgetService().InsertDashboardWidget(new DashboardWidgetSO { DashboardID = dashboard, WidgetID = widget });
            new WidgetAccessService().InsertWidgetAccess(new WidgetAccessSO { WidgetID = widget, BelongsTo = "Role" });
            var users = new DashboardWidgetUserService();
            // Saving two rows for the dashboard and user establishes a layout to replace below.
            List<DashboardWidgetUserSO> saved = users.SaveDashboardWidgetUsers(dashboard, "anna", new List<DashboardWidgetUserSO>
            {
                new DashboardWidgetUserSO { DashboardID = dashboard, WidgetID = widget, UserName = "anna", Sequence = 1 },
                new DashboardWidgetUserSO { DashboardID = dashboard, WidgetID = widget, UserName = "anna", Sequence = 2 },
            });
            // Another user's row on the same dashboard must not show up in the first user's
            // layout.
            users.InsertDashboardWidgetUser(new DashboardWidgetUserSO { DashboardID = dashboard, WidgetID = widget, UserName = "bob" });

            // A second save keeps the first row with its new sequence and drops the one left out.
            saved[0].Sequence = 5;
            // The result holds only the row that was kept, with its original id, so it is updated,
            // not re-inserted.
            Assert.Equal(new long[] { saved[0].DashboardWidgetUserID }, users.SaveDashboardWidgetUsers(dashboard, "anna", new List<DashboardWidgetUserSO> { saved[0] }).Select(u => u.DashboardWidgetUserID));

            // Details are requested for the dashboard and the first user.
            JToken details = HostJson("DashboardService", "GetDashboardByDashboardIDIncludingDetails", dashboard.ToString(), "\"anna\"");
            Assert.Single(details["DashboardAccesses"]);
            Assert.Equal("Trend", details["DashboardWidgets"].Single()["Widget"].Value<string>("WidgetName"));
            // Exactly one user row comes back: the kept row with sequence 5, carrying its widget;
            // the dropped row and the other user's row are absent.
            JToken mine = details["DashboardWidgetUsers"].Single();
            Assert.Equal(5, mine.Value<int>("Sequence"));
            Assert.Equal("Trend", mine["Widget"].Value<string>("WidgetName"));
            // GetAllWidgetsIncludingDetails attaches each widget's accesses.
            Assert.Equal(new[] { "Role" }, new WidgetService().GetAllWidgetsIncludingDetails().Single(w => w.WidgetID == widget).WidgetAccesses.Select(a => a.BelongsTo));
        }

        [Fact]
        public void WidgetFiltersComeWithTheUsersSavedValues()
        {
            int widget = new WidgetService().InsertWidget(new WidgetSO { WidgetName = "Filtered" }).WidgetID;
            var filters = new WidgetQueryFilterService();
            int filter = filters.InsertWidgetQueryFilter(new WidgetQueryFilterSO { WidgetID = widget, ParameterName = "ClientID", Active = true }).WidgetQueryFilterID;
            // An inactive filter on the same widget is expected to be left out of the result.
            filters.InsertWidgetQueryFilter(new WidgetQueryFilterSO { WidgetID = widget, ParameterName = "Retired", Active = false });
            long annas = new DashboardWidgetUserService().InsertDashboardWidgetUser(new DashboardWidgetUserSO { WidgetID = widget, UserName = "anna" }).DashboardWidgetUserID;
            var values = new WidgetFilterUserService();
            // A stale value is saved first, so the clear-and-save below must replace it rather
            // than add a second value.
            values.InsertWidgetFilterUser(new WidgetFilterUserSO { WidgetQueryFilterID = filter, DashboardWidgetUserID = annas, FilterValues = "stale", Active = true });
            values.ClearAndSaveWidgetFilterUsers(new List<WidgetFilterUserSO> { new WidgetFilterUserSO { WidgetQueryFilterID = filter, DashboardWidgetUserID = annas, FilterValues = "7", Active = true } }, annas);

            // Passing the user's DashboardWidgetUserID loads that user's saved values onto the
            // single active filter.
            JToken found = HostJson("WidgetQueryFilterService", "GetByWidgetIDWithData", widget.ToString(), "\"anna\"", "\"BU\"", annas.ToString()).Single();
            Assert.Equal("ClientID", found.Value<string>("ParameterName"));
            // Data is a JSON array string of the saved values, here only "7".
            Assert.Equal(new[] { "7" }, JArray.Parse(found.Value<string>("Data")).Values<string>());
            Assert.Equal("7", found["WidgetFilterUser"].Value<string>("FilterValues"));
            // Without a DashboardWidgetUserID, another user gets the filter with neither Data nor
            // a WidgetFilterUser.
            WidgetQueryFilterSO bobs = Assert.Single(filters.GetByWidgetIDWithData(widget, "bob", "BU", null));
            Assert.Null(bobs.Data);
            Assert.Null(bobs.WidgetFilterUser);
        }

        [Fact]
        public void HistoricalDataIsFoundByPositionAndActiveStatusWithItsTrials()
        {
            var controller = new HistoricalDataDataController();
            // The three rows share division, location and client; they differ only by active flag
            // and product subcategory.
            HistoricalData active = controller.InsertOne(new HistoricalData { DivisionID = 61, LocationID = 62, ClientID = 63, ProductSubCategory = "Lump", Active = true });
            controller.InsertOne(new HistoricalData { DivisionID = 61, LocationID = 62, ClientID = 63, ProductSubCategory = "Lump", Active = false });
            controller.InsertOne(new HistoricalData { DivisionID = 61, LocationID = 62, ClientID = 63, ProductSubCategory = "Fines", Active = true });
            var trials = new HistoricalDataTrialService();
            trials.InsertHistoricalDataTrial(new HistoricalDataTrialSO { HistoricalDataID = active.HistoricalDataID, JobTypeID = 4, NoOfTrial = 3 });

            int?[] ints = new int?[18];
            // The search reads its criteria by position: ints 0 to 2 hold division, location and
            // client, int 10 holds the active status, and string 1 holds the product subcategory.
            ints[0] = 61; ints[1] = 62; ints[2] = 63; ints[10] = (int)ActiveStatus.Active;
            var parameter = new WCFSearchParameter { SearchInts = ints, SearchStrings = new[] { null, "Lump" }, SearchBigInts = new long?[1], SearchDates = new DateTime?[1] };
            HistoricalData found = Assert.Single(controller.Search(parameter));
            Assert.Equal(active.HistoricalDataID, found.HistoricalDataID);
            // RCount is 1, matching the single active Lump row found.
            Assert.Equal(1, found.RCount);
            ints[10] = (int)ActiveStatus.All;
            // With status All, both Lump rows match; with Inactive, only the inactive one does.
            Assert.Equal(2, controller.Search(parameter).Count);
            ints[10] = (int)ActiveStatus.Inactive;
            Assert.False(Assert.Single(controller.Search(parameter)).Active);

            HistoricalDataTrialSO trial = Assert.Single(trials.GetHistoricalDataTrialCollectionByHistoricalDataID(active.HistoricalDataID));
            Assert.Equal(3, trial.NoOfTrial);
        }

        [Fact]
        public void ConfigMappingsAreFoundBySourceAndRemovedByTheirFourNames()
        {
            var controller = new MasterConfigMappingDataController();
            // Each mapping with ActionRequired "Insert" is added; two share the worksheet-schedule
            // source, and one has a chart-configuration source with the same SourceID.
            controller.ProcessManyMasterConfigMappingXML(new List<MasterConfigMapping>
            {
                new MasterConfigMapping { Source = "SQCWorksheetSchedule", SourceID = "8101", Target = "MasterConfigItem", TargetID = "1", ActionRequired = "Insert" },
                new MasterConfigMapping { Source = "SQCWorksheetSchedule", SourceID = "8101", Target = "MasterConfigItem", TargetID = "2", ActionRequired = "Insert" },
                new MasterConfigMapping { Source = "ChartConfiguration", SourceID = "8101", Target = "Standard", TargetID = "3", ActionRequired = "Insert" },
            });
            // The source ids are passed as an XML list built by the helper.
            string ids = HelperMethods.XMLStringBuilder("MasterConfigMapping", "ID", new List<string> { "8101" });
            // The second argument selects which source the ids belong to, so the same id 8101
            // gives two worksheet mappings but one chart-configuration mapping.
            List<MasterConfigMapping> found = controller.GetManyByIDs(ids, "SourceSQCWorksheetScheduleID");
            Assert.Equal(new[] { "1", "2" }, found.Select(m => m.TargetID).OrderBy(t => t));
            Assert.Equal(new[] { "3" }, controller.GetManyByIDs(ids, "SourceChartConfigurationID").Select(m => m.TargetID));

            // One batch both deletes a row and updates another, each row following its own
            // ActionRequired.
            found[0].ActionRequired = "Delete";
            found[1].ActionRequired = "Update";
            found[1].Flags = 4;
            controller.ProcessManyMasterConfigMappingXML(found);
            // Only the updated mapping remains, with its new Flags value 4.
            MasterConfigMapping kept = Assert.Single(controller.GetManyByIDs(ids, "SourceSQCWorksheetScheduleID"));
            Assert.Equal(found[1].TargetID, kept.TargetID);
            Assert.Equal(4, kept.Flags);
        }

        [Fact]
        public void AWorksheetScheduleIsSavedWithItsNewConfigItemsAndReadBackWithThem()
        {
            // Negative ids mark new records: the schedule is -1 and the item -5, and the mapping
            // links them by those placeholder ids.
            JToken saved = HostJson("SQCWorksheetScheduleService", "UpdateSQCWorksheetScheduleWithDetails",
                "{\"SQCWorksheetScheduleID\":-1,\"Name\":\"Nightly\",\"Active\":true}",
                "[{\"Source\":\"SQCWorksheetSchedule\",\"SourceID\":\"-1\",\"Target\":\"MasterConfigItem\",\"TargetID\":\"-5\",\"Active\":true,\"ActionRequired\":\"Insert\"}]",
                "[{\"MasterConfigItemID\":-5,\"Name\":\"Shift\",\"Description\":\"Night\",\"Active\":true,\"ActionRequired\":\"Insert\"}]");
            long id = saved.Value<long>("SQCWorksheetScheduleID");
            Assert.True(id > 0);
            JToken mapping = saved["MasterConfigMappingSOs"].Single();
            JToken item = saved["MasterConfigItemSOs"].Single();
            // After saving, the mapping's SourceID and TargetID hold the real schedule and item
            // ids instead of -1 and -5.
            Assert.Equal(id.ToString(), mapping.Value<string>("SourceID"));
            Assert.Equal(item.Value<int>("MasterConfigItemID").ToString(), mapping.Value<string>("TargetID"));
            Assert.Equal("Shift", item.Value<string>("Name"));

            // Reading the schedule back loads its config items through the saved mapping.
            SQCWorksheetScheduleSO read = new SQCWorksheetScheduleService().GetSQCWorksheetScheduleBySQCWorksheetScheduleID(id);
            Assert.Equal("Nightly", read.Name);
            Assert.Equal(new[] { "Shift" }, read.MasterConfigItemSOs.Select(i => i.Name));
        }

        [Fact]
        public void FinalizingADraftChartMakesOneChartPerStandardAndDropsTheDraft()
        {
            long standard = new StandardService().InsertStandard(new StandardSO { StandardName = "CRM-7", Active = true }).StandardID;
            ChartConfigurationSO draft = new ChartConfigurationService().InsertChartConfiguration(new ChartConfigurationSO { Name = "Fe QC", Active = true });
            int item = new MasterConfigItemService().InsertMasterConfigItem(new MasterConfigItemSO { Name = "Shift", Description = "Night", Active = true }).MasterConfigItemID;
            var mappings = new MasterConfigMappingService();
            mappings.InsertMasterConfigMapping(new MasterConfigMappingSO { Source = "ChartConfiguration", SourceID = draft.ChartConfigurationID.ToString(), Target = "MasterConfigItem", TargetID = item.ToString(), Active = true });
            mappings.InsertMasterConfigMapping(new MasterConfigMappingSO { Source = "ChartConfiguration", SourceID = draft.ChartConfigurationID.ToString(), Target = "Standard", TargetID = standard.ToString(), Active = true });
            // The draft has an item mapping, a Standard mapping and one test item, all of which
            // should carry over to the finalized chart.
            new ChartConfigurationTestItemService().InsertChartConfigurationTestItem(new ChartConfigurationTestItemSO { ChartConfigurationID = draft.ChartConfigurationID, DigestCode = "D2", StandardID = (int)standard, Active = true });

            // The arguments after the draft are the flags value 8, a user name and a time.
            JToken chart = HostJson("ChartConfigurationService", "FinalizeChartConfiguration", "{\"ChartConfigurationID\":" + draft.ChartConfigurationID + ",\"Name\":\"Fe QC\",\"Active\":true}", "8", "\"anna\"", "\"2026-12-13T12:00:00\"").Single();
            // One chart is made per mapped standard, named draft name, dash, standard name: "Fe
            // QC" and "CRM-7" give "Fe QC-CRM-7".
            Assert.Equal("Fe QC-CRM-7", chart.Value<string>("Name"));
            Assert.Equal(8, chart.Value<int>("Flags"));
            Assert.Equal(new[] { "Shift" }, chart["MasterConfigItemSOs"].Select(i => i.Value<string>("Name")));
            Assert.Equal(new[] { "D2" }, chart["ChartConfigurationTestItemSOs"].Select(i => i.Value<string>("DigestCode")));
            // The draft is removed, so reading it back yields an object whose id is 0.
            Assert.Equal(0, new ChartConfigurationService().GetChartConfigurationByChartConfigurationID(draft.ChartConfigurationID).ChartConfigurationID);

            // A draft with a Standard mapping but no item mapping still finalizes, with an empty
            // item list.
            ChartConfigurationSO plain = new ChartConfigurationService().InsertChartConfiguration(new ChartConfigurationSO { Name = "Cu QC", Active = true });
            mappings.InsertMasterConfigMapping(new MasterConfigMappingSO { Source = "ChartConfiguration", SourceID = plain.ChartConfigurationID.ToString(), Target = "Standard", TargetID = standard.ToString(), Active = true });
            JToken withoutItems = HostJson("ChartConfigurationService", "FinalizeChartConfiguration", "{\"ChartConfigurationID\":" + plain.ChartConfigurationID + ",\"Name\":\"Cu QC\",\"Active\":true}", "8", "\"anna\"", "\"2026-12-13T12:00:00\"").Single();
            Assert.Equal("Cu QC-CRM-7", withoutItems.Value<string>("Name"));
            Assert.Empty(withoutItems["MasterConfigItemSOs"]);

            // A plain draft, with no Standard or StandardSet mapping, passes through with its test items.
            ChartConfigurationSO bare = new ChartConfigurationService().InsertChartConfiguration(new ChartConfigurationSO { Name = "Zn QC", Active = true });
            new ChartConfigurationTestItemService().InsertChartConfigurationTestItem(new ChartConfigurationTestItemSO { ChartConfigurationID = bare.ChartConfigurationID, DigestCode = "D3", Active = true });
            JToken passed = HostJson("ChartConfigurationService", "FinalizeChartConfiguration", "{\"ChartConfigurationID\":" + bare.ChartConfigurationID + ",\"Name\":\"Zn QC\",\"Active\":true}", "8", "\"anna\"", "\"2026-12-13T12:00:00\"").Single();
            // The returned chart keeps the draft's own id.
            Assert.Equal(bare.ChartConfigurationID, passed.Value<long>("ChartConfigurationID"));
            Assert.Equal(new[] { "D3" }, passed["ChartConfigurationTestItemSOs"].Select(i => i.Value<string>("DigestCode")));
        }

        [Fact]
        public void HistoricalDataIsMatchedToEachKeyByItsTrialForTheJobType()
        {
            var service = new HistoricalDataService();
            HistoricalDataSO data = service.InsertHistoricalData(new HistoricalDataSO { DivisionID = 52, LocationID = 53, ClientID = 10, ProductID = 20, GradeID = 30, ProductSubCategory = "Lump", UnitID = 7, Active = true });
            new HistoricalDataTrialService().InsertHistoricalDataTrial(new HistoricalDataTrialSO { HistoricalDataID = data.HistoricalDataID, JobTypeID = 4, NoOfTrial = 3 });
            // Each key is client, product, grade, job type and subcategory joined by "|". Only the
            // first key matches: the second asks for job type 5, which has no trial, and the third
            // names client 11.
            JToken found = HostJson("HistoricalDataService", "GetMatchingHistoricalData", "52", "[\"10|20|30|4|Lump\",\"10|20|30|5|Lump\",\"11|20|30|4|\"]", "53");
            JToken match = found.Single();
            Assert.Equal("10|20|30|4|Lump", match.Value<string>("key"));
            Assert.Equal(7, match.Value<int>("UnitID"));
            // A match carries its key, the data's UnitID and the trial's NoOfTrial as
            // NumberOfTrials.
            Assert.Equal(3, match.Value<int>("NumberOfTrials"));
            // GetManyHistoricalDataSearch returns 2 for the full key together with a key that
            // leaves everything but the client empty.
            Assert.Equal(2, service.GetManyHistoricalDataSearch(52, new List<string> { "10|20|30|4|Lump", "10||||" }, 53).Count);
        }
    }
}
