using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using Newtonsoft.Json.Linq;
using Xunit;
using static BraveNor.LIMS.Tests.SliceServiceTests;

namespace BraveNor.LIMS.Tests
{
    /// <summary>The common part: one job each, called as the Host calls them, then the rules they rest on.</summary>
    [Collection("db")]
    public class CommonTests
    {
        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        #region One test per job
        [Fact]
        public void HostLinksRecordsAndFindsADevicesLocation()
        {
            string esn = Unique("ESN");
            var (code, _) = Host("LinkTableService", "InsertLinkTable", "{\"Source\":\"Device\",\"SourceID\":\"" + esn + "\",\"Target\":\"Location\",\"TargetID\":\"7\",\"Active\":true}");
            Assert.Equal(0, code);
            Assert.Equal("7", Host("LinkTableService", "GetLocationIDByDeviceESN", "\"" + esn + "\"").Item2.Trim());
            Assert.Equal("0", Host("LinkTableService", "GetLocationIDByDeviceESN", "\"" + Unique("none") + "\"").Item2.Trim());
        }

        [Fact]
        public void HostKeepsObjectXMLAndFindsItByTypeAndBelongsTo()
        {
            string belongsTo = Unique("FavouriteFunctionality.");
            Host("ObjectXMLService", "InsertObjectXML", "{\"ObjectXMLTypeID\":13,\"BelongsTo\":\"" + belongsTo + "\",\"ObjectXMLData\":\"<Favs/>\"}");
            var (code, found) = Host("ObjectXMLService", "ObjectXMLSearch", "{\"SearchInts\":[null,13,null,null],\"SearchStrings\":[null,\"" + belongsTo + "\",null,null]}");
            Assert.Equal(0, code);
            Assert.Equal("<Favs/>", JArray.Parse(found).Single().Value<string>("ObjectXMLData"));
            Assert.Empty(new ObjectXMLService().GetManyObjectXMLsByBelongsToANDObjectXMLTypeID(new List<string> { belongsTo }, 14));
        }

        [Fact]
        public void ObjectLocksAreKeptPerRecordAndReleased()
        {
            var service = new ObjectLockingService();
            long record = DateTime.Now.Ticks % 1000000000;
            service.InsertObjectLocking(new ObjectLockingSO { BelongsTo = "Sample", RecordID = record, ProgramName = "SampleManager", IsLocked = true, LockedBy = "ann" });
            service.InsertObjectLocking(new ObjectLockingSO { BelongsTo = "Job", RecordID = record, ProgramName = "JobManager", IsLocked = true, LockedBy = "bob" });
            List<ObjectLockingSO> sampleLocks = service.GetManyObjectLockingsByField(new List<string> { record.ToString() }, "RecordID", "BelongsTo=Sample");
            Assert.Equal("ann", sampleLocks.Single().LockedBy);
            service.DeleteObjectLocking(new ObjectLockingSO { BelongsTo = "Sample", RecordID = record });
            Assert.Equal("Job", service.GetManyObjectLocking(new List<long> { record }).Single().BelongsTo);
        }

        [Fact]
        public void ObjectMappingsAreFoundByField()
        {
            var service = new ObjectMappingService();
            int parent = (int)(DateTime.Now.Ticks % 100000000);
            service.InsertManyObjectMapping(new List<ObjectMappingSO>
            {
                new ObjectMappingSO { ParentBelongsTo = "Job", ParentRecordID = parent, ChildBelongsTo = "Sample", ChildRecordID = 1, Active = true },
                new ObjectMappingSO { ParentBelongsTo = "Job", ParentRecordID = parent, ChildBelongsTo = "Sample", ChildRecordID = 2, Active = true }
            });
            Assert.Equal(new[] { 1, 2 }, service.GetManyObjectMappingsByField(new List<string> { parent.ToString() }, "ParentRecordID").Select(m => (int)m.ChildRecordID).OrderBy(i => i));
        }

