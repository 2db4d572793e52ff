/*
 * Exercises the LIMS common services against a shared database: first each service job is called
 * through the Host helper the way a client would call it, then the rules those jobs rely on are
 * pinned down. Those rules cover link filtering, prep-admin lookups, stored procedures run through
 * the generic SQL path, label rendering to PDF and ZPL, and the data-item wrappers that gather a
 * job's, batch's or sample's related records. Every test inserts its own rows under keys made from
 * Unique, clock ticks or the Next counter, so it only matches data it wrote itself. Results are
 * read either as returned objects or by parsing the Host's JSON text. Gunzip, Inflate and
 * LabelTexts turn compressed payloads and PDF content streams back into plain text, so assertions
 * can compare what would be printed.
 */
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
        /// <summary>
        /// Returns the prefix followed by the first eight hex digits of a new GUID; the "N" format
        /// has no dashes, so "ESN" becomes "ESN" plus eight hex characters. Tests filter on these
        /// values so rows left by earlier runs or other tests never match.
        /// </summary>
        private static string Unique(string prefix)
        {
            return prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        #region One test per job
        /// <summary>
        /// Links a device to location 7 through the Host and reads the location back. A device with
        /// no link answers "0", not an error or empty output. The output is trimmed because it is
        /// compared as raw text.
        /// </summary>
        [Fact]
        public void HostLinksRecordsAndFindsADevicesLocation()
        {
            string esn = Unique("ESN");
            // Host takes each argument as JSON text, so the link is passed as a JSON object
            // literal. The returned code is what the tests check for success: 0 here, and 1 where
            // a call is expected to fail.
            var (code, _) = Host("LinkTableService", "InsertLinkTable", "{\"Source\":\"Device\",\"SourceID\":\"" + esn + "\",\"Target\":\"Location\",\"TargetID\":\"7\",\"Active\":true}");
            Assert.Equal(0, code);
            Assert.Equal("7", Host("LinkTableService", "GetLocationIDByDeviceESN", "\"" + esn + "\"").Item2.Trim());
            // A fresh Unique value cannot match any link, so this checks the zero fallback rather
            // than a stale row.
            Assert.Equal("0", Host("LinkTableService", "GetLocationIDByDeviceESN", "\"" + Unique("none") + "\"").Item2.Trim());
        }

        /// <summary>
        /// ObjectXMLSearch reads its filters by position: the type goes in the second SearchInts
        /// slot and BelongsTo in the second SearchStrings slot. The single hit shows that the null
        /// slots add no filter.
        /// </summary>
        [Fact]
        public void HostKeepsObjectXMLAndFindsItByTypeAndBelongsTo()
        {
            string belongsTo = Unique("FavouriteFunctionality.");
            Host("ObjectXMLService", "InsertObjectXML", "{\"ObjectXMLTypeID\":13,\"BelongsTo\":\"" + belongsTo + "\",\"ObjectXMLData\":\"<Favs/>\"}");
            var (code, found) = Host("ObjectXMLService", "ObjectXMLSearch", "{\"SearchInts\":[null,13,null,null],\"SearchStrings\":[null,\"" + belongsTo + "\",null,null]}");
            Assert.Equal(0, code);
            // The Host output is a JSON array of matching rows; Single also proves the stored XML
            // text came back once and unchanged.
            Assert.Equal("<Favs/>", JArray.Parse(found).Single().Value<string>("ObjectXMLData"));
            // The same BelongsTo asked for with type 14 finds nothing, so the type is part of the
            // match and not only BelongsTo.
            Assert.Empty(new ObjectXMLService().GetManyObjectXMLsByBelongsToANDObjectXMLTypeID(new List<string> { belongsTo }, 14));
        }

        /// <summary>
        /// Two locks share one RecordID but differ in BelongsTo, which shows that locks are told
        /// apart by that pair. Deleting one leaves the other in place.
        /// </summary>
        [Fact]
        public void ObjectLocksAreKeptPerRecordAndReleased()
        {
            var service = new ObjectLockingService();
            // Clock ticks modulo one billion give a record id that is unlikely to collide with
            // rows from other runs; both locks reuse it on purpose.
            long record = DateTime.Now.Ticks % 1000000000;
            service.InsertObjectLocking(new ObjectLockingSO { BelongsTo = "Sample", RecordID = record, ProgramName = "SampleManager", IsLocked = true, LockedBy = "ann" });
            service.InsertObjectLocking(new ObjectLockingSO { BelongsTo = "Job", RecordID = record, ProgramName = "JobManager", IsLocked = true, LockedBy = "bob" });
            // The by-field lookup takes the values as strings, the column to match, and an extra
            // "Column=Value" filter. With BelongsTo=Sample, only the first user's lock comes back.
            List<ObjectLockingSO> sampleLocks = service.GetManyObjectLockingsByField(new List<string> { record.ToString() }, "RecordID", "BelongsTo=Sample");
            Assert.Equal("ann", sampleLocks.Single().LockedBy);
            // Deletion is keyed by BelongsTo and RecordID alone; the other fields of the lock
            // object are left unset.
            service.DeleteObjectLocking(new ObjectLockingSO { BelongsTo = "Sample", RecordID = record });
            // GetManyObjectLocking looks up by record id only, so the Job lock left after the
            // delete is all it can return.
            Assert.Equal("Job", service.GetManyObjectLocking(new List<long> { record }).Single().BelongsTo);
        }

        [Fact]
        public void ObjectMappingsAreFoundByField()
        {
            var service = new ObjectMappingService();
            // Ticks modulo one hundred million always fit in an int, which the ParentRecordID
            // needs.
            int parent = (int)(DateTime.Now.Ticks % 100000000);
            service.InsertManyObjectMapping(new List<ObjectMappingSO>
            {
                new ObjectMappingSO { ParentBelongsTo = "Job", ParentRecordID = parent, ChildBelongsTo = "Sample", ChildRecordID = 1, Active = true },
                new ObjectMappingSO { ParentBelongsTo = "Job", ParentRecordID = parent, ChildBelongsTo = "Sample", ChildRecordID = 2, Active = true }
            });
            // The by-field search matches both children of the parent. The ids are sorted before
            // comparing because the return order is not part of the rule.
            Assert.Equal(new[] { 1, 2 }, service.GetManyObjectMappingsByField(new List<string> { parent.ToString() }, "ParentRecordID").Select(m => (int)m.ChildRecordID).OrderBy(i => i));
        }

        [Fact]
        public void ObjectDataHistoryIsKeptAndFoundByField()
        {
            var service = new ObjectDataHistoryService();
            string field = Unique("Mass");
            // The insert returns the stored row with its new positive id. RecordID is text in this
            // table.
            ObjectDataHistorySO history = service.InsertObjectDataHistory(new ObjectDataHistorySO { BelongsTo = "Sample", RecordID = "9", FieldName = field, FieldValue = "12.5", Reason = "typo" });
            Assert.True(history.ObjectDataHistoryID > 0);
            // The same FieldName is found under BelongsTo=Sample and not under BelongsTo=Job, so
            // the extra filter narrows the field match.
            Assert.Single(service.GetManyObjectDataHistoryByField(new List<string> { field }, "FieldName", "BelongsTo=Sample"));
            Assert.Empty(service.GetManyObjectDataHistoryByField(new List<string> { field }, "FieldName", "BelongsTo=Job"));
        }

        /// <summary>
        /// Two cost items share the text RecordID but differ in BelongsTo. The lookup by the
        /// ("Scheme", id) pair returns only the Scheme row, with its decimal price of 9.5 kept
        /// exactly.
        /// </summary>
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
            // The insert returns the link with its generated id; reading it back by that id shows
            // the external record number round-trips.
            ObjectToSourceSystemSO link = service.InsertObjectToSourceSystem(new ObjectToSourceSystemSO { BelongTo = "Client", RecordID = 4, SourceSystemID = 1, SourceSystemRecordID = 77 });
            Assert.Equal(77, service.GetObjectToSourceSystemByObjectToSourceSystemID(link.ObjectToSourceSystemID).SourceSystemRecordID);
        }

        [Fact]
        public void TranslationsAreFoundByLanguageAndKind()
        {
            // The two translations differ only in LanguageID. The search puts the language in the
            // second SearchInts slot and the kind in the first SearchStrings slot, so only the
            // language-1 text comes back.
            var service = new ObjectTranslationService();
            string kind = Unique("Status");
            service.InsertObjectTranslation(new ObjectTranslationSO { LanguageID = 1, BelongsTo = kind, RecordID = "2", FieldName = "StatusName", Translation = "Mottatt" });
            service.InsertObjectTranslation(new ObjectTranslationSO { LanguageID = 2, BelongsTo = kind, RecordID = "2", FieldName = "StatusName", Translation = "Received" });
            Assert.Equal("Mottatt", service.ObjectTranslationSearch(new WCFSearchParameter { SearchInts = new int?[] { null, 1 }, SearchStrings = new[] { kind } }).Single().Translation);
        }

        [Fact]
        public void ReleaseNotesAreFoundByVersion()
        {
            // ReleaseNoteSearch matches the version on the first SearchStrings slot; Unique keeps
            // earlier notes out of the result.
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
            // The insert returns the setting with its new id, which the next line uses to read it
            // back.
            SearchSettingSO setting = service.InsertSearchSetting(new SearchSettingSO { Name = "My jobs", SearchTarget = "Job", UserName = user, SearchCriteriaJson = "{}", Active = true });
            Assert.Equal("My jobs", service.GetSearchSettingBySearchSettingID(setting.SearchSettingID).Name);
            // The search takes the target in the second SearchStrings slot and the user in the
            // third, with the first slot left null. One setting matches.
            Assert.Single(service.SearchSettingSearch(new WCFSearchParameter { SearchStrings = new[] { null, "Job", user } }));
        }

        [Fact]
        public void SourceSystemsAuthenticateByNameAndPassword()
        {
            // Authenticate returns the matching system's id on success. A wrong password, a null
            // password, or a null user name all give 0, and none of them throw.
            var service = new SourceSystemService();
            string user = Unique("erp");
            SourceSystemSO system = service.InsertSourceSystem(new SourceSystemSO { SourceSystemName = "ERP", UserName = user, UserPassward = "pw", Active = true });
            Assert.Equal(system.SourceSystemID, service.Authenticate(user, "pw"));
            Assert.Equal(0, service.Authenticate(user, "wrong"));
            Assert.Equal(0, service.Authenticate(user, null));
            Assert.Equal(0, service.Authenticate(null, null));
        }

        [Fact]
        public void HostRunsGivenSqlThroughCommonServiceAndKeepsUnits()
        {
            // InsertUnit through the Host returns the stored unit as JSON, including the new
            // UnitID the next query needs.
            var (code, unit) = Host("CommonService", "InsertUnit", "{\"UnitName\":\"Kilogram\",\"UnitAbbreviation\":\"kg\",\"Active\":true,\"LocationID\":1}");
            Assert.Equal(0, code);
            int id = JObject.Parse(unit).Value<int>("UnitID");
            // GenericSearchILSQL runs the SQL in the third SearchObjects slot (the first two are
            // empty strings) and returns one ILSQLSO per row. Each row's Results follow the order
            // of the names in SearchStrings.
            var (_, rows) = Host("CommonService", "GenericSearchILSQL",
                "{\"SearchStrings\":[\"UnitName\",\"NoSuchColumn\"],\"SearchObjects\":[\"\",\"\",\"select unitname from unit where unitid = " + id + "\"]}");
            JArray results = (JArray)JArray.Parse(rows).Single()["Results"];
            // "UnitName" picks up the lower-case unitname column, so names match without regard to
            // case. "NoSuchColumn" has no column and gives a null slot instead of an error.
            Assert.Equal("Kilogram", results[0].Value<string>());
            Assert.Equal(JTokenType.Null, results[1].Type);
        }

        [Fact]
        public void GivenSqlsIsNullTakesAReplacementOfAnotherType()
        {
            // The job id comes from clock ticks so that the WHERE clause sees only the two samples
            // inserted here.
            long job = DateTime.Now.Ticks % 1000000000;
            var samples = new SampleService();
            // Sample A has no Flags, while sample B has bit 4 set. The filter "ISNULL(Flags, 0) &
            // 4 <> 4" keeps only A: a null becomes 0, and 0 & 4 is 0.
            long plain = samples.InsertSample(new SampleSO { JobID = job, ClientSampleNo = "A" }).SampleID;
            samples.InsertSample(new SampleSO { JobID = job, ClientSampleNo = "B", Flags = 4 });
            // Sample.Flags is bigint and ISNULL's replacement an integer; two plain literals have no type at all.
            List<ILSQLSO> rows = new CommonService().GenericSearchILSQL(new WCFSearchParameter
            {
                SearchStrings = new[] { "SampleID", "Flags", "Name" },
                SearchObjects = new object[] { "", "", "select SampleID, ISNULL(Flags, 0) as Flags, ISNULL(null, 'none') as Name from Sample where JobID = " + job + " and ISNULL(Flags, 0) & 4 <> 4" }
            });
            // Integer results are widened to long before comparing, so the check holds whether the
            // driver returns int or long. The expected row is A's id, 0 for the missing Flags, and
            // "none" for the null literal.
            Assert.Equal(new object[] { plain, 0L, "none" }, rows.Single().Results.Select(r => r is long || r is int ? Convert.ToInt64(r) : r).ToArray());
        }

        [Fact]
        public void HostLoadsTheLoginDataAndRecordsTheLoginAtAKnownLocationOrTheDefault()
        {
            // A new location is inserted so the test can find it in the returned active-location
            // list.
            int location = new LocationService().InsertLocation(new LocationSO { LocationName = Unique("Oslo"), Active = true }).LocationID;
            string user = Unique("ann");
            // The arguments are location type 1, the new location, the user, "All", a login time
            // and a computer name, each written as JSON.
            var (code, data) = Host("CommonBatchLoadService", "GetCommonLoginData", "1", location.ToString(), "\"" + user + "\"", "\"All\"", "\"2026-12-01T08:30:00\"", "\"PC1\"");
            Assert.Equal(0, code);
            JObject login = JObject.Parse(data);
            // The login data includes every active location, so the new one must appear.
            Assert.Contains(login["ActiveLocationSOList"], l => l.Value<int>("LocationID") == location);
            // The second login passes -1 as the location and leaves out the time and computer; the
            // stored row for it is checked below.
            Host("CommonBatchLoadService", "GetCommonLoginData", "1", "-1", "\"" + user + "\"", "\"All\"");
            // ExecuteQuery with null column names returns each row's Results in SELECT order. The
            // rows are ordered by id so the first login comes first.
            var rows = new ILSqlDataController().ExecuteQuery("select loginhistoryid, locationid, computername from loginhistory where username = '" + user + "' order by loginhistoryid", null);
            // The LoginHistoryID returned in the first call's data is the id of the first stored
            // row.
            Assert.Equal(login.Value<long>("LoginHistoryID"), Convert.ToInt64(rows[0].Results[0]));
            // The login at the inserted location stores that location, while the login given -1
            // stores 99999.
            Assert.Equal(new object[] { location, 99999 }, rows.Select(r => r.Results[1]));
            Assert.Equal("PC1", rows[0].Results[2]);
        }

        /// <summary>
        /// BundleQueryService.Query takes a list of query descriptors plus a flag. Its output is a
        /// JSON string holding base64 of gzipped JSON, keyed by each descriptor's ReturnName.
        /// </summary>
        [Fact]
        public void HostBundlesQueriesIntoGZippedJsonByReturnName()
        {
            string name = Unique("Fine");
            new GradeService().InsertGrade(new GradeSO { GradeName = name, Active = true });
            var (code, data) = Host("BundleQueryService", "Query", "[{\"QueryMethod\":\"GetAllGrade\",\"ReturnName\":\"grades\",\"Sequence\":1}]", "false");
            Assert.Equal(0, code);
            // Unwraps the output in three steps: JSON string, then base64 bytes, then gunzip, then
            // a JSON object.
            JObject result = JObject.Parse(Gunzip(Convert.FromBase64String(JToken.Parse(data).Value<string>())));
            // Each named entry carries Data and Exception; a successful query leaves Exception
            // null.
            Assert.Equal(JTokenType.Null, result["grades"]["Exception"].Type);
            Assert.Contains(result["grades"]["Data"], g => g.Value<string>("GradeName") == name);
        }

        [Fact]
        public void HostGivesTheDataItemWrappersActiveLinks()
        {
            string source = Unique("Spec");
            // One link is active and one is inactive, both from the same source id. The wrapper
            // call below should return only the active one.
            new LinkTableService().InsertManyLinkTable(new List<LinkTableSO>
            {
                new LinkTableSO { Source = source, SourceID = "1", Target = "TemplateSpec", TargetID = "10", Active = true },
                new LinkTableSO { Source = source, SourceID = "1", Target = "TemplateSpec", TargetID = "11", Active = false }
            });
            // Arguments are the source, the target, and a list of source ids.
            var (code, links) = Host("DataItemWrapperService", "GetLinkTableSOsByParameters", "\"" + source + "\"", "\"TemplateSpec\"", "[\"1\"]");
            Assert.Equal(0, code);
            Assert.Equal(new[] { "10" }, JArray.Parse(links).Select(l => l.Value<string>("TargetID")));
        }
        #endregion

        #region Rules the jobs rest on
        /// <summary>
        /// GetManyLinkTablesExtend filters by optional source-id and target-id lists and does not
        /// drop inactive rows. Source id 3 is inactive and still comes back.
        /// </summary>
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
            // The source list {1, 3} returns the targets 10 and 30 in that order. Row 3 is
            // inactive, which shows inactive rows are kept here, unlike the data-item wrapper
            // above.
            Assert.Equal(new[] { "10", "30" }, links.GetManyLinkTablesExtend(source, "TemplateSpec", new List<string> { "1", "3" }).Select(l => l.TargetID));
            // Passing null for the source list and {20} for the target list filters on targets
            // alone.
            Assert.Equal(new[] { "20" }, links.GetManyLinkTablesExtend(source, "TemplateSpec", null, new List<string> { "20" }).Select(l => l.TargetID));
            // An empty source list returns nothing, while a null list means no filter. The two
            // must not be confused.
            Assert.Empty(links.GetManyLinkTablesExtend(source, "TemplateSpec", new List<string>()));
            // Flags set at insert (3) are carried through to the extended result.
            Assert.Equal(3, links.GetManyLinkTablesExtend(source, "TemplateSpec").Single(l => l.SourceID == "1").Flags);
        }

        /// <summary>
        /// Both links share Source, SourceID and Target, so TargetID alone decides which row the
        /// update and delete reach. The row for 1 is updated to inactive, and the row for 2 is
        /// deleted.
        /// </summary>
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
            // Single proves the delete removed exactly one row and the update added none.
            LinkTableSO left = service.GetManyLinkTablesExtend(source, "Location").Single();
            Assert.Equal("1", left.TargetID);
            Assert.False(left.Active);
        }

        /// <summary>
        /// Three settings share one key across locations 3, 8 and 9; each search below should pick
        /// a different subset of them.
        /// </summary>
        [Fact]
        public void PrepAdminSettingsAreSearchedByKeyAndLocationListAndReadAsTheCutOff()
        {
            var service = new CommonService();
            string key = Unique("Key");
            service.InsertPrepAdmin(new PrepAdminSO { PrepKey = key, PrepValue = "a", LocationID = 3 });
            service.InsertPrepAdmin(new PrepAdminSO { PrepKey = key, PrepValue = "b", LocationID = 8 });
            service.InsertPrepAdmin(new PrepAdminSO { PrepKey = key, PrepValue = "c", LocationID = 9 });
            // The location list in the third SearchStrings slot is comma separated and tolerates
            // spaces, so "3, 8" returns "a" and "b" in that order.
            Assert.Equal(new[] { "a", "b" }, service.PrepAdminSearch(new WCFSearchParameter { SearchStrings = new[] { key, null, "3, 8" }, SearchObjects = new object[] { true } }).Select(p => p.PrepValue));
            // A single location in the first SearchInts slot picks out location 9 alone.
            Assert.Equal(new[] { "c" }, service.PrepAdminSearch(new WCFSearchParameter { SearchInts = new int?[] { 9, null }, SearchStrings = new[] { key, null } }).Select(p => p.PrepValue));
            // GetPrepAdminByLocationID returns every setting of the location, so it is narrowed to
            // this test's key.
            Assert.Equal(new[] { "a" }, service.GetPrepAdminByLocationID(3).Where(p => p.PrepKey == key).Select(p => p.PrepValue));
        }

        [Fact]
        public void TheContainerCutOffIsTheFirstSettingParsedOrZero()
        {
            var service = new CommonService();
            // Starts from no MaxContainerCutOffID settings at all, so the first check sees the
            // empty case.
            foreach (PrepAdminSO old in service.PrepAdminSearch(new WCFSearchParameter { SearchStrings = new[] { "MaxContainerCutOffID", null } }))
                service.DeletePrepAdmin(old);
            // With no setting, the cut-off reads as 0.
            Assert.Equal(0, service.GetMaxContainerCutOffID());
            // " 25 " is read as 25, so surrounding spaces are tolerated.
            PrepAdminSO setting = service.InsertPrepAdmin(new PrepAdminSO { PrepKey = "MaxContainerCutOffID", PrepValue = " 25 ", LocationID = 1 });
            Assert.Equal(25, service.GetMaxContainerCutOffID());
            setting.PrepValue = "12a";
            service.UpdatePrepAdmin(setting);
            // "12a" is not a whole number and reads as 0, not as 12 and not as an exception.
            Assert.Equal(0, service.GetMaxContainerCutOffID());
        }

        [Fact]
        public void AJobIsPutInOvensAndTakenOutOfAll()
        {
            var service = new CommonService();
            long job = DateTime.Now.Ticks % 1000000000;
            // The oven list {1, 2, 2} stores three rows, so duplicate oven ids are not merged. The
            // next job's single row is there to show removal stays within one job.
            service.InsertJobToOvens(job, new List<int> { 1, 2, 2 });
            service.InsertJobToOvens(job + 1, new List<int> { 1 });
            var ovens = new JobToOvenDataController();
            Assert.Equal(3, ovens.GetAll().Count(o => o.JobID == job));
            // Removal clears every oven row of the job and leaves the neighbouring job's row
            // untouched.
            service.RemoveJobFromAllOvens(job);
            Assert.DoesNotContain(ovens.GetAll(), o => o.JobID == job);
            Assert.Single(ovens.GetAll(), o => o.JobID == job + 1);
        }

        [Fact]
        public void DepartmentsAreKeptUnderTheirPluralKey()
        {
            var service = new CommonService();
            // The key property is DepartmentsID; two inserts get distinct ids, and a lookup by one
            // returns that department.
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
            // The ids are passed out of order, with an unknown -5 among them. The unknown id is
            // ignored and both templates come back; they are sorted because return order is not
            // asserted.
            Assert.Equal(new[] { "A", "B" }, service.GetManyReportTemplatesByReportTemplateIDs(new List<int> { b.ReportTemplateID, a.ReportTemplateID, -5 }).Select(t => t.Description).OrderBy(d => d));
        }

        [Fact]
        public void PdfLabelsPrintOnePagePerRecordAndCopyWithTagsFilled()
        {
            var service = new CommonService();
            // The template's SQL turns '@ParamValue' into one row per comma-separated record. Each
            // row's columns then fill the #-tags in HtmlTemplate, so record 7 prints "Label Batch
            // 7".
            ReportTemplateSO template = service.InsertReportTemplate(new ReportTemplateSO
            {
                Description = "Label", Active = true,
                SqlQuery = "select 'Job' as \"BelongsTo\", v as \"RecordID\", 'Batch ' || v as \"Name\" from unnest(string_to_array('@ParamValue', ',')) v",
                HtmlTemplate = "<p>Label #Name</p>"
            });
            // A random label type keeps this setting apart from any other setting at location 1
            // and work type 1. Width and height are set because PDF output is sized from them.
            int labelType = (int)(DateTime.Now.Ticks % 100000000);
            new LabelSettingDataController().InsertOne(new LabelSetting { LocationID = 1, WorkTypeID = 1, LabelTypeID = labelType, ReportTemplateID = template.ReportTemplateID, Active = true, Width = 2m, Height = 1m });

            // Two copies of two records give four pages.
            byte[] pdf = service.GetPdfLabel(1, 1, labelType, template.ReportTemplateID, 2, "Job", new List<string> { "7", "8" });
            // Latin1 maps every byte to exactly one char and back. That lets Inflate recover the
            // original binary stream bytes from the matched text.
            string text = Encoding.Latin1.GetString(pdf);
            Assert.StartsWith("%PDF", text);
            // "[^s]" skips "/Type /Pages", the tree node, so only the leaf pages are counted.
            Assert.Equal(4, System.Text.RegularExpressions.Regex.Matches(text, @"/Type\s*/Page[^s]").Count);
            // Each stream body between "stream" and "endstream" is inflated and all the text is
            // joined. Bodies that are not zlib data add nothing.
            string content = string.Concat(System.Text.RegularExpressions.Regex.Matches(text, "stream\r?\n(.*?)endstream", System.Text.RegularExpressions.RegexOptions.Singleline)
                .Select(m => Inflate(Encoding.Latin1.GetBytes(m.Groups[1].Value))));
            Assert.Contains("Label Batch 7", content);
            Assert.Contains("Label Batch 8", content);
            // Label type + 1 has no label setting, so no PDF is produced and the result is null.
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
            // The printer template frames the lines. "~@Line1#~" is the header and
            // "^XA^FD@Line1#^FS@Line2#^XZ" is the body. @LineN# is replaced by line N of the label
            // template.
            ReportTemplateSO printer = service.InsertReportTemplate(new ReportTemplateSO { Description = "~@Line1#~", ReportFormat = "^XA^FD@Line1#^FS@Line2#^XZ", Active = true });
            int labelType = (int)(DateTime.Now.Ticks % 100000000);
            // The only setting is stored under location 99999 and work type 4. The call below asks
            // for location 2 and still finds it.
            new LabelSettingDataController().InsertOne(new LabelSetting { LocationID = 99999, WorkTypeID = 4, LabelTypeID = labelType, ReportTemplateID = template.ReportTemplateID, Active = true });

            string zpl = service.GetZPLLabel(2, 4, labelType, template.ReportTemplateID, printer.ReportTemplateID, 2, "Job", new List<string> { "7", "8" }, null);
            // Traced for record 7: the header becomes "~C7~" and the body "^XA^FDBatch: B7^FS^XZ",
            // with @Line2# empty because there is no second line. Each block repeats for two
            // copies, then record 8 follows.
            Assert.Equal("~C7~^XA^FDBatch: B7^FS^XZ~C7~^XA^FDBatch: B7^FS^XZ~C8~^XA^FDBatch: B8^FS^XZ~C8~^XA^FDBatch: B8^FS^XZ", zpl);
            // A printer template id of -1 finds no template, so the result is null rather than
            // unframed lines.
            Assert.Null(service.GetZPLLabel(2, 4, labelType, template.ReportTemplateID, -1, 1, "Job", new List<string> { "7" }, null));
        }

        /// <summary>
        /// Inflates one PDF stream body as zlib data, because ZLibStream expects the two-byte zlib
        /// header that PDF Flate streams carry. A body that is not zlib, such as an image or font,
        /// raises InvalidDataException, and this returns "" so a caller scanning every stream can
        /// go on.
        /// </summary>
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
            // Runs the insert procedure through the generic SQL path. The doubled quote in the
            // name is SQL escaping, so the stored name has one apostrophe.
            string sql = "exec dbo.InsertLoginHistory @UserName='o''brien', @LocationId=3, @LoginDateTime='2026-12-01 08:30:00', @ComputerName='PC1'";
            // The procedure returns the new id in one column, read here under the name "ID".
            long first = Convert.ToInt64(ilsql.GenericSearchILSQL(new WCFSearchParameter { SearchStrings = new[] { "ID" }, SearchObjects = new object[] { "", "", sql } }).Single().Results[0]);
            // The same call with an empty login time is still accepted and yields a later id.
            long second = Convert.ToInt64(ilsql.GenericSearchILSQL(new WCFSearchParameter { SearchStrings = new[] { "ID" }, SearchObjects = new object[] { "", "", sql.Replace("'2026-12-01 08:30:00'", "''") } }).Single().Results[0]);
            Assert.True(second > first);
            var rows = new ILSqlDataController().ExecuteQuery("select username, logindatetime from loginhistory where loginhistoryid = " + first, null);
            Assert.Equal("o'brien", rows.Single().Results[0]);
            // The first login's time is stored as given, to the second.
            Assert.Equal(new DateTime(2026, 12, 1, 8, 30, 0), rows.Single().Results[1]);
        }

        [Fact]
        public void UnitsOfACategoryComeFromTheirUnitTypeName()
        {
            // The unit type name is made unique so that the procedure, which finds units by their
            // type's name, sees only this test's units.
            string category = Unique("Unit Container ");
            var unitType = new UnitTypeService().InsertUnitType(new UnitTypeSO { UnitTypeName = category });
            var service = new CommonService();
            service.InsertUnit(new UnitSO { UnitName = "Litre", UnitAbbreviation = "L", Active = true, LocationID = 2, UnitTypeID = unitType.UnitTypeID });
            // An inactive unit under the same type; the Single below shows it is left out.
            service.InsertUnit(new UnitSO { UnitName = "Old", UnitAbbreviation = "O", Active = false, LocationID = 2, UnitTypeID = unitType.UnitTypeID });
            string sql = string.Format("exec GetUnitByCategoryName @categoryName = '{0}'", category);
            // The results follow these names in order, so slot 2 is the abbreviation and slot 4
            // the type id. The names must match the procedure's columns as spelled.
            var rows = service.GenericSearchILSQL(new WCFSearchParameter { SearchStrings = new[] { "UnitID", "LocationID", "UnitAbbrevation", "UnitName", "UnitTypeID" }, SearchObjects = new object[] { "", "", sql } });
            Assert.Equal("L", (string)rows.Single().Results[2]);
            Assert.Equal(unitType.UnitTypeID, (int)rows.Single().Results[4]);
        }

        [Fact]
        public void LabelHazardDataComesFromTheSamplesProductAndGrade()
        {
            ProductSO product = new ProductService().InsertProduct(new ProductSO { ProductName = Unique("Coal"), UNNumber = "UN1361", Active = true });
            var hazards = new HazardObjectService();
            // Three hazards are linked to the product, and the third is inactive. Only the first
            // carries a severity.
            hazards.InsertHazardObject(new HazardObjectSO { HazardID = 5, Severity = "Danger", BelongsTo = "Product", RecordID = product.ProductID.ToString(), Active = true });
            hazards.InsertHazardObject(new HazardObjectSO { HazardID = 2, BelongsTo = "Product", RecordID = product.ProductID.ToString(), Active = true });
            hazards.InsertHazardObject(new HazardObjectSO { HazardID = 9, BelongsTo = "Product", RecordID = product.ProductID.ToString(), Active = false });
            var samples = new SampleDataController();
            // Only the first sample has a product. The second checks that a sample without one
            // yields no row.
            long withProduct = samples.InsertOne(new Sample { ProductID = product.ProductID, ClientSampleNo = "A" }).SampleID;
            long without = samples.InsertOne(new Sample { ClientSampleNo = "B" }).SampleID;

            // One row per sample: BelongsTo, RecordID, the product's UN number, a severity, and
            // six hazard slots.
            string[] columns = { "BelongsTo", "RecordID", "UNNumber", "Severity", "HZ1", "HZ2", "HZ3", "HZ4", "HZ5", "HZ6" };
            // The record ids go in as one comma-separated text argument.
            var rows = new ILSqlDataController().ExecuteQuery(string.Format("EXEC [GetProductAndGradeHazardDataForLabelPrinting] '{0}','{1}'", "Sample", withProduct + "," + without), columns);
            object[] row = rows.Single().Results;
            // The hazards fill HZ1 and HZ2 in insert order (5 then 2), the inactive 9 is left out,
            // and unused slots are 0. RecordID comes back as text.
            Assert.Equal(new object[] { "Sample", withProduct.ToString(), "UN1361", "Danger", 5, 2, 0, 0, 0, 0 }, row);
            // The same id under BelongsTo 'Job' matches nothing.
            Assert.Empty(new ILSqlDataController().ExecuteQuery("EXEC [GetProductAndGradeHazardDataForLabelPrinting] 'Job','" + withProduct + "'", columns));
        }

        [Fact]
        public void PreviousSamplesAreTheLastThreeOfTheWorkTypeAndTerminalBeforeTheDate()
        {
            var jobs = new JobDataController();
            var samples = new SampleDataController();
            int terminal = (int)(DateTime.Now.Ticks % 100000000);
            // The two jobs share the random terminal but differ in work type, so only the first
            // job's samples qualify.
            long job = jobs.InsertOne(new Job { WorkTypeID = 7, TerminalID = terminal }).JobID;
            long other = jobs.InsertOne(new Job { WorkTypeID = 8, TerminalID = terminal }).JobID;
            // Five samples dated the 1st to the 5th of one month; ids[2] is S3.
            var ids = Enumerable.Range(1, 5).Select(d => samples.InsertOne(new Sample { JobID = job, ClientSampleNo = "S" + d, SampleingDate = new DateTime(2026, 11, d) }).SampleID).ToList();
            // This other-work-type sample falls on the 4th; it must not appear.
            samples.InsertOne(new Sample { JobID = other, ClientSampleNo = "X", SampleingDate = new DateTime(2026, 11, 4) });
            string sql = string.Format("exec dbo.GetLastThreeSamplesByBunkerDate @workTypeID=7, @terminalID={0}, @bunkerDateTo='2026-11-04 12:00:00', @excludeSampleID={1}, @divisionID=0", terminal, ids[2]);
            var rows = new ILSqlDataController().ExecuteQuery(sql, new[] { "SampleID", "ClientSampleNo", "JobID" });
            // With a cut-off at noon on the 4th and S3 excluded, the candidates are S4, S2 and S1
            // (S5 is after the cut-off). They come newest first, at most three.
            Assert.Equal(new[] { "S4", "S2", "S1" }, rows.Select(r => (string)r.Results[1]));
        }

        [Fact]
        public void SampleContainersRegimesAndSubsetsAreFoundByTheirFieldsIds()
        {
            var samples = new SampleDataController();
            // StatusID 0 is set explicitly; the subset procedure below is expected to return this
            // sample.
            long sample = samples.InsertOne(new Sample { ClientSampleNo = "Sub", StatusID = 0 }).SampleID;
            int type = new ContainerTypeDataController().InsertOne(new ContainerType { ContainerTypeDescription = "Bag", Active = true }).ContainerTypeID;
            long container = new SampleContainerDataController().InsertOne(new SampleContainer { SampleID = sample, ContainerTypeID = type, Capacity = 5m, SealNumber = "S1" }).SampleContainerID;
            var regimes = new JobStorageRegimeDataController();
            regimes.InsertOne(new JobStorageRegime { SampleID = sample, Comments = "by sample" });
            // One regime hangs directly on the sample, and one is attached through
            // BelongsTo/RecordID to the container.
            regimes.InsertOne(new JobStorageRegime { BelongsTo = "SampleContainer", RecordID = container.ToString(), Comments = "by container" });
            new ObjectLockingService().InsertObjectLocking(new ObjectLockingSO { BelongsTo = "Sample", RecordID = sample, ProgramName = "SampleManager", IsLocked = true, LockedBy = "ann" });
            var ilsql = new ILSqlDataController();

            var containers = ilsql.ExecuteQuery(string.Format("EXEC [dbo].[GetSampleContainerBySampleIDs] @field = 'SampleID' , @iDs = '{0}'", sample), new[] { "SampleContainerID", "ContainerTypeDescription", "SealNumber" });
            // The container is joined to its type's description. The id comes back as long.
            Assert.Equal(new object[] { (long)container, "Bag", "S1" }, containers.Single().Results);
            // With @field set to anything but SampleID, such as 'Description', the procedure
            // returns no rows.
            Assert.Empty(ilsql.ExecuteQuery(string.Format("EXEC [dbo].[GetSampleContainerBySampleIDs] @field = 'Description' , @iDs = '{0}'", sample), null));

            string[] comments = { "Comments" };
            Assert.Equal("by sample", ilsql.ExecuteQuery(string.Format("EXEC [dbo].[GetManyJobStorageRegimeByFieldIDs] @fieldName = 'SampleID' , @itemIDs = '{0}'", sample), comments).Single().Results[0]);
            // Searching by SampleContainerID finds the regime attached through BelongsTo and
            // RecordID. The leading 0 in '0,id' matches nothing and causes no error.
            Assert.Equal("by container", ilsql.ExecuteQuery(string.Format("EXEC [dbo].[GetManyJobStorageRegimeByFieldIDs] @fieldName = 'SampleContainerID' , @itemIDs = '0,{0}'", container), comments).Single().Results[0]);

            var subset = ilsql.ExecuteQuery(string.Format("EXEC [dbo].[GetManySampleSubsetsBySampleIDs] @sampleIDs = '{0}'", sample), new[] { "ClientSampleNo", "IsLocked", "LockedBy" });
            // A subset row reports the sample's lock state and who holds the lock, taken from the
            // object lock inserted above.
            Assert.Equal(new object[] { "Sub", true, "ann" }, subset.Single().Results);
        }

        [Fact]
        public void XmlListsAreBuiltWithAddedBracketsAndRefuseMissingNames()
        {
            // Each value is wrapped in the element named by the second argument on its own line,
            // inside the root element. "<Id>" works with its angle brackets already present. The
            // line break is Environment.NewLine.
            Assert.Equal("<Items>\r\n<Id>1</Id>\r\n<Id>2</Id>\r\n</Items>\r\n".Replace("\r\n", Environment.NewLine),
                HelperMethods.XMLStringBuilder("Items", "<Id>", new List<long> { 1, 2 }));
            // An empty root name raises exactly System.Exception, not a subtype.
            Assert.Throws<Exception>(() => HelperMethods.XMLStringBuilder("", "Id", new List<string>()));
        }

        [Fact]
        public void JsonQueriesComeBackGZippedPlainOrManyAndAnUnknownOneFails()
        {
            // A known query mode name. The JSON search methods take a mode plus a query, and an
            // unknown mode fails.
            const string mode = "LabelPrinting.HtmlTemplatePrinting";
            var service = new CommonService();
            // GenericSearchByJson and SearchByJsonQuery return gzipped UTF-8 JSON of the rows.
            // Spaces are removed because serializer spacing is not part of the rule.
            Assert.Equal("[{\"a\":1}]", Gunzip(service.GenericSearchByJson(mode, "select 1 as a")).Replace(" ", ""));
            Assert.Equal("[{\"a\":1}]", Gunzip(service.SearchByJsonQuery("select 1 as a")).Replace(" ", ""));
            // With an empty query, the uncompressed variant returns the empty array "[]".
            Assert.Equal("[]", service.GenericSearchByJsonWithoutCompression(mode, ""));
            // The multiple-result variant returns one gzipped JSON payload per result set; one
            // SELECT gives one.
            Assert.Equal("[{\"b\":\"x\"}]", Gunzip(service.GenericSearchMultipleResultsByJson(mode, "select 'x' as b").Single()).Replace(" ", ""));
            // An unknown mode through the Host gives code 1.
            Assert.Equal(1, Host("CommonService", "GenericSearchByJson", "\"NoSuchQuery.Mode\"", "\"{}\"").Item1);
            // Search throws ArgumentException for a mode it cannot use.
            Assert.Throws<ArgumentException>(() => JsonDataService.Search<object>("not a mode", "{}"));
        }

        /// <summary>
        /// Decompresses a gzip payload and reads it as UTF-8.
        /// </summary>
        private static string Gunzip(byte[] data)
        {
            using (var input = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var reader = new StreamReader(input, Encoding.UTF8))
                return reader.ReadToEnd();
        }
        #endregion

        #region Labels of jobs, bundles and storage items; the data item wrappers
        /// <summary>
        /// The seed starts at a multiple of ten below one hundred million, taken from the clock, so
        /// successive runs use different id ranges that still fit in int.
        /// </summary>
        private static int seed = (int)(DateTime.Now.Ticks % 10000000) * 10;
        /// <summary>
        /// Interlocked.Increment hands each caller a distinct value even when tests run
        /// concurrently. The values serve as fresh locations, terminals and note types.
        /// </summary>
        private static int Next() { return System.Threading.Interlocked.Increment(ref seed); }

        /// <summary>Runs the Host with each argument given as JSON and returns its JSON output.</summary>
        private static JToken Run(string service, string operation, params object[] args)
        {
            // Each argument is serialized with Json.NET before the Host sees it. Null becomes
            // "null", strings gain quotes, and lists and tuples become JSON arrays and objects.
            // HostJson's parsed output is returned.
            return HostJson(new[] { service, operation }.Concat(args.Select(a => Newtonsoft.Json.JsonConvert.SerializeObject(a))).ToArray());
        }

        private static long NewJob(int location, int workType = 3, int terminal = 0)
        {
            // JobName is unique per call; work type and terminal default to 3 and 0.
            return new JobService().InsertJob(new JobSO { LocationID = location, WorkTypeID = workType, TerminalID = terminal, JobName = Unique("J") }).JobID;
        }

        private static long NewSample(long job, string no, int status = 1, DateTime? taken = null)
        {
            // Status 1 is the default. Callers pass another status (99) to make a sample that
            // label printing leaves out.
            return new SampleService().InsertSample(new SampleSO { JobID = job, ClientSampleNo = no, StatusID = status, SampleingDate = taken }).SampleID;
        }

        /// <summary>A label type printed with a template whose rows are the records listed in the given parameter, at the location and work type.</summary>
        private static int NewLabelType(int location, string html, string sql, decimal? width = null, decimal? height = null)
        {
            // Creates a new label type, a report template holding the given HTML and SQL, and a
            // setting that ties them together at the location under work type 3. Callers that
            // print with the returned type must ask for work type 3.
            int labelType = new LabelTypeService().InsertLabelType(new LabelTypeSO { LabelTypeName = Unique("L"), Active = true }).LabelTypeID;
            int template = new CommonService().InsertReportTemplate(new ReportTemplateSO { Description = "L", ReportFormat = "#Name", Active = true, HtmlTemplate = html, SqlQuery = sql }).ReportTemplateID;
            new LabelSettingService().InsertLabelSetting(new LabelSettingSO { LocationID = location, WorkTypeID = 3, LabelTypeID = labelType, ReportTemplateID = template, Active = true, Width = width, Height = height });
            return labelType;
        }

        private const string RecordsOf = "select 'Sample' as \"BelongsTo\", v as \"RecordID\", 'S' || v as \"Name\" from unnest(string_to_array('@ParamValue', ',')) v where v <> ''";

        /// <summary>The text lines of a PDF's pages, in order.</summary>
        private static string[] LabelTexts(JToken pdf)
        {
            // Decodes the base64 PDF carried in a JSON string token.
            return LabelTexts(Convert.FromBase64String(pdf.Value<string>()));
        }

        private static string[] LabelTexts(byte[] pdf)
        {
            string text = Encoding.Latin1.GetString(pdf);
            // Each stream body is inflated and every "(...)Tj" text operator's operand is taken,
            // in stream order, which follows page order. One label's line is one element of the
            // result.
            return System.Text.RegularExpressions.Regex.Matches(text, "stream\r?\n(.*?)endstream", System.Text.RegularExpressions.RegexOptions.Singleline)
                .SelectMany(m => System.Text.RegularExpressions.Regex.Matches(Inflate(Encoding.Latin1.GetBytes(m.Groups[1].Value)), @"\((.*?)\)Tj").Select(t => t.Groups[1].Value)).ToArray();
        }

        [Fact]
        public void HostPrintsAJobsLabelsForItsLiveSamplesTheirContainersAndBundles()
        {
            // A fresh location, so the new label setting is the only one the job's printing can
            // find.
            int location = Next();
            long job = NewJob(location);
            long a = NewSample(job, "A"), b = NewSample(job, "B");
            // A third sample with status 99, which the expected output shows is not printed.
            NewSample(job, "Gone", 99);
            long box = new SampleContainerService().InsertSampleContainer(new SampleContainerSO { SampleID = a, ContainerTypeID = 1 }).SampleContainerID;
            int labelType = NewLabelType(location, "<p>Label #Name</p>", RecordsOf);

            // A null sample list prints every live sample of the job, A then B.
            Assert.Equal(new[] { "Label S" + a, "Label S" + b }, LabelTexts(Run("CommonService", "GeneratePDFLabelForJob", job, null, labelType, false, "Sample", "")));
            // A given sample list narrows the labels to those samples.
            Assert.Equal(new[] { "Label S" + b }, LabelTexts(Run("CommonService", "GeneratePDFLabelForJob", job, new[] { b }, labelType, false, "Sample", "")));
            // With BelongsTo "SampleContainer", the records printed are the job's containers, so
            // the label shows the container id.
            Assert.Equal(new[] { "Label S" + box }, LabelTexts(Run("CommonService", "GeneratePDFLabelForJob", job, null, labelType, false, "SampleContainer", "")));
            // Each bundle is (job, bundle name, sample ids, record ids). The first resolves its
            // sample's containers, and the second names record 77 outright.
            var bundles = new List<Tuple<long, string, List<long>, List<string>>>
            {
                Tuple.Create(job, "B1", new List<long> { a }, (List<string>)null),
                Tuple.Create(job, "B2", (List<long>)null, new List<string> { "77" })
            };
            // One PDF is produced per bundle, each holding a single label.
            Assert.Equal(new[] { "Label S" + box, "Label S77" }, Run("CommonService", "GeneratePDFLabelForJobBundle", bundles, labelType, false, "SampleContainer", "UTC").Select(p => LabelTexts(p).Single()));
        }

        [Fact]
        public void HostPrintsVariousLabelsByLabelSettingOrGivenTemplateAndRefusesWhenNoneIsFound()
        {
            int location = Next();
            // Width 2 and height 1 size each page; the MediaBox check below shows the result in
            // points.
            int labelType = NewLabelType(location, "<p>Label #Name</p>", RecordsOf, 2m, 1m);
            // The template id of the only setting at this location, used to show that an explicit
            // template prints the same as the setting's own.
            int template = new LabelSettingService().GetLabelSettingsByLocationID(location).Single().ReportTemplateID;
            // Each tuple is (label type, template id, comma-separated records). A template of 0
            // lets the label setting choose the template.
            var labels = new List<Tuple<int, int, string>> { Tuple.Create(labelType, 0, "7,8"), Tuple.Create(labelType, template, "9") };

            JToken pdf = Run("CommonService", "GetVariousPDFLable", location, 3, 2, "Sample", labels, "UTC");
            // Two copies of records 7 and 8 from the first tuple, then of 9 from the second,
            // printed in that order.
            Assert.Equal(new[] { "Label S7", "Label S7", "Label S8", "Label S8", "Label S9", "Label S9" }, LabelTexts(pdf));
            // 2 × 72 and 1 × 72 give a 144 by 72 point page, so width and height are read in
            // inches.
            Assert.Contains("MediaBox[0 0 144 72]", Encoding.Latin1.GetString(Convert.FromBase64String(pdf.Value<string>())));
            // A label type with no setting makes the whole Host call fail with code 1.
            var (code, _) = Host("CommonService", "GetVariousPDFLable", location.ToString(), "3", "1", "\"Sample\"", "[{\"Item1\":" + (labelType + 1000) + ",\"Item2\":" + template + ",\"Item3\":\"9\"}]", "\"UTC\"");
            Assert.Equal(1, code);

            // A list value is joined with commas into '@ParamValue', so it prints records 4 and 5.
            var values = new Dictionary<string, object> { { "@ParamValue", new List<string> { "4", "5" } } };
            Assert.Equal(new[] { "Label S4", "Label S5" }, LabelTexts(Run("CommonService", "GetPdfLabelWithMultipleParams", location, 3, labelType, template, 1, "Sample", values)));
            var quoted = new Dictionary<string, object> { { "@ParamValue", "O'Hara" } };
            // A value with an apostrophe still prints, both from the parameter dictionary and from
            // the various-label list, so it is placed into the SQL literal without breaking it.
            Assert.Equal(new[] { "Label SO'Hara" }, LabelTexts(Run("CommonService", "GetPdfLabelWithMultipleParams", location, 3, labelType, template, 1, "Sample", quoted)));
            Assert.Equal(new[] { "Label SO'Hara" }, LabelTexts(Run("CommonService", "GetVariousPDFLable", location, 3, 1, "Sample", new List<Tuple<int, int, string>> { Tuple.Create(labelType, 0, "O'Hara") }, "UTC")));
            // Called directly, an unknown label type returns null instead of throwing.
            Assert.Null(new CommonService().GetPdfLabelWithMultipleParams(location, 3, labelType + 1000, template, 1, "Sample", values));
        }

        [Fact]
        public void HostPrintsStorageItemLabelsGZippedOnePerRecordOrPerUniqueRecordInParallel()
        {
            int location = Next();
            // This template reads '@ParamValue2' and yields two rows per storage item, each with
            // its own UniqueRecordID, such as "21-1" and "21-2".
            int labelType = NewLabelType(location, "<p>Box #Name</p>",
                "select 'Sample' as \"BelongsTo\", v as \"RecordID\", v || '-' || n as \"UniqueRecordID\", 'I' || v || '/' || n as \"Name\" from unnest(string_to_array('@ParamValue2', ',')) v, generate_series(1, 2) n");
            // Each operation returns base64 of a gzipped PDF. This unwraps it and returns its text
            // lines.
            Func<string, string[]> print = op =>
            {
                var pdf = new MemoryStream();
                using (var input = new GZipStream(new MemoryStream(Convert.FromBase64String(Run("CommonService", op, 1, location, 3, new[] { "21", "22" }, labelType, false, "UTC").Value<string>())), CompressionMode.Decompress))
                    input.CopyTo(pdf);
                return LabelTexts(pdf.ToArray());
            };
            // The plain operation prints one label per record, using the first row for each: I21/1
            // and I22/1.
            Assert.Equal(new[] { "Box I21/1", "Box I22/1" }, print("GeneratePDFSampleLabelsByStorageItemIDs"));
            // The parallel operation prints one label per unique record, so all four rows appear,
            // still in record order.
            Assert.Equal(new[] { "Box I21/1", "Box I21/2", "Box I22/1", "Box I22/2" }, print("GeneratePDFSampleLabelsByStorageItemIDsParallel"));
            // An empty id list yields null rather than an empty PDF.
            Assert.Null(new CommonService().GeneratePDFSampleLabelsByStorageItemIDs(1, location, 3, new List<string>(), labelType, false, "UTC"));
        }

        [Fact]
        public void HostGathersAJobsReportDataWithPreviousSamplesTemplateSpecsAndComments()
        {
            int terminal = Next();
            // Two jobs at the same random terminal and work type; the samples of the earlier one
            // are the candidates for previous samples.
            long job = NewJob(1, 3, terminal), earlier = NewJob(1, 3, terminal);
            long a = NewSample(job, "A"), b = NewSample(job, "B");
            NewSample(earlier, "P1", 1, new DateTime(2026, 11, 1));
            NewSample(earlier, "P2", 1, new DateTime(2026, 11, 2));
            new TestService().InsertTest(new TestSO { JobID = job, SampleID = a, SuiteID = 7 });
            long result = new ResultService().InsertResult(new ResultSO { JobID = job, SampleID = a }).ResultID;
            new ResultSpecService().InsertResultSpec(new ResultSpecSO { ResultID = result, SpecName = "Main" });
            int spec = new SpecService().InsertSpec(new SpecSO { SpecName = "Main" }).SpecID, template = new SpecService().InsertSpec(new SpecSO { SpecName = "Tmpl" }).SpecID;
            new SampleToSpecService().InsertSampleToSpec(new SampleToSpecSO { SpecID = spec, SampleID = a, JobID = job });
            new LinkTableService().InsertLinkTable(new LinkTableSO { Source = "Spec", SourceID = spec.ToString(), Target = "TemplateSpec", TargetID = template.ToString(), Active = true });
            // The comments are keyed "Sample:{id}" and "Job:{id}" to match the patterns passed
            // below.
            new ReportingCommentService().InsertReportingComment(new ReportingCommentSO { BelongsTo = "Sample:" + b, Comment = "on B" });
            new ReportingCommentService().InsertReportingComment(new ReportingCommentSO { BelongsTo = "Job:" + job, Comment = "on job" });

            // The last argument lists BelongsTo patterns, with {SampleID} and {JobID} filled per
            // sample and job to find reporting comments.
            JToken data = Run("DataItemWrapperService", "GetReportDataItemByJobID", job, 3, terminal, new DateTime(2026, 12, 1), 0, new[] { "Sample:{SampleID}", "Job:{JobID}" });
            // Previous samples come newest first by sampling date.
            Assert.Equal(new[] { "P2", "P1" }, data["PreviousSampleSOList"].Select(s => s.Value<string>("ClientSampleNo")));
            // The spec linked to the sample has a Spec-to-TemplateSpec link, so its template spec
            // is attached under TemplateSpecSOs.
            Assert.Equal("Tmpl", data["SpecSOList"].Single()["TemplateSpecSOs"].Single().Value<string>("SpecName"));
            Assert.Equal(result, data["ResultSpecSOList"].Single().Value<long>("ResultID"));
            // Both comment patterns resolved: B's sample comment and the job comment.
            Assert.Equal(new[] { "on B", "on job" }, data["ReportingCommentSOList"].Select(c => c.Value<string>("Comment")));
            Assert.Single(data["TestSOList"]);
        }

        [Fact]
        public void HostGathersTheOnpReportDataOfTheJobsDivisionAndLocationLeavingOutWhatIsExcluded()
        {
            int location = Next();
            long job = NewJob(location), other = NewJob(location);
            NewSample(job, "A");
            var reports = new ReportingTemplateService();
            // Templates and email templates exist in divisions 1 and 2 at one location; only
            // division 1's are expected back.
            reports.InsertReportingTemplate(new ReportingTemplateSO { DivisionID = 1, LocationID = location, Active = true, ReportTemplateName = "Local" });
            reports.InsertReportingTemplate(new ReportingTemplateSO { DivisionID = 2, LocationID = location, Active = true, ReportTemplateName = "Other division" });
            new EmailTemplateService().InsertEmailTemplate(new EmailTemplateSO { DivisionID = 1, LocationID = location, Active = true, TemplateName = "Mail" });
            new EmailTemplateService().InsertEmailTemplate(new EmailTemplateSO { DivisionID = 2, LocationID = location, Active = true, TemplateName = "Mail 2" });
            int acme = new ClientService().InsertClient(new ClientSO { ClientName = "Acme", Active = true }).ClientID;
            new JobClientService().InsertJobClient(new JobClientSO { JobID = job, ClientID = acme });
            // The other job's client must not appear in this job's client list.
            new JobClientService().InsertJobClient(new JobClientSO { JobID = other, ClientID = new ClientService().InsertClient(new ClientSO { ClientName = "Else", Active = true }).ClientID });
            var batches = new ReportBatchEventService();
            batches.InsertReportBatchEvent(new ReportBatchEventSO { BelongsTo = "Job", RecordID = (int)job, Active = true, Title = "First" });
            // The id of the second batch event, which the report event below is attached to.
            int latest = batches.InsertReportBatchEvent(new ReportBatchEventSO { BelongsTo = "Job", RecordID = (int)job, Active = true, Title = "Second" }).ReportBatchEventID;
            batches.InsertReportBatchEvent(new ReportBatchEventSO { BelongsTo = "Job", RecordID = (int)other, Active = true, Title = "Other job" });
            new ReportEventService().InsertReportEvent(new ReportEventSO { ReportBatchEventID = latest, Title = "Event" });
            new UserAuthenticationService().InsertUserToRole(new UserToRoleSO { UserName = "ann", LocationID = location, DivisionID = 1, Flags = 1, RoleID = 1, Active = true });
            var sets = new NameValueSetService();
            int orders = sets.InsertNameValueSet(new NameValueSetSO { NameValueSetName = "Orders", LocationID = location, NameValueSetTypeID = 12, Active = true }).NameValueSetID;
            // The details are inserted in reverse: "Second" has Sequance 2 and "First" has 1. The
            // result lists them by Sequance.
            sets.InsertNameValueSetDetail(new NameValueSetDetailSO { NameValueSetID = orders, NameValueSetDetailName = "Second", Sequance = "2" });
            sets.InsertNameValueSetDetail(new NameValueSetDetailSO { NameValueSetID = orders, NameValueSetDetailName = "First", Sequance = "1" });

            // Both operations must yield the same data, so each assertion runs against each.
            foreach (string operation in new[] { "GetONPReportDataItemByJobID", "GetONPReportDataItemByJobID_Seqiuencial" })
            {
                // The arguments are the job, 1, 1, and the location twice.
                JToken data = Run("DataItemWrapperService", operation, job, 1, 1, location, location);
                Assert.Contains(data["ReportingTemplateSOList"], t => t.Value<string>("ReportTemplateName") == "Local");
                Assert.DoesNotContain(data["ReportingTemplateSOList"], t => t.Value<string>("ReportTemplateName") == "Other division");
                Assert.Equal(new[] { "Mail" }, data["EmailTemplateSOList"].Select(t => t.Value<string>("TemplateName")).Where(n => n.StartsWith("Mail")));
                Assert.Equal(new[] { "Acme" }, data["ClientSOList"].Select(c => c.Value<string>("ClientName")));
                // Only this job's batch events are listed, in insert order.
                Assert.Equal(new[] { "First", "Second" }, data["ExistingReportBatchEventSOList"].Select(e => e.Value<string>("Title")));
                Assert.Equal("Event", data["ReportEventSOList"].Single().Value<string>("Title"));
                // The user given a role at this location and division 1 appears among the
                // signatures.
                Assert.Contains(data["SignatureSOList"], u => u.Value<string>("UserName") == "ann");
                Assert.Equal(new[] { "First", "Second" }, data["ReportOrderTemplateSOList"].Single(o => o.Value<int>("NameValueSetID") == orders)["NameValueSetDetailSOs"].Select(d => d.Value<string>("NameValueSetDetailName")));
            }
            // The sixth argument is null and the seventh names data items to leave out; those
            // lists come back null rather than empty.
            JToken without = Run("DataItemWrapperService", "GetONPReportDataItemByJobID", job, 1, 1, location, location, null, new[] { "Client", "ReportBatchEvent" });
            Assert.Equal(JTokenType.Null, without["ClientSOList"].Type);
            Assert.Equal(JTokenType.Null, without["ExistingReportBatchEventSOList"].Type);
        }

        [Fact]
        public void HostLoadsOnlyTheJobsReportsAndCrossStandardTemplatesAndTheDivisionsWorksheetReports()
        {
            int location = Next();
            long job = NewJob(location), other = NewJob(location);
            var reports = new ReportService();
            // Job reports: one active, one inactive, and one on another job; only the active one
            // of this job should load.
            reports.InsertJobReports(new JobReportsSO { JobID = job, LocationID = location, Active = true, Title = "Mine" });
            reports.InsertJobReports(new JobReportsSO { JobID = job, LocationID = location, Active = false, Title = "Gone" });
            reports.InsertJobReports(new JobReportsSO { JobID = other, LocationID = location, Active = true, Title = "Theirs" });
            var templates = new CrossStandardCalculationTemplateService();
            templates.InsertCrossStandardCalculationTemplate(new CrossStandardCalculationTemplateSO { JobID = (int)job, LocationID = location, Active = true, TemplateName = "Ours" });
            templates.InsertCrossStandardCalculationTemplate(new CrossStandardCalculationTemplateSO { JobID = (int)job, LocationID = location, Active = false, TemplateName = "Old" });
            templates.InsertCrossStandardCalculationTemplate(new CrossStandardCalculationTemplateSO { JobID = (int)other, LocationID = location, Active = true, TemplateName = "Theirs" });
            // Two work types in divisions 1 and 2. Their names are reused as the NameValueSet
            // names of the worksheet-report entries.
            string ours = Unique("WT"), theirs = Unique("WT");
            new WorkTypeService().InsertWorkType(new WorkTypeSO { WorkTypeName = ours, DivisionID = 1 });
            new WorkTypeService().InsertWorkType(new WorkTypeSO { WorkTypeName = theirs, DivisionID = 2 });
            var sets = new NameValueSetService();
            foreach (string name in new[] { ours, theirs })
            {
                int set = sets.InsertNameValueSet(new NameValueSetSO { NameValueSetName = name, NameValueSetTypeID = 10, LocationID = location, Active = true }).NameValueSetID;
                sets.InsertNameValueSetDetail(new NameValueSetDetailSO { NameValueSetID = set, NameValueSetDetailName = "WorksheetReport", Value1 = name });
            }

            Assert.Equal(new[] { "Mine" }, Run("DataItemWrapperService", "GetONPReportDataItemByJobID", job, 1, 1, location, location)["JobReportsSOList"].Select(r => r.Value<string>("Title")));
            Assert.Equal(new[] { "Ours" }, Run("DataItemWrapperService", "GetCommonDataItemByJobID", job, new[] { "CrossStandardCalculationTemplate" })["CrossStandardCalculationTemplateSOList"].Select(t => t.Value<string>("TemplateName")));
            // Only the division 1 work type's WorksheetReport entry is returned.
            JToken worksheets = Run("DataItemWrapperService", "GetSampleMamagerDataItemBySampleIDs", new[] { NewSample(job, "A") }, 1, location, new[] { "WorksheetReport" })["WorksheetReportNVSDetailSOList"];
            Assert.Contains(worksheets, d => d.Value<string>("Value1") == ours);
            Assert.DoesNotContain(worksheets, d => d.Value<string>("Value1") == theirs);
        }

        [Fact]
        public void OilProductsReportsLeaveOutTheExcludedSampleCategories()
        {
            long job = NewJob(Next());
            var op = new SampleOPService();
            // Two samples of the job; "Retain" is the category to be excluded.
            op.InsertSampleOP(new SampleOPSO { JobID = job, ClientSampleNo = "Keep", SampleCategory = "Cargo", StatusID = 1 });
            op.InsertSampleOP(new SampleOPSO { JobID = job, ClientSampleNo = "Drop", SampleCategory = "Retain", StatusID = 1 });
            var wrapper = new DataItemWrapperService();
            // With 3 and 3 as the second and third arguments, the "Retain" category is dropped by
            // both the parallel and sequential operations.
            Assert.Equal(new[] { "Keep" }, wrapper.GetONPReportDataItemByJobID(job, 3, 3, 1, 1, new List<string> { "Retain" }).SampleSOList.Select(s => s.ClientSampleNo));
            Assert.Equal(new[] { "Keep" }, wrapper.GetONPReportDataItemByJobID_Seqiuencial(job, 3, 3, 1, 1, new List<string> { "Retain" }).SampleSOList.Select(s => s.ClientSampleNo));
            // With 1 and 1 in those positions, the exclusion list has no effect and both samples
            // return.
            Assert.Equal(2, wrapper.GetONPReportDataItemByJobID(job, 1, 1, 1, 1, new List<string> { "Retain" }).SampleSOList.Count);
        }

        [Fact]
        public void HostLoadsOnlyTheRequestedDataItemsOfAJobPlainOrCompressed()
        {
            long job = NewJob(Next());
            long a = NewSample(job, "A");
            int scheme = new SchemeService().InsertScheme(new SchemeSO { SchemeName = "CV", Active = true }).SchemeID;
            new SchemeService().InsertSchemeElement(new SchemeElementSO { SchemeID = scheme, ElementID = 4, UnitID = 1 });
            new TestService().InsertTest(new TestSO { JobID = job, SampleID = a, SuiteID = scheme });
            var items = new[] { "Job", "Test", "Scheme", "SchemeElement" };

            // Only the named data items are loaded. SchemeElement follows the test's suite id to
            // the scheme's elements.
            JToken data = Run("DataItemWrapperService", "GetCommonDataItemByJobID", job, items);
            Assert.Equal(job, data["JobSO"].Value<long>("JobID"));
            Assert.Equal(scheme, data["SchemeSOList"].Single().Value<int>("SchemeID"));
            Assert.Equal(4, data["SchemeElementSOList"].Single().Value<int>("ElementID"));
            // Sample was not requested, so its list is null, not empty.
            Assert.Equal(JTokenType.Null, data["SampleSOList"].Type);
            // The compressed variant returns base64 of gzipped JSON. Asking only for Sample loads
            // the samples and leaves JobSO null.
            JObject unzipped = JObject.Parse(Gunzip(Convert.FromBase64String(Run("DataItemWrapperService", "GetCommonDataItemByJobIDCompressed", job, new[] { "Sample" }, null, null).Value<string>())));
            Assert.Equal("A", unzipped["SampleSOList"].Single().Value<string>("ClientSampleNo"));
            Assert.Equal(JTokenType.Null, unzipped["JobSO"].Type);
        }

        [Fact]
        public void HostLoadsABatchWithItsObjectsInSequenceTheirSamplesTestsAndCrmSamples()
        {
            long job = NewJob(Next());
            long a = NewSample(job, "A"), b = NewSample(job, "B");
            var categories = new SampleCategoryService();
            // An existing category named "crm", matched case-insensitively, is reused; otherwise
            // one is created. This way the test does not depend on whether the category already
            // exists.
            int crmCategory = (categories.GetAllSampleCategorys()?.FirstOrDefault(c => c.SampleCategoryName?.ToLower() == "crm")
                ?? categories.InsertSampleCategory(new SampleCategorySO { SampleCategoryName = "CRM", Active = true })).SampleCategoryID;
            long standard = new SampleService().InsertSample(new SampleSO { JobID = job, ClientSampleNo = "CRM-1", SampleCategoryID = crmCategory }).SampleID;
            long standardTest = new TestService().InsertTest(new TestSO { JobID = job, SampleID = standard }).TestID;
            long batch = new BatchService().InsertBatch(new BatchSO { Name = "B1", LocationID = 1 }).BatchID;
            // The batch objects are given sequence numbers out of insert order. The third is a
            // "StdCRMReference" whose ObjectID is a test id and whose SampleID is 0.
            new BatchObjectsService().InsertManyBatchObjects(new List<BatchObjectsSO>
            {
                new BatchObjectsSO { BatchID = batch, ObjectID = a, ObjectType = "Sample", SampleID = a, SequenceNo = 2 },
                new BatchObjectsSO { BatchID = batch, ObjectID = b, ObjectType = "Sample", SampleID = b, SequenceNo = 1 },
                new BatchObjectsSO { BatchID = batch, ObjectID = standardTest, ObjectType = "StdCRMReference", SampleID = 0, SequenceNo = 3 }
            });

            JToken data = Run("DataItemWrapperService", "GetCommonDataItemByBatchID", batch, new[] { "LoadAll" }, 1, 1);
            // Batch objects come back ordered by SequenceNo: b, a, then the reference with
            // SampleID 0.
            Assert.Equal(new long[] { b, a, 0 }, data["BatchObjectsSOList"].Select(o => o.Value<long>("SampleID")));
            Assert.Equal(new[] { a, b }, data["SampleSOList"].Select(s => s.Value<long>("SampleID")).OrderBy(i => i));
            // The reference is resolved through its test to the CRM sample, and that test appears
            // under SampleTests.
            JToken standardSample = data["StandardCRMSampleSOList"].Single();
            Assert.Equal("CRM-1", standardSample.Value<string>("ClientSampleNo"));
            Assert.Equal(standardTest, standardSample["SampleTests"].Single().Value<long>("TestID"));
            Assert.Equal("B1", data["BatchSO"].Value<string>("Name"));
        }

        [Fact]
        public void HostLoadsTheSampleManagersDataWithContainersRegimesLocksAndSubsets()
        {
            long job = NewJob(Next());
            long a = NewSample(job, "A"), b = NewSample(job, "B");
            long box = new SampleContainerService().InsertSampleContainer(new SampleContainerSO { SampleID = a, ContainerTypeID = 1 }).SampleContainerID;
            new StorageService().InsertJobStorageRegime(new JobStorageRegimeSO { JobID = job, SampleID = a, Comments = "keep" });
            new ObjectLockingService().InsertObjectLocking(new ObjectLockingSO { BelongsTo = "Sample", RecordID = b, ProgramName = "SampleManager", IsLocked = true, LockedBy = "ann" });

            // Loading by job with "LoadAll" brings the samples in ClientSampleNo order along with
            // their container, regime and lock.
            JToken manage = Run("DataItemWrapperService", "GetManageSampleDataItemByJobID", job, new[] { "LoadAll" }, 1, 1);
            Assert.Equal(new[] { "A", "B" }, manage["SampleSOList"].Select(s => s.Value<string>("ClientSampleNo")));
            Assert.Equal(box, manage["SampleContainerSOList"].Single().Value<long>("SampleContainerID"));
            Assert.Equal("keep", manage["JobStorageRegimeSOList"].Single().Value<string>("Comments"));
            Assert.Equal("ann", manage["SampleObjectLockingSOList"].Single().Value<string>("LockedBy"));

            var extras = new[] { "SubsetSample", "SampleJob", "Sample", "LockedObjects", "SampleContainer", "JobStorageRegime" };
            JToken byIds = Run("DataItemWrapperService", "GetSampleMamagerDataItemBySampleIDs", new[] { b }, 1, 1, extras);
            // B is locked, so its subset row reports IsLocked true. It has no container, so that
            // list is empty but present.
            Assert.True(byIds["SubsetSampleSOList"].Single().Value<bool>("IsLocked"));
            Assert.Equal(job, byIds["SampleJobSOList"].Single().Value<long>("JobID"));
            Assert.Empty(byIds["SampleContainerSOList"]);
            // A sample-type item such as "Sample_OCM" still lets the regime load for sample A.
            Assert.Equal("keep", Run("DataItemWrapperService", "GetSampleMamagerDataItemBySampleIDs", new[] { a }, 1, 1, new[] { "Sample_OCM", "JobStorageRegime" })["JobStorageRegimeSOList"].Single().Value<string>("Comments"));
            long foodJob = NewJob(Next());
            long food = new SampleFoodService().InsertSampleFood(new SampleFoodSO { JobID = foodJob, ClientSampleNo = "F" }).SampleID;
            long mmt = new SampleMMTService().InsertSampleMMT(new SampleMMTSO { JobID = foodJob, ClientSampleNo = "M" }).SampleID;
            // Food and MMT samples are found through their own item names, and their job is
            // resolved the same way.
            Assert.Equal(foodJob, Run("DataItemWrapperService", "GetSampleMamagerDataItemBySampleIDs", new[] { food }, 1, 1, new[] { "Sample_Food", "SampleJob" })["SampleJobSOList"].Single().Value<long>("JobID"));
            Assert.Equal(foodJob, Run("DataItemWrapperService", "GetSampleMamagerDataItemBySampleIDs", new[] { mmt }, 1, 1, new[] { "Sample_MMT", "SampleJob" })["SampleJobSOList"].Single().Value<long>("JobID"));
            JToken byJob = Run("DataItemWrapperService", "GetSampleMamagerDataItemByJobID", job, 1, 1, extras);
            // By job, the subset list covers both samples, A and B.
            Assert.Equal(2, byJob["SubsetSampleSOList"].Count());
            Assert.Equal(box, byJob["SampleContainerSOList"].Single().Value<long>("SampleContainerID"));
            JToken byList = Run("DataItemWrapperService", "GetSampleMamagerDataItemBySampleIDList", new[] { a, b }, new[] { "Sample", "Job", "ObjectLocking", "JobStorageRegime" });
            Assert.Equal(job, byList["SampleJobSOList"].Single().Value<long>("JobID"));
            Assert.Equal("keep", byList["JobStorageRegimeSOList"].Single().Value<string>("Comments"));
            Assert.Equal("keep", Run("DataItemWrapperService", "GetSampleMamagerDataItemBySampleIDList", new[] { a }, new[] { "SampleOP", "SampleOCM", "JobStorageRegime" })["JobStorageRegimeSOList"].Single().Value<string>("Comments"));
            // With a null item list, no property of the result is an array, so nothing is loaded.
            Assert.DoesNotContain(JObject.FromObject(new DataItemWrapperService().GetSampleMamagerDataItemBySampleIDList(new List<long> { a }, null)).Properties(), p => p.Value.Type == JTokenType.Array);
        }

        [Fact]
        public void HostGathersSubContractDataOfSourceSamplesTheirContainersTestsAndNotes()
        {
            long job = NewJob(Next());
            // "Copy" is the sub-contracted sample made from "Src"; the detail row inserted below
            // links the two.
            long source = NewSample(job, "Src"), copy = NewSample(job, "Copy");
            long box = new SampleContainerService().InsertSampleContainer(new SampleContainerSO { SampleID = source, ContainerTypeID = 1 }).SampleContainerID;
            new StorageService().InsertJobStorageRegime(new JobStorageRegimeSO { JobID = job, BelongsTo = "SampleContainer", RecordID = box.ToString(), Comments = "box" });
            long test = new TestService().InsertTest(new TestSO { JobID = job, SampleID = source, SuiteID = 7 }).TestID;
            new ResultService().InsertResult(new ResultSO { JobID = job, SampleID = source, TestID = test });
            int noteType = Next();
            // Two notes on the test with different note types; only the type passed below is kept.
            new NoteService().InsertNote(new NoteSO { BelongsTo = "Test." + test, NoteTypeID = noteType, NoteText = "send" });
            new NoteService().InsertNote(new NoteSO { BelongsTo = "Test." + test, NoteTypeID = noteType + 1, NoteText = "other" });
            long subContract = new SubContractService().InsertSubContract(new SubContractSO { SubContractNumber = "SC1" }).SubContractID;
            new SubContractSampleDetailService().InsertSubContractSampleDetail(new SubContractSampleDetailSO { SubContractID = subContract, SourceSampleID = source, SubContractSampleID = copy });

            // Sample data for the source samples includes their tests and containers.
            JToken sampleData = Run("DataItemWrapperService", "GetSubContractSampleDataItem", 1, 1, new[] { source });
            Assert.Equal(test, sampleData["AllSampleTestSOList"].Single().Value<long>("TestID"));
            Assert.Equal(box, sampleData["SampleContainerSOList"].Single().Value<long>("SampleContainerID"));
            // Extended data resolves the regime through the source sample's container, keeps notes
            // of the given type, and lists the jobs passed in.
            JToken extended = Run("DataItemWrapperService", "GetSubContractExtendedData", new[] { source }, noteType, new[] { job });
            Assert.Equal("box", extended["SubContractJobStorageRegimeSOList"].Single().Value<string>("Comments"));
            Assert.Equal("send", extended["SubContractTestNoteSOList"].Single().Value<string>("NoteText"));
            Assert.Equal(job, extended["SubContractJobSOList"].Single().Value<long>("JobID"));
            // Looking up by source sample yields the copy sample and its sub-contract.
            JToken details = Run("DataItemWrapperService", "GetManySubContractSampleDetailBySourceSampleIDs", new[] { source });
            Assert.Equal("Copy", details["SubContractSampleSOList"].Single().Value<string>("ClientSampleNo"));
            Assert.Equal("SC1", details["SubContractSOList"].Single().Value<string>("SubContractNumber"));
            // Creation data lists all samples of the given jobs and only the results of the given
            // tests.
            JToken creation = Run("DataItemWrapperService", "GetSubContractCreationData", new[] { job }, new[] { test }, new int[0]);
            Assert.Equal(2, creation["SampleSOList"].Count());
            Assert.Equal(source, creation["ResultSOList"].Single().Value<long>("SampleID"));
        }

        [Fact]
        public void HostGivesTheSubContractMasterDataOfTheLocationAndDivision()
        {
            int location = Next();
            // Next modulo 30000 plus 100 always fits in a short and stays at 100 or above.
            short division = (short)(Next() % 30000 + 100);
            int unitType = new UnitTypeService().InsertUnitType(new UnitTypeSO { UnitTypeName = "Unit Container" }).UnitTypeID;
            new CommonService().InsertUnit(new UnitSO { UnitName = "Litre", UnitAbbreviation = "L", Active = true, LocationID = location, UnitTypeID = unitType });
            new CommonService().InsertPrepAdmin(new PrepAdminSO { PrepKey = "SubContractor_Email", PrepValue = "lab@x", LocationID = location });
            // The same key at the next location must not appear in this location's list.
            new CommonService().InsertPrepAdmin(new PrepAdminSO { PrepKey = "SubContractor_Email", PrepValue = "far@x", LocationID = location + 1 });
            new EmailTemplateService().InsertEmailTemplate(new EmailTemplateSO { DivisionID = division, Active = true, TemplateName = "Send" });
            new CaveatService().InsertCaveat(new CaveatSO { DivisionID = division, CaveatType = "Sub Contract", CaveatCode = "SC", Active = true });
            // Only the "Sub Contract" caveat is expected back as a reason, not the "Report" one.
            new CaveatService().InsertCaveat(new CaveatSO { DivisionID = division, CaveatType = "Report", CaveatCode = "R", Active = true });
            new VendorService().InsertVendor(new VendorSO { DivisionID = division, VendorName = "Lab AS", Active = true });

            JToken data = Run("DataItemWrapperService", "GetSubContractMasterData", location, division);
            Assert.Contains(data["CapacityUnitSOList"], u => u.Value<string>("UnitName") == "Litre");
            Assert.Equal(new[] { "lab@x" }, data["SubContractorEmailSOList"].Select(p => p.Value<string>("PrepValue")));
            Assert.Equal("Send", data["EmailTemplateSOList"].Single().Value<string>("TemplateName"));
            Assert.Equal("SC", data["SubContractReasonCaveatSOList"].Single().Value<string>("CaveatCode"));
            Assert.Equal("Lab AS", data["VendorSOList"].Single().Value<string>("VendorName"));
        }

        [Fact]
        public void FreeTypeSettingsAreTheObjectXmlOfTypeTwentyTwo()
        {
            string belongsTo = Unique("FreeType.");
            // Two ObjectXML rows under one BelongsTo with types 22 and 13. GetFreeTypeSettings
            // returns only the type 22 row.
            new ObjectXMLService().InsertObjectXML(new ObjectXMLSO { ObjectXMLTypeID = 22, BelongsTo = belongsTo, ObjectXMLData = "<F/>" });
            new ObjectXMLService().InsertObjectXML(new ObjectXMLSO { ObjectXMLTypeID = 13, BelongsTo = belongsTo, ObjectXMLData = "<G/>" });
            Assert.Equal("<F/>", Run("DataItemWrapperService", "GetFreeTypeSettings", new List<string> { belongsTo }).Single().Value<string>("ObjectXMLData"));
            // A null list gives an empty result rather than an exception.
            Assert.Empty(new DataItemWrapperService().GetFreeTypeSettings(null));
        }

        [Fact]
        public void SpecsAndResultSpecsAreFoundBySampleThroughTheirLinks()
        {
            long job = NewJob(Next());
            long a = NewSample(job, "A"), b = NewSample(job, "B");
            int spec = new SpecService().InsertSpec(new SpecSO { SpecName = "ForA" }).SpecID;
            new SampleToSpecService().InsertSampleToSpec(new SampleToSpecSO { SpecID = spec, SampleID = a, JobID = job });
            long result = new ResultService().InsertResult(new ResultSO { JobID = job, SampleID = b }).ResultID;
            // The result spec is reached through a result on sample B, while the SampleToSpec row
            // ties the spec to A.
            new ResultSpecService().InsertResultSpec(new ResultSpecSO { ResultID = result, SpecID = spec });
            Assert.Equal(spec, new SpecService().GetManySpecsByField(new List<string> { a.ToString() }, "SampleID").Single().SpecID);
            // Specs are found by sample only through SampleToSpec, so B, which has only a result
            // spec, has none.
            Assert.Empty(new SpecService().GetManySpecsByField(new List<string> { b.ToString() }, "SampleID"));
            // Result specs are found through their result's sample, so of A and B only B's result
            // spec comes back.
            Assert.Equal(result, new ResultSpecService().GetManyResultSpecsByField(new List<string> { b.ToString(), a.ToString() }, "SampleID").Single().ResultID);
        }

        [Fact]
        public void EmailTemplatesReportBatchesAndJobClientsAreSearchedByTheirPositions()
        {
            int location = Next();
            var mail = new EmailTemplateService();
            mail.InsertEmailTemplate(new EmailTemplateSO { DivisionID = 4, LocationID = location, Active = true, TemplateName = "On" });
            mail.InsertEmailTemplate(new EmailTemplateSO { DivisionID = 4, LocationID = location, Active = false, TemplateName = "Off" });
            mail.InsertEmailTemplate(new EmailTemplateSO { DivisionID = 5, LocationID = location, Active = true, TemplateName = "Else" });
            // Email templates: division in the second SearchInts slot, location in the third, a
            // column name in the fourth SearchStrings slot, and true in the first SearchObjects
            // slot. The inactive "Off" is left out, as is the other division's "Else".
            Assert.Equal("On", mail.EmailTemplateSearch(new WCFSearchParameter { SearchInts = new int?[] { null, 4, location }, SearchStrings = new string[] { null, null, null, "EmailTemplateID" }, SearchObjects = new object[] { true } }).Single().TemplateName);

            long job = NewJob(location);
            var batches = new ReportBatchEventService();
            batches.InsertReportBatchEvent(new ReportBatchEventSO { BelongsTo = "Job", RecordID = (int)job, Active = true, Title = "Mine" });
            batches.InsertReportBatchEvent(new ReportBatchEventSO { BelongsTo = "Sample", RecordID = (int)job, Active = true, Title = "Sample's" });
            batches.InsertReportBatchEvent(new ReportBatchEventSO { BelongsTo = "Job", RecordID = (int)job, Active = false, Title = "Old" });
            // Batch events: BelongsTo in the third SearchStrings slot, the record in the first
            // SearchBigInts slot, and true in the second SearchObjects slot. The inactive and
            // "Sample" rows are left out.
            Assert.Equal("Mine", batches.ReportBatchEventSearch(new WCFSearchParameter { SearchObjects = new object[] { null, true }, SearchStrings = new[] { null, null, "Job", null }, SearchBigInts = new long?[] { job } }).Single().Title);

            new JobClientService().InsertJobClient(new JobClientSO { JobID = job, ClientID = 3 });
            new JobClientService().InsertJobClient(new JobClientSO { JobID = job + 1, ClientID = 4 });
            // Job clients are searched by the job id in the first SearchBigInts slot; the next
            // job's client is not included.
            Assert.Equal(3, new JobClientService().JobClientSearch(new WCFSearchParameter { SearchBigInts = new long?[] { job } }).Single().ClientID);
        }
        #endregion
    }
}