        [Fact]
        public void ObjectDataHistoryIsKeptAndFoundByField()
        {
            var service = new ObjectDataHistoryService();
            string field = Unique("Mass");
            ObjectDataHistorySO history = service.InsertObjectDataHistory(new ObjectDataHistorySO { BelongsTo = "Sample", RecordID = "9", FieldName = field, FieldValue = "12.5", Reason = "typo" });
            Assert.True(history.ObjectDataHistoryID > 0);
            Assert.Single(service.GetManyObjectDataHistoryByField(new List<string> { field }, "FieldName", "BelongsTo=Sample"));
            Assert.Empty(service.GetManyObjectDataHistoryByField(new List<string> { field }, "FieldName", "BelongsTo=Job"));
        }

        [Fact]
        public void CostItemsOfARecordAreFoundByBelongsToAndTextRecordID()
        {
            var service = new ObjectToCostItemService();
            int scheme = (int)(DateTime.Now.Ticks % 100000000);
            service.InsertObjectToCostItem(new ObjectToCostItemSO { BelongsTo = "Scheme", RecordID = scheme.ToString(), CostItemID = 3, Price = 9.5m });
            service.InsertObjectToCostItem(new ObjectToCostItemSO { BelongsTo = "Job", RecordID = scheme.ToString(), CostItemID = 4, Price = 1m });
            ObjectToCostItemSO found = service.GetObjectToCostItemsByBelongsToAndRecordID("Scheme", scheme.ToString()).Single();
            Assert.Equal(3, found.CostItemID);
            Assert.Equal(9.5m, found.Price);
        }

        [Fact]
        public void ObjectsAreLinkedToSourceSystems()
        {
            var service = new ObjectToSourceSystemService();
            ObjectToSourceSystemSO link = service.InsertObjectToSourceSystem(new ObjectToSourceSystemSO { BelongTo = "Client", RecordID = 4, SourceSystemID = 1, SourceSystemRecordID = 77 });
            Assert.Equal(77, service.GetObjectToSourceSystemByObjectToSourceSystemID(link.ObjectToSourceSystemID).SourceSystemRecordID);
        }

        [Fact]
        public void TranslationsAreFoundByLanguageAndKind()
        {
            var service = new ObjectTranslationService();
            string kind = Unique("Status");
            service.InsertObjectTranslation(new ObjectTranslationSO { LanguageID = 1, BelongsTo = kind, RecordID = "2", FieldName = "StatusName", Translation = "Mottatt" });
            service.InsertObjectTranslation(new ObjectTranslationSO { LanguageID = 2, BelongsTo = kind, RecordID = "2", FieldName = "StatusName", Translation = "Received" });
            Assert.Equal("Mottatt", service.ObjectTranslationSearch(new WCFSearchParameter { SearchInts = new int?[] { null, 1 }, SearchStrings = new[] { kind } }).Single().Translation);
        }

        [Fact]
        public void ReleaseNotesAreFoundByVersion()
        {
            var service = new ReleaseNoteService();
            string version = Unique("3.2.");
            service.InsertReleaseNote(new ReleaseNoteSO { VersionNo = version, Description = "Fixes", ReleasedOn = new DateTime(2026, 12, 1) });
            Assert.Equal("Fixes", service.ReleaseNoteSearch(new WCFSearchParameter { SearchStrings = new[] { version } }).Single().Description);
        }

        [Fact]
        public void SearchSettingsAreKeptPerUserAndTarget()
        {
            var service = new SearchSettingService();
            string user = Unique("ann");
            SearchSettingSO setting = service.InsertSearchSetting(new SearchSettingSO { Name = "My jobs", SearchTarget = "Job", UserName = user, SearchCriteriaJson = "{}", Active = true });
            Assert.Equal("My jobs", service.GetSearchSettingBySearchSettingID(setting.SearchSettingID).Name);
            Assert.Single(service.SearchSettingSearch(new WCFSearchParameter { SearchStrings = new[] { null, "Job", user } }));
        }

        [Fact]
        public void SourceSystemsAuthenticateByNameAndPassword()
        {
            var service = new SourceSystemService();
            string user = Unique("erp");
            SourceSystemSO system = service.InsertSourceSystem(new SourceSystemSO { SourceSystemName = "ERP", UserName = user, UserPassward = "pw", Active = true });
            Assert.Equal(system.SourceSystemID, service.Authenticate(user, "pw"));
            Assert.Equal(0, service.Authenticate(user, "wrong"));
        }

        [Fact]
        public void HostRunsGivenSqlThroughCommonServiceAndKeepsUnits()
        {
            var (code, unit) = Host("CommonService", "InsertUnit", "{\"UnitName\":\"Kilogram\",\"UnitAbbreviation\":\"kg\",\"Active\":true,\"LocationID\":1}");
            Assert.Equal(0, code);
            int id = JObject.Parse(unit).Value<int>("UnitID");
            var (_, rows) = Host("CommonService", "GenericSearchILSQL",
                "{\"SearchStrings\":[\"UnitName\",\"NoSuchColumn\"],\"SearchObjects\":[\"\",\"\",\"select unitname from unit where unitid = " + id + "\"]}");
            JArray results = (JArray)JArray.Parse(rows).Single()["Results"];
            Assert.Equal("Kilogram", results[0].Value<string>());
            Assert.Equal(JTokenType.Null, results[1].Type);
        }

        [Fact]
        public void HostLoadsTheLoginDataAndRecordsTheLoginAtAKnownLocationOrTheDefault()
        {
            int location = new LocationService().InsertLocation(new LocationSO { LocationName = Unique("Oslo"), Active = true }).LocationID;
            string user = Unique("ann");
            var (code, data) = Host("CommonBatchLoadService", "GetCommonLoginData", "1", location.ToString(), "\"" + user + "\"", "\"All\"", "\"2026-12-01T08:30:00\"", "\"PC1\"");
            Assert.Equal(0, code);
            JObject login = JObject.Parse(data);
            Assert.Contains(login["ActiveLocationSOList"], l => l.Value<int>("LocationID") == location);
            Host("CommonBatchLoadService", "GetCommonLoginData", "1", "-1", "\"" + user + "\"", "\"All\"");
            var rows = new ILSqlDataController().ExecuteQuery("select loginhistoryid, locationid, computername from loginhistory where username = '" + user + "' order by loginhistoryid", null);
            Assert.Equal(login.Value<long>("LoginHistoryID"), Convert.ToInt64(rows[0].Results[0]));
            Assert.Equal(new object[] { location, 99999 }, rows.Select(r => r.Results[1]));
            Assert.Equal("PC1", rows[0].Results[2]);
        }

        [Fact]
        public void HostBundlesQueriesIntoGZippedJsonByReturnName()
        {
            string name = Unique("Fine");
            new GradeService().InsertGrade(new GradeSO { GradeName = name, Active = true });
            var (code, data) = Host("BundleQueryService", "Query", "[{\"QueryMethod\":\"GetAllGrade\",\"ReturnName\":\"grades\",\"Sequence\":1}]", "false");
            Assert.Equal(0, code);
            JObject result = JObject.Parse(Gunzip(Convert.FromBase64String(JToken.Parse(data).Value<string>())));
            Assert.Equal(JTokenType.Null, result["grades"]["Exception"].Type);
            Assert.Contains(result["grades"]["Data"], g => g.Value<string>("GradeName") == name);
        }

        [Fact]
        public void HostGivesTheDataItemWrappersActiveLinks()
        {
            string source = Unique("Spec");
            new LinkTableService().InsertManyLinkTable(new List<LinkTableSO>
            {
                new LinkTableSO { Source = source, SourceID = "1", Target = "TemplateSpec", TargetID = "10", Active = true },
                new LinkTableSO { Source = source, SourceID = "1", Target = "TemplateSpec", TargetID = "11", Active = false }
            });
            var (code, links) = Host("DataItemWrapperService", "GetLinkTableSOsByParameters", "\"" + source + "\"", "\"TemplateSpec\"", "[\"1\"]");
            Assert.Equal(0, code);
            Assert.Equal(new[] { "10" }, JArray.Parse(links).Select(l => l.Value<string>("TargetID")));
        }
        #endregion

        #region Rules the jobs rest on
        [Fact]
        public void LinkProceduresFilterBySourceAndTargetLists()
        {
            string source = Unique("Spec");
            new LinkTableService().InsertManyLinkTable(new List<LinkTableSO>
            {
                new LinkTableSO { Source = source, SourceID = "1", Target = "TemplateSpec", TargetID = "10", Active = true, Flags = 3 },
                new LinkTableSO { Source = source, SourceID = "2", Target = "TemplateSpec", TargetID = "20", Active = true },
                new LinkTableSO { Source = source, SourceID = "3", Target = "TemplateSpec", TargetID = "30", Active = false }
            });
            var links = new LinkTableService();
            Assert.Equal(3, links.GetManyLinkTablesExtend(source, "TemplateSpec").Count);
            Assert.Equal(new[] { "10", "30" }, links.GetManyLinkTablesExtend(source, "TemplateSpec", new List<string> { "1", "3" }).Select(l => l.TargetID));
            Assert.Equal(new[] { "20" }, links.GetManyLinkTablesExtend(source, "TemplateSpec", null, new List<string> { "20" }).Select(l => l.TargetID));
            Assert.Empty(links.GetManyLinkTablesExtend(source, "TemplateSpec", new List<string>()));
            Assert.Equal(3, links.GetManyLinkTablesExtend(source, "TemplateSpec").Single(l => l.SourceID == "1").Flags);
        }

        [Fact]
        public void LinksAreUpdatedAndDeletedByTheirFourIds()
        {
            string source = Unique("Device");
            var service = new LinkTableService();
            service.InsertManyLinkTable(new List<LinkTableSO>
            {
                new LinkTableSO { Source = source, SourceID = "A", Target = "Location", TargetID = "1", Active = true },
                new LinkTableSO { Source = source, SourceID = "A", Target = "Location", TargetID = "2", Active = true }
            });
            service.UpdateLinkTable(new LinkTableSO { Source = source, SourceID = "A", Target = "Location", TargetID = "1", Active = false });
            service.DeleteLinkTable(new LinkTableSO { Source = source, SourceID = "A", Target = "Location", TargetID = "2" });
            LinkTableSO left = service.GetManyLinkTablesExtend(source, "Location").Single();
            Assert.Equal("1", left.TargetID);
            Assert.False(left.Active);
        }

        [Fact]
        public void PrepAdminSettingsAreSearchedByKeyAndLocationListAndReadAsTheCutOff()
        {
            var service = new CommonService();
            string key = Unique("Key");
            service.InsertPrepAdmin(new PrepAdminSO { PrepKey = key, PrepValue = "a", LocationID = 3 });
            service.InsertPrepAdmin(new PrepAdminSO { PrepKey = key, PrepValue = "b", LocationID = 8 });
            service.InsertPrepAdmin(new PrepAdminSO { PrepKey = key, PrepValue = "c", LocationID = 9 });
            Assert.Equal(new[] { "a", "b" }, service.PrepAdminSearch(new WCFSearchParameter { SearchStrings = new[] { key, null, "3, 8" }, SearchObjects = new object[] { true } }).Select(p => p.PrepValue));
            Assert.Equal(new[] { "c" }, service.PrepAdminSearch(new WCFSearchParameter { SearchInts = new int?[] { 9, null }, SearchStrings = new[] { key, null } }).Select(p => p.PrepValue));
            Assert.Equal(new[] { "a" }, service.GetPrepAdminByLocationID(3).Where(p => p.PrepKey == key).Select(p => p.PrepValue));
        }

        [Fact]
        public void TheContainerCutOffIsTheFirstSettingParsedOrZero()
        {
            var service = new CommonService();
            foreach (PrepAdminSO old in service.PrepAdminSearch(new WCFSearchParameter { SearchStrings = new[] { "MaxContainerCutOffID", null } }))
                service.DeletePrepAdmin(old);
            Assert.Equal(0, service.GetMaxContainerCutOffID());
            PrepAdminSO setting = service.InsertPrepAdmin(new PrepAdminSO { PrepKey = "MaxContainerCutOffID", PrepValue = " 25 ", LocationID = 1 });
            Assert.Equal(25, service.GetMaxContainerCutOffID());
            setting.PrepValue = "12a";
            service.UpdatePrepAdmin(setting);
            Assert.Equal(0, service.GetMaxContainerCutOffID());
        }

        [Fact]
        public void AJobIsPutInOvensAndTakenOutOfAll()
        {
            var service = new CommonService();
            long job = DateTime.Now.Ticks % 1000000000;
            service.InsertJobToOvens(job, new List<int> { 1, 2, 2 });
            service.InsertJobToOvens(job + 1, new List<int> { 1 });
            var ovens = new JobToOvenDataController();
            Assert.Equal(3, ovens.GetAll().Count(o => o.JobID == job));
            service.RemoveJobFromAllOvens(job);
            Assert.DoesNotContain(ovens.GetAll(), o => o.JobID == job);
            Assert.Single(ovens.GetAll(), o => o.JobID == job + 1);
        }

        [Fact]
        public void DepartmentsAreKeptUnderTheirPluralKey()
        {
            var service = new CommonService();
            DepartmentSO lab = service.InsertDepartment(new DepartmentSO { DepartmentName = "Lab", Active = true });
            DepartmentSO store = service.InsertDepartment(new DepartmentSO { DepartmentName = "Store", Active = true });
            Assert.NotEqual(lab.DepartmentsID, store.DepartmentsID);
            Assert.Equal("Store", service.GetDepartmentByID(store.DepartmentsID).DepartmentName);
        }

        [Fact]
        public void ReportTemplatesAreFetchedManyById()
        {
            var service = new CommonService();
            ReportTemplateSO a = service.InsertReportTemplate(new ReportTemplateSO { Description = "A", Active = true });
            ReportTemplateSO b = service.InsertReportTemplate(new ReportTemplateSO { Description = "B", Active = true });
            Assert.Equal(new[] { "A", "B" }, service.GetManyReportTemplatesByReportTemplateIDs(new List<int> { b.ReportTemplateID, a.ReportTemplateID, -5 }).Select(t => t.Description).OrderBy(d => d));
        }

        [Fact]
        public void PdfLabelsPrintOnePagePerRecordAndCopyWithTagsFilled()
        {
            var service = new CommonService();
            ReportTemplateSO template = service.InsertReportTemplate(new ReportTemplateSO
            {
                Description = "Label", Active = true,
                SqlQuery = "select 'Job' as \"BelongsTo\", v as \"RecordID\", 'Batch ' || v as \"Name\" from unnest(string_to_array('@ParamValue', ',')) v",
                HtmlTemplate = "<p>Label #Name</p>"
            });
            int labelType = (int)(DateTime.Now.Ticks % 100000000);
            new LabelSettingDataController().InsertOne(new LabelSetting { LocationID = 1, WorkTypeID = 1, LabelTypeID = labelType, ReportTemplateID = template.ReportTemplateID, Active = true, Width = 2m, Height = 1m });

            byte[] pdf = service.GetPdfLabel(1, 1, labelType, template.ReportTemplateID, 2, "Job", new List<string> { "7", "8" });
            string text = Encoding.Latin1.GetString(pdf);
            Assert.StartsWith("%PDF", text);
            Assert.Equal(4, System.Text.RegularExpressions.Regex.Matches(text, @"/Type\s*/Page[^s]").Count);
            string content = string.Concat(System.Text.RegularExpressions.Regex.Matches(text, "stream\r?\n(.*?)endstream", System.Text.RegularExpressions.RegexOptions.Singleline)
                .Select(m => Inflate(Encoding.Latin1.GetBytes(m.Groups[1].Value))));
            Assert.Contains("Label Batch 7", content);
            Assert.Contains("Label Batch 8", content);
            Assert.Null(service.GetPdfLabel(1, 1, labelType + 1, template.ReportTemplateID, 1, "Job", new List<string> { "7" }));
        }

        [Fact]
        public void ZplLabelsFillThePrinterTemplatesLinesPerRecordAndCopy()
        {
            var service = new CommonService();
            ReportTemplateSO template = service.InsertReportTemplate(new ReportTemplateSO
            {
                Description = "@Line1##Code", ReportFormat = "@Line1#Batch: #Name", Active = true,
                SqlQuery = "select 'Job' as \"BelongsTo\", v as \"RecordID\", 'B' || v as \"Name\", 'C' || v as \"Code\" from unnest(string_to_array('@ParamValue', ',')) v"
            });
            ReportTemplateSO printer = service.InsertReportTemplate(new ReportTemplateSO { Description = "~@Line1#~", ReportFormat = "^XA^FD@Line1#^FS@Line2#^XZ", Active = true });
            int labelType = (int)(DateTime.Now.Ticks % 100000000);
            new LabelSettingDataController().InsertOne(new LabelSetting { LocationID = 99999, WorkTypeID = 4, LabelTypeID = labelType, ReportTemplateID = template.ReportTemplateID, Active = true });

            string zpl = service.GetZPLLabel(2, 4, labelType, template.ReportTemplateID, printer.ReportTemplateID, 2, "Job", new List<string> { "7", "8" }, null);
            Assert.Equal("~C7~^XA^FDBatch: B7^FS^XZ~C7~^XA^FDBatch: B7^FS^XZ~C8~^XA^FDBatch: B8^FS^XZ~C8~^XA^FDBatch: B8^FS^XZ", zpl);
            Assert.Null(service.GetZPLLabel(2, 4, labelType, template.ReportTemplateID, -1, 1, "Job", new List<string> { "7" }, null));
        }

        private static string Inflate(byte[] data)
        {
            try
            {
                using (var input = new ZLibStream(new MemoryStream(data), CompressionMode.Decompress))
                using (var reader = new StreamReader(input, Encoding.Latin1))
                    return reader.ReadToEnd();
            }
            catch (InvalidDataException) { return ""; }
        }

        [Fact]
        public void LoginsAreRecordedWithTheirNewId()
        {
            var ilsql = new CommonService();
            string sql = "exec dbo.InsertLoginHistory @UserName='o''brien', @LocationId=3, @LoginDateTime='2026-12-01 08:30:00', @ComputerName='PC1'";
            long first = Convert.ToInt64(ilsql.GenericSearchILSQL(new WCFSearchParameter { SearchStrings = new[] { "ID" }, SearchObjects = new object[] { "", "", sql } }).Single().Results[0]);
            long second = Convert.ToInt64(ilsql.GenericSearchILSQL(new WCFSearchParameter { SearchStrings = new[] { "ID" }, SearchObjects = new object[] { "", "", sql.Replace("'2026-12-01 08:30:00'", "''") } }).Single().Results[0]);
            Assert.True(second > first);
            var rows = new ILSqlDataController().ExecuteQuery("select username, logindatetime from loginhistory where loginhistoryid = " + first, null);
            Assert.Equal("o'brien", rows.Single().Results[0]);
            Assert.Equal(new DateTime(2026, 12, 1, 8, 30, 0), rows.Single().Results[1]);
        }

        [Fact]
        public void UnitsOfACategoryComeFromTheirUnitTypeName()
        {
            string category = Unique("Unit Container ");
            var unitType = new UnitTypeService().InsertUnitType(new UnitTypeSO { UnitTypeName = category });
            var service = new CommonService();
            service.InsertUnit(new UnitSO { UnitName = "Litre", UnitAbbreviation = "L", Active = true, LocationID = 2, UnitTypeID = unitType.UnitTypeID });
            service.InsertUnit(new UnitSO { UnitName = "Old", UnitAbbreviation = "O", Active = false, LocationID = 2, UnitTypeID = unitType.UnitTypeID });
            string sql = string.Format("exec GetUnitByCategoryName @categoryName = '{0}'", category);
            var rows = service.GenericSearchILSQL(new WCFSearchParameter { SearchStrings = new[] { "UnitID", "LocationID", "UnitAbbrevation", "UnitName", "UnitTypeID" }, SearchObjects = new object[] { "", "", sql } });
            Assert.Equal("L", (string)rows.Single().Results[2]);
            Assert.Equal(unitType.UnitTypeID, (int)rows.Single().Results[4]);
        }

        [Fact]
        public void LabelHazardDataComesFromTheSamplesProductAndGrade()
        {
            ProductSO product = new ProductService().InsertProduct(new ProductSO { ProductName = Unique("Coal"), UNNumber = "UN1361", Active = true });
            var hazards = new HazardObjectService();
            hazards.InsertHazardObject(new HazardObjectSO { HazardID = 5, Severity = "Danger", BelongsTo = "Product", RecordID = product.ProductID.ToString(), Active = true });
            hazards.InsertHazardObject(new HazardObjectSO { HazardID = 2, BelongsTo = "Product", RecordID = product.ProductID.ToString(), Active = true });
            hazards.InsertHazardObject(new HazardObjectSO { HazardID = 9, BelongsTo = "Product", RecordID = product.ProductID.ToString(), Active = false });
            var samples = new SampleDataController();
            long withProduct = samples.InsertOne(new Sample { ProductID = product.ProductID, ClientSampleNo = "A" }).SampleID;
            long without = samples.InsertOne(new Sample { ClientSampleNo = "B" }).SampleID;

            string[] columns = { "BelongsTo", "RecordID", "UNNumber", "Severity", "HZ1", "HZ2", "HZ3", "HZ4", "HZ5", "HZ6" };
            var rows = new ILSqlDataController().ExecuteQuery(string.Format("EXEC [GetProductAndGradeHazardDataForLabelPrinting] '{0}','{1}'", "Sample", withProduct + "," + without), columns);
            object[] row = rows.Single().Results;
            Assert.Equal(new object[] { "Sample", withProduct.ToString(), "UN1361", "Danger", 5, 2, 0, 0, 0, 0 }, row);
            Assert.Empty(new ILSqlDataController().ExecuteQuery("EXEC [GetProductAndGradeHazardDataForLabelPrinting] 'Job','" + withProduct + "'", columns));
        }

        [Fact]
        public void PreviousSamplesAreTheLastThreeOfTheWorkTypeAndTerminalBeforeTheDate()
        {
            var jobs = new JobDataController();
            var samples = new SampleDataController();
            int terminal = (int)(DateTime.Now.Ticks % 100000000);
            long job = jobs.InsertOne(new Job { WorkTypeID = 7, TerminalID = terminal }).JobID;
            long other = jobs.InsertOne(new Job { WorkTypeID = 8, TerminalID = terminal }).JobID;
            var ids = Enumerable.Range(1, 5).Select(d => samples.InsertOne(new Sample { JobID = job, ClientSampleNo = "S" + d, SampleingDate = new DateTime(2026, 11, d) }).SampleID).ToList();
            samples.InsertOne(new Sample { JobID = other, ClientSampleNo = "X", SampleingDate = new DateTime(2026, 11, 4) });
            string sql = string.Format("exec dbo.GetLastThreeSamplesByBunkerDate @workTypeID=7, @terminalID={0}, @bunkerDateTo='2026-11-04 12:00:00', @excludeSampleID={1}, @divisionID=0", terminal, ids[2]);
            var rows = new ILSqlDataController().ExecuteQuery(sql, new[] { "SampleID", "ClientSampleNo", "JobID" });
            Assert.Equal(new[] { "S4", "S2", "S1" }, rows.Select(r => (string)r.Results[1]));
        }

        [Fact]
        public void SampleContainersRegimesAndSubsetsAreFoundByTheirFieldsIds()
        {
            var samples = new SampleDataController();
            long sample = samples.InsertOne(new Sample { ClientSampleNo = "Sub", StatusID = 0 }).SampleID;
            int type = new ContainerTypeDataController().InsertOne(new ContainerType { ContainerTypeDescription = "Bag", Active = true }).ContainerTypeID;
            long container = new SampleContainerDataController().InsertOne(new SampleContainer { SampleID = sample, ContainerTypeID = type, Capacity = 5m, SealNumber = "S1" }).SampleContainerID;
            var regimes = new JobStorageRegimeDataController();
            regimes.InsertOne(new JobStorageRegime { SampleID = sample, Comments = "by sample" });
            regimes.InsertOne(new JobStorageRegime { BelongsTo = "SampleContainer", RecordID = container.ToString(), Comments = "by container" });
            new ObjectLockingService().InsertObjectLocking(new ObjectLockingSO { BelongsTo = "Sample", RecordID = sample, ProgramName = "SampleManager", IsLocked = true, LockedBy = "ann" });
            var ilsql = new ILSqlDataController();

            var containers = ilsql.ExecuteQuery(string.Format("EXEC [dbo].[GetSampleContainerBySampleIDs] @field = 'SampleID' , @iDs = '{0}'", sample), new[] { "SampleContainerID", "ContainerTypeDescription", "SealNumber" });
            Assert.Equal(new object[] { (long)container, "Bag", "S1" }, containers.Single().Results);
            Assert.Empty(ilsql.ExecuteQuery(string.Format("EXEC [dbo].[GetSampleContainerBySampleIDs] @field = 'Description' , @iDs = '{0}'", sample), null));

            string[] comments = { "Comments" };
            Assert.Equal("by sample", ilsql.ExecuteQuery(string.Format("EXEC [dbo].[GetManyJobStorageRegimeByFieldIDs] @fieldName = 'SampleID' , @itemIDs = '{0}'", sample), comments).Single().Results[0]);
            Assert.Equal("by container", ilsql.ExecuteQuery(string.Format("EXEC [dbo].[GetManyJobStorageRegimeByFieldIDs] @fieldName = 'SampleContainerID' , @itemIDs = '0,{0}'", container), comments).Single().Results[0]);

            var subset = ilsql.ExecuteQuery(string.Format("EXEC [dbo].[GetManySampleSubsetsBySampleIDs] @sampleIDs = '{0}'", sample), new[] { "ClientSampleNo", "IsLocked", "LockedBy" });
            Assert.Equal(new object[] { "Sub", true, "ann" }, subset.Single().Results);
        }

        [Fact]
        public void XmlListsAreBuiltWithAddedBracketsAndRefuseMissingNames()
        {
            Assert.Equal("<Items>\r\n<Id>1</Id>\r\n<Id>2</Id>\r\n</Items>\r\n".Replace("\r\n", Environment.NewLine),
                HelperMethods.XMLStringBuilder("Items", "<Id>", new List<long> { 1, 2 }));
            Assert.Throws<Exception>(() => HelperMethods.XMLStringBuilder("", "Id", new List<string>()));
        }

        [Fact]
        public void JsonQueriesComeBackGZippedPlainOrManyAndAnUnknownOneFails()
        {
            const string mode = "LabelPrinting.HtmlTemplatePrinting";
            var service = new CommonService();
            Assert.Equal("[{\"a\":1}]", Gunzip(service.GenericSearchByJson(mode, "select 1 as a")).Replace(" ", ""));
            Assert.Equal("[]", service.GenericSearchByJsonWithoutCompression(mode, ""));
            Assert.Equal("[{\"b\":\"x\"}]", Gunzip(service.GenericSearchMultipleResultsByJson(mode, "select 'x' as b").Single()).Replace(" ", ""));
            Assert.Equal(1, Host("CommonService", "GenericSearchByJson", "\"NoSuchQuery.Mode\"", "\"{}\"").Item1);
            Assert.Empty(JsonDataService.Search<object>("not a mode", "{}"));
        }

        private static string Gunzip(byte[] data)
        {
            using (var input = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var reader = new StreamReader(input, Encoding.UTF8))
                return reader.ReadToEnd();
        }
        #endregion
    }
}
