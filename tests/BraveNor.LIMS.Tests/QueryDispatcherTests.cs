/*
 * Drives QueryDispatchManager.GetQueryData and BundleQueryService.Query, mostly through
 * SliceServiceTests.Host, on records made through the services in the shared test database. Seed
 * makes a small fresh set on each call. Made builds one large set lazily on first use. Both return
 * a map of names to ids, which Fill puts into {name} placeholders. Ask turns text such as
 * "Name=value & Name=@earlier.Property" into a QuerySO, so a query can read a property of an
 * earlier result by that result's return name. Bundle numbers the queries, runs them in one Host
 * call and unpacks the compressed answer. The tests check item counts, a property of the first
 * item, the empty answer or exit code 1 for bad parameters, and how dependent parameters are read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using BraveNor.LIMS.ServicesLibrary.QueryDispatcher;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BraveNor.LIMS.Tests
{
    /// <summary>The query dispatcher and the bundle of queries, as the Host reaches them.</summary>
    [Collection("db")]
    public class QueryDispatcherTests
    {
        /// <summary>The list queries answer from the Host with the records their service lists.</summary>
        [Theory]
        [InlineData("GetAllDynamicFieldTemplate")]
        [InlineData("GetAllFunctionality")]
        [InlineData("GetAllGrade")]
        [InlineData("GetAllJobType")]
        [InlineData("GetAllListType")]
        [InlineData("GetAllSampleCategory")]
        [InlineData("GetAllSampleType")]
        [InlineData("GetAllStatus")]
        [InlineData("GetAllStatusType")]
        [InlineData("GetAllUnit")]
        [InlineData("GetAllUnitType")]
        [InlineData("GetAllWorkType")]
        public void ListQueriesAnswerThroughTheHost(string queryMethod)
        {
            // The Host gets the service, the method, a QuerySO as JSON and an empty JSON object as
            // the second argument of GetQueryData. It gives back the exit code and the printed
            // answer.
            var (code, output) = SliceServiceTests.Host("QueryDispatchManager", "GetQueryData", "{\"ReturnName\":\"all\",\"QueryMethod\":\"" + queryMethod + "\"}", "{}");
            Assert.Equal(0, code);
            // Only the shape is checked: every list query must print a JSON array, which may be
            // empty.
            Assert.IsType<JArray>(JToken.Parse(output));
        }

        /// <summary>
        /// One shared Random for the suffixes of names and ids. Because records from other tests
        /// stay in the same database, the suffix keeps each run's rows apart from theirs.
        /// </summary>
        private static readonly Random Ids = new Random();

        /// <summary>
        /// Records for the rows below: a job J named for the run with a sample that has a test in J
        /// and one in another job, a
        /// subcontract with a detail whose source is the sample, free type settings (type 22) and
        /// a type 21 one of one owner, and a note on a chart data point and one on another point.
        /// </summary>
        private static Dictionary<string, string> Seed()
        {
            // point is both the suffix of the owner name and a chart data point id. It is used
            // only inside the notes' BelongsTo text, so no ChartDataPoint row is made for it. The
            // upper bound keeps point + 1 within int.
            int point = Ids.Next(100000000, 900000000);
            string owner = "QD" + point;
            // owner names the job, the sub-contract and both ObjectXML rows, so one value reaches
            // each of them.
            long job = new JobService().InsertJob(new JobSO { JobName = owner, DivisionID = 1, LocationID = 1 }).JobID;
            var sample = new SampleService().InsertSample(new SampleSO { JobID = job, StatusID = 1, LocationID = 1 });
            var tests = new TestService();
            tests.InsertTest(new TestSO { JobID = job, SampleID = sample.SampleID, LocationID = 1 });
            // The second test names a job id far from J. The sample then has one test in J and one
            // outside it, so GetTestsBySampleIDsRegardlessJob expects 2 while the job-bound
            // queries expect 1.
            tests.InsertTest(new TestSO { JobID = job + 1000000000, SampleID = sample.SampleID, LocationID = 1 });
            var subContract = new SubContractService().InsertSubContract(new SubContractSO { SubContractNumber = owner, DivisionID = 1, LocationID = 1 });
            new SubContractSampleDetailService().InsertSubContractSampleDetail(new SubContractSampleDetailSO { SubContractID = subContract.SubContractID, SourceSampleID = sample.SampleID });
            var xml = new ObjectXMLService();
            // With a type 21 row of the same owner next to it, the expected count of 1 for
            // GetFreeTypeOnSettingsByBelongsTos shows that only the type 22 row is returned.
            xml.InsertObjectXML(new ObjectXMLSO { BelongsTo = owner, ObjectXMLTypeID = 22, ObjectXMLData = "<a/>", LocationID = 1 });
            xml.InsertObjectXML(new ObjectXMLSO { BelongsTo = owner, ObjectXMLTypeID = 21, ObjectXMLData = "<b/>", LocationID = 1 });
            var notes = new NoteService();
            // Two notes on neighbouring point ids let GetChartDataPointNoteReasons show that it
            // returns only the note of the point asked for.
            notes.InsertNote(new NoteSO { BelongsTo = "ChartDataPoint." + point, NoteText = "out of control", LocationID = 1 });
            notes.InsertNote(new NoteSO { BelongsTo = "ChartDataPoint." + (point + 1), NoteText = "other", LocationID = 1 });
            // Only the values the row templates use are returned, each as text ready for Fill.
            return new Dictionary<string, string>
            {
                ["job"] = job.ToString(), ["sample"] = sample.SampleID.ToString(), ["subcontract"] = subContract.SubContractID.ToString(),
                ["owner"] = owner, ["point"] = point.ToString(),
            };
        }

        /// <summary>
        /// Replaces each {key} in the template with its value, one key at a time. A placeholder
        /// with no key stays as written. With job=12, "{job}" becomes "12" and "[{sample}]" with
        /// sample=34 becomes "[34]".
        /// </summary>
        private static string Fill(string template, Dictionary<string, string> values) =>
            values.Aggregate(template, (t, v) => t.Replace("{" + v.Key + "}", v.Value));

        /// <summary>
        /// Builds the JSON of a QuerySO with one parameter; the return name defaults to r.
        /// </summary>
        private static string Query(QueryMethodEnum method, QueryParamEnum name, string value, string returnName = "r") =>
            JsonConvert.SerializeObject(new QuerySO(returnName, method) { QueryParams = new List<QueryParamSO> { new QueryParamSO { Name = name, Value = value } } });

        /// <summary>
        /// Each row names a query, its single parameter (placeholders filled from a fresh Seed) and
        /// the number of items expected. The JSON-data row expects one item for each of the two
        /// objects given. The last row shows that an empty id list answers with an empty array.
        /// </summary>
        [Theory]
        [InlineData(QueryMethodEnum.GetTestsByJobID, QueryParamEnum.JobID, "{job}", 1)]
        [InlineData(QueryMethodEnum.GetTestsBySampleIDs, QueryParamEnum.SampleIDs, "[{sample}]", 1)]
        [InlineData(QueryMethodEnum.GetTestsBySampleIDsRegardlessJob, QueryParamEnum.SampleIDs, "[{sample}]", 2)]
        [InlineData(QueryMethodEnum.GetSamplesByJobID, QueryParamEnum.JobID, "{job}", 1)]
        [InlineData(QueryMethodEnum.GetManySubContract, QueryParamEnum.IDs, "[{subcontract}]", 1)]
        [InlineData(QueryMethodEnum.GetSubContractsByJobName, QueryParamEnum.VALUE, "{owner}", 1)]
        [InlineData(QueryMethodEnum.GetManySubContractSampleDetailBySourceSampleID, QueryParamEnum.SampleIDs, "[{sample}]", 1)]
        [InlineData(QueryMethodEnum.GetFreeTypeOnSettingsByBelongsTos, QueryParamEnum.BelongsTo, "[\"{owner}\"]", 1)]
        [InlineData(QueryMethodEnum.GetChartDataPointNoteReasons, QueryParamEnum.ChartDataPointIDs, "[{point}]", 1)]
        [InlineData(QueryMethodEnum.GetManyChartDataPointSOsFromChartDataPointJsonData, QueryParamEnum.DataName, "[{\"ChartDataPointID\":{point}},{\"ChartDataPointID\":2}]", 2)]
        [InlineData(QueryMethodEnum.GetTestsBySampleIDs, QueryParamEnum.SampleIDs, "[]", 0)]
        public void HostAnswersAQueryOnRecordsMadeThroughTheServices(QueryMethodEnum method, QueryParamEnum name, string value, int count)
        {
            // Seed runs once per row, so each row counts only its own records and the fixed counts
            // hold whatever other rows have made.
            var (code, output) = SliceServiceTests.Host("QueryDispatchManager", "GetQueryData", Query(method, name, Fill(value, Seed())), "{}");
            Assert.Equal(0, code);
            // The answer must parse as a JSON array of exactly count items.
            Assert.Equal(count, JArray.Parse(output).Count);
        }

        /// <summary>
        /// Records for the processor rows below, made once through the services: a client's job with
        /// a job client, a report control (with a contact to report to), a contact, a document of type
        /// 4 and one of type 3, notes of types 5 and 6 on its sample, a second (sub-contract flagged)
        /// sample, a sample spec, container, result with result spec and limits, locks and caveats;
        /// OP/Food/MMT jobs; a job with one sample of each kind and a job with their twins; a scheme
        /// with an element on a preformed header; a name-value set (two details) mapped to the
        /// client; a user with a role, profile and favourite; prep settings, templates and a rule of a
        /// division at a location; a chart set with two chart data of five points each (point 4
        /// flagged), their analyses, control limits; a chart configuration with its standard.
        /// </summary>
        private static readonly Lazy<Dictionary<string, string>> Made = new Lazy<Dictionary<string, string>>(() =>
        {
            // t is the suffix of names and also serves as a division, location and name-value set
            // type id, so queries filtered by those values see only these records. The bound of
            // 30000 keeps (short)t below short's maximum of 32767.
            int t = Ids.Next(10000, 30000);
            // v holds the names the row templates use. t, user and div are set here; the rest are
            // added as records are made.
            var v = new Dictionary<string, string> { ["t"] = t.ToString(), ["user"] = "qd" + t, ["div"] = t.ToString() };
            var client = new ClientService().InsertClient(new ClientSO { ClientName = "QD" + t, Active = true, LocationID = 1 }).ClientID;
            long job = new JobService().InsertJob(new JobSO { JobName = "QD" + t, ClientID = client, DivisionID = 1, LocationID = 1 }).JobID;
            // The job client hangs on the job through BelongsTo Job and the job id as text, which
            // the client-list rows ask for.
            new JobClientService().InsertJobClient(new JobClientSO { JobID = job, ClientID = client, BelongsTo = "Job", RecordID = job.ToString() });
            int control = new JobReportControlService().InsertJobReportControl(new JobReportControlSO { JobID = job }).JobReportControlID;
            // The contact hangs on the job with the job id cast to int as RecordID.
            int contact = new ClientService().InsertClientContact(new ClientContactSO { ClientID = client, FirstName = "Ann", BelongsTo = "Job", RecordID = (int)job, Active = true }).ClientContactID;
            // The contact to report to hangs on the report control, so the query by
            // JobReportControl id finds it.
            new AssetClientContactToReportService().InsertAssetClientContactToReport(new AssetClientContactToReportSO { BelongsTo = "JobReportControl", RecordID = control, ClientContactID = contact, Active = true });
            // Two documents of types 3 and 4 on the same Job.<id> owner let the row filtered with
            // BelongsToInstance=4 show that it returns only b.pdf.
            new DocumentService().InsertDocument(new DocumentSO { BelongsTo = "Job." + job, FileName = "a.pdf", DocumentTypeID = 3, LocationID = 1 });
            new DocumentService().InsertDocument(new DocumentSO { BelongsTo = "Job." + job, FileName = "b.pdf", DocumentTypeID = 4, LocationID = 1 });
            var samples = new SampleService();
            long sample = samples.InsertSample(new SampleSO { JobID = job, StatusID = 1, LocationID = 1 }).SampleID;
            // A second sample of the job with Flags set. It becomes the sub-contract sample below
            // and has no spec, so the spec query given both samples still finds one spec.
            long flagged = samples.InsertSample(new SampleSO { JobID = job, StatusID = 1, LocationID = 1, Flags = 134217728 }).SampleID;
            // Notes of types 5 and 6 on the same sample let GetNotesByField, filtered with
            // NoteTypeID=6, return only the note "six".
            new NoteService().InsertNote(new NoteSO { BelongsTo = "Sample." + sample, NoteText = "five", NoteTypeID = 5, LocationID = 1 });
            new NoteService().InsertNote(new NoteSO { BelongsTo = "Sample." + sample, NoteText = "six", NoteTypeID = 6, LocationID = 1 });
            int spec = new SpecService().InsertSpec(new SpecSO { SpecName = "QD" + t, LocationID = 1 }).SpecID;
            new SpecElementService().InsertSpecElement(new SpecElementSO { SpecID = spec });
            new SampleToSpecService().InsertSampleToSpec(new SampleToSpecSO { SampleID = sample, JobID = job, SpecID = spec });
            new SampleContainerService().InsertSampleContainer(new SampleContainerSO { SampleID = sample, Description = "bag" });
            long result = new ResultService().InsertResult(new ResultSO { JobID = job, SampleID = sample, LocationID = 1 }).ResultID;
            // The result has a spec for spec 3 and limits for specs 3 and 4. The limits row passes
            // AdditionalValues SpecID=4 and expects only "four".
            new ResultSpecService().InsertResultSpec(new ResultSpecSO { ResultID = result, SpecID = 3 });
            new ResultSpecLimitService().InsertResultSpecLimit(new ResultSpecLimitSO { ResultID = result, SpecID = 3, SpecName = "three" });
            new ResultSpecLimitService().InsertResultSpecLimit(new ResultSpecLimitSO { ResultID = result, SpecID = 4, SpecName = "four" });
            // The regime carries only a sample id, which the row searches with SearchType
            // SampleID.
            new JobStorageRegimeDataController().InsertOne(new JobStorageRegime { SampleID = sample, Comments = "by sample" }); // no service makes one
            // The sub-contract is Internal. The detail below has the plain sample as its source
            // and the flagged sample as its sub-contract sample.
            var subContract = new SubContractService().InsertSubContract(new SubContractSO { SubContractNumber = "QD" + t, Type = "Internal", DivisionID = 1, LocationID = 1 }).SubContractID;
            new SubContractSampleDetailService().InsertSubContractSampleDetail(new SubContractSampleDetailSO { SubContractID = subContract, SourceSampleID = sample, SubContractSampleID = flagged });
            // Both locks use the sample id as RecordID, one with BelongsTo Sample and one with
            // Job, so the query filtered on BelongsTo=Sample must return just one.
            new ObjectLockingService().InsertObjectLocking(new ObjectLockingSO { BelongsTo = "Sample", RecordID = sample, IsLocked = true, LockedBy = "ann" });
            new ObjectLockingService().InsertObjectLocking(new ObjectLockingSO { BelongsTo = "Job", RecordID = sample, IsLocked = true, LockedBy = "ann" });
            // Both caveat links use the sample id as text, under different owners; the row asking
            // for SubContract expects only caveat 1.
            new ObjectToCaveatService().InsertObjectToCaveat(new ObjectToCaveatSO { BelongsTo = "SubContract", RecordID = sample.ToString(), CaveatID = 1 });
            new ObjectToCaveatService().InsertObjectToCaveat(new ObjectToCaveatSO { BelongsTo = "Test", RecordID = sample.ToString(), CaveatID = 2 });
            // Jobs made through the OP, Food and MMT services. Each id is kept for the matching
            // WithDetail row.
            v["op"] = new JobOPService().InsertJobOP(new JobOPSO { JobName = "QDOP" + t, DivisionID = 1, LocationID = 1 }).JobID.ToString();
            v["food"] = new JobFoodService().InsertJobFood(new JobFoodSO { JobName = "QDF" + t, DivisionID = 1, LocationID = 1 }).JobID.ToString();
            v["mmt"] = new JobMMTService().InsertJobMMT(new JobMMTSO { JobName = "QDM" + t, DivisionID = 1, LocationID = 1 }).JobID.ToString();
            // kinds and twins each get one sample of every kind. Per-job queries on kinds
            // therefore count 1, while per-sample queries given both jobs' ids count 2.
            long kinds = new JobService().InsertJob(new JobSO { JobName = "QDK" + t, DivisionID = 1, LocationID = 1 }).JobID;
            long twins = new JobService().InsertJob(new JobSO { JobName = "QDT" + t, DivisionID = 1, LocationID = 1 }).JobID;
            foreach (long j in new[] { kinds, twins })
            {
                // The keys carry the job id (op<job>, fs<job>, ms<job>), so the two jobs' sample
                // ids do not overwrite each other.
                v["op" + j] = new SampleOPService().InsertSampleOP(new SampleOPSO { JobID = j, StatusID = 1, LocationID = 1 }).SampleID.ToString();
                v["fs" + j] = new SampleFoodService().InsertSampleFood(new SampleFoodSO { JobID = j, StatusID = 1, LocationID = 1 }).SampleID.ToString();
                v["ms" + j] = new SampleMMTService().InsertSampleMMT(new SampleMMTSO { JobID = j, StatusID = 1, LocationID = 1 }).SampleID.ToString();
                // OCM sample ids are not kept, because only the count by job is checked.
                new SampleOCMService().InsertSampleOCM(new SampleOCMSO { JobID = j, StatusID = 1, LocationID = 1 });
            }
            // The ids are joined with a comma, e.g. "41,45", the form the SIDs parameter takes.
            // mmtsample holds only the kinds job's sample, so its row expects 1.
            v["opsamples"] = v["op" + kinds] + "," + v["op" + twins];
            v["foodsamples"] = v["fs" + kinds] + "," + v["fs" + twins];
            v["mmtsample"] = v["ms" + kinds];
            int scheme = new SchemeService().InsertScheme(new SchemeSO { SchemeName = "QD" + t, Active = true, LocationID = 1 }).SchemeID;
            new SchemeService().InsertSchemeElement(new SchemeElementSO { SchemeID = scheme, ElementName = "Fe", Active = true });
            int header = new PreFormedHeaderService().InsertPreFormedHeader(new PreFormedHeaderSO { PreFormedHeaderName = "QD" + t, Active = true, LocationID = 1 }).PreFormedHeaderID;
            // The header is tied to the scheme in two ways: a header detail with BelongsTo Scheme
            // and the scheme's id, and a preforma detail scheme element row. Different rows read
            // each.
            new PreFormedHeaderDetailService().InsertPreFormedHeaderDetail(new PreFormedHeaderDetailSO { PreFormedHeaderID = header, BelongsTo = "Scheme", RecordID = scheme });
            new PreformaDetailSchemeElementService().InsertPreformaDetailSchemeElement(new PreformaDetailSchemeElementSO { PreformedheaderID = header, SchemeID = scheme });
            var nameValues = new NameValueSetService();
            // The set's type id is t, which the row passes as SearchWCFModel. The set sits at
            // location 2.
            int set = nameValues.InsertNameValueSet(new NameValueSetSO { NameValueSetName = "QD" + t, NameValueSetTypeID = t, LocationID = 2, Active = true }).NameValueSetID;
            nameValues.InsertNameValueSetDetail(new NameValueSetDetailSO { NameValueSetID = set, NameValueSetDetailName = "A", Sequance = "1" });
            // Only B's id is kept, for the query by detail ids. The query by type expects both
            // details, with A first.
            int detail = nameValues.InsertNameValueSetDetail(new NameValueSetDetailSO { NameValueSetID = set, NameValueSetDetailName = "B", Sequance = "2" }).NameValueSetDetailID;
            // Mapping the set to the client lets GetReportMasterListByClientIDs reach both details
            // from the client id.
            nameValues.InsertNameValueSetMapping(new NameValueSetMappingSO { NameValueSetID = set, BelongsTo = "Client", RecordID = client });
            // RoleID 4 in division and location t; the user-to-role row asks with SystemID and
            // UserID equal to t.
            int role = new UserAuthenticationService().InsertUserToRole(new UserToRoleSO { UserName = v["user"], RoleID = 4, DivisionID = (short)t, LocationID = t, Active = true, IsDefault = true }).UserToRoleID;
            v["userlocation"] = new LocationService().InsertLocation(new LocationSO { LocationName = "QDU" + t, Active = true }).LocationID.ToString();
            // A new location is linked to the role through LinkTable, from Users to Locations, and
            // must appear in UserAssignedLocationIDs for this user.
            new LinkTableService().InsertLinkTable(new LinkTableSO { Source = "Users", SourceID = role.ToString(), Target = "Locations", TargetID = v["userlocation"], Active = true });
            new UserProfileService().InsertUserProfile(new UserProfileSO { UserName = v["user"], NameValueSetDetailId = 3, OptionValue = "x" });
            // ObjectXML of type 31 owned by the user name; the favourite row passes the same 31 as
            // UserRoleID and expects this XML back.
            new ObjectXMLService().InsertObjectXML(new ObjectXMLSO { BelongsTo = v["user"], ObjectXMLTypeID = 31, ObjectXMLData = "<fav/>", LocationID = 1 });
            // Prep admin rows at locations t and t + 1; asking for location t alone must give only
            // k1. The two reporting templates below are split the same way.
            new CommonService().InsertPrepAdmin(new PrepAdminSO { PrepKey = "k1", LocationID = t });
            new CommonService().InsertPrepAdmin(new PrepAdminSO { PrepKey = "k2", LocationID = t + 1 });
            new ReportingTemplateService().InsertReportingTemplate(new ReportingTemplateSO { ReportTemplateName = "at t", DivisionID = t, LocationID = t, Active = true });
            new ReportingTemplateService().InsertReportingTemplate(new ReportingTemplateSO { ReportTemplateName = "elsewhere", DivisionID = t, LocationID = t + 1, Active = true });
            new EmailTemplateService().InsertEmailTemplate(new EmailTemplateSO { TemplateName = "at t", DivisionID = t, LocationID = t, Active = true });
            new AccreditationReportingRuleService().InsertAccreditationReportingRule(new AccreditationReportingRuleSO { RuleName = "at t", DivisionID = t, LocationID = t, Active = true });
            // Inactive records named QD<t>, which only the Active=false queries may return.
            new LocationService().InsertLocation(new LocationSO { LocationName = "QD" + t, Active = false });
            new InspectionLocationService().InsertInspectionLocation(new InspectionLocationSO { InspectionLocationName = "QD" + t, Active = false });
            new JobFieldTemplateService().InsertJobFieldTemplate(new JobFieldTemplateSO { JobFieldTemplateName = "QD" + t, Active = false });
            // Chart writes its keys into v with no prefix.
            var chart = Chart(v);
            int standard = new StandardService().InsertStandard(new StandardSO { StandardName = "QD" + t, Active = true, LocationID = 1 }).StandardID;
            new StandardCertService().InsertStandardCert(new StandardCertSO { StandardID = standard, StandardCertNo = "C" + t });
            new StandardCRMDefaultService().InsertStandardCRMDefault(new StandardCRMDefaultSO { StandardID = standard });
            // A standard setting row for the standard, so the settings-by-standard query has
            // something to find.
            new DataController<StandardSetting>().InsertOne(new StandardSetting { StandardID = standard, LocationID = 1 }); // no service makes one
            // The configuration points at the standard through its StandardID and also through a
            // MasterConfigMapping from ChartConfiguration to Standard.
            long configuration = new ChartConfigurationService().InsertChartConfiguration(new ChartConfigurationSO { Name = "QD" + t, StandardID = standard, Active = true, LocationID = 1 }).ChartConfigurationID;
            new MasterConfigMappingService().InsertMasterConfigMapping(new MasterConfigMappingSO { Source = "ChartConfiguration", SourceID = configuration.ToString(), Target = "Standard", TargetID = standard.ToString(), Active = true });
            // The remaining ids are copied into v as text in one pass so Fill can place them.
            foreach (var x in new Dictionary<string, object> { ["client"] = client, ["job"] = job, ["control"] = control, ["sample"] = sample, ["flagged"] = flagged, ["spec"] = spec, ["result"] = result,
                ["kinds"] = kinds, ["subcontract"] = subContract, ["scheme"] = scheme, ["header"] = header, ["detail"] = detail, ["standard"] = standard, ["configuration"] = configuration })
                v[x.Key] = x.Value.ToString();
            return v;
        });

        /// <summary>A chart set of two chart data with five points each (sequence 4 flagged 1), an analysis of each and two control limit sets.</summary>
        private static Dictionary<string, string> Chart(Dictionary<string, string> v, string key = "")
        {
            // key is put in front of every name written to v, so a second chart set can sit beside
            // the first, as the b. set does later.
            long set = new ChartSetService().InsertChartSet(new ChartSetSO { ChartSetName = "QD", Active = true, LocationID = 1 }).ChartSetID;
            new ChartService().InsertChart(new ChartSO { ChartSetID = set, Active = true, LocationID = 1 });
            var points = new ChartDataPointService();
            for (int d = 1; d <= 2; d++)
            {
                // Two chart data, D1 and D2, in the set; their ids go in data1 and data2.
                long data = new ChartDataService().InsertChartData(new ChartDataSO { ChartSetID = set, DataName = "D" + d, Active = true, LocationID = 1 }).ChartDataID;
                v[key + "data" + d] = data.ToString();
                // Points get sequences 1 to 5 with values "1" to "5", and only sequence 4 carries
                // Flags 1. The keys are point<d><s>, so point24 is data 2's flagged point and
                // point22 its second point.
                for (int s = 1; s <= 5; s++)
                    v[key + "point" + d + s] = points.InsertChartDataPoint(new ChartDataPointSO { ChartSetID = set, ChartDataID = data, Sequence = s, Value = s.ToString(), Active = true, Flags = s == 4 ? 1 : 0 }).ChartDataPointID.ToString();
                // Each chart data gets one analysis, kept as analysis1 and analysis2.
                v[key + "analysis" + d] = new StatisticalAnalysisService().InsertStatisticalAnalysis(new StatisticalAnalysisSO { ChartSetID = set, ChartDataID = data, Active = true, LocationID = 1 }).StatisticalAnalysisID.ToString();
            }
            v[key + "set"] = set.ToString();
            // Only the first limit set is tied to an analysis (analysis1); the second belongs to
            // data 2 alone.
            long limits1 = new ControlLimitSetService().InsertControlLimitSet(new ControlLimitSetSO { ChartDataID = long.Parse(v[key + "data1"]), StatisticalAnalysisID = long.Parse(v[key + "analysis1"]), Active = true }).ControlLimitSetID;
            long limits2 = new ControlLimitSetService().InsertControlLimitSet(new ControlLimitSetSO { ChartDataID = long.Parse(v[key + "data2"]), Active = true }).ControlLimitSetID;
            // The first set holds UCL at 3.5 and the second LCL at 1.5.
            new ControlLimitService().InsertControlLimit(new ControlLimitSO { ControlLimitSetID = limits1, Name = "UCL", Value = 3.5m });
            new ControlLimitService().InsertControlLimit(new ControlLimitSO { ControlLimitSetID = limits2, Name = "LCL", Value = 1.5m });
            // Point 22 is assessed against the second set, which is how a search of control limits
            // by that point's id reaches LCL.
            new DataPointAssessmentService().InsertDataPointAssessment(new DataPointAssessmentSO { ChartDataPointID = long.Parse(v[key + "point22"]), ControlLimitSetID = limits2 });
            return v;
        }

        private static QuerySO Ask(string returnName, QueryMethodEnum method, string parameters)
        {
            var query = new QuerySO(returnName, method) { QueryParams = new List<QueryParamSO>() };
            // Parameters are separated by " & ". An empty string gives a query with no parameters.
            foreach (string p in parameters.Split(new[] { " & " }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Only the first '=' splits, so a value may hold '=' itself, as in
                // AdditionalValues=SpecID=4 or BelongsToInstance=NoteTypeID=6.
                string[] nv = p.Split(new[] { '=' }, 2);
                // "Name=@earlier.Property" reads Property of an earlier result.
                string[] dependent = nv[1].StartsWith("@") ? nv[1].Substring(1).Split(new[] { '.' }, 2) : null;
                // The name must match a QueryParamEnum member or Enum.Parse throws. "@details"
                // gives DependentReturnName details with an empty Value.
                // "@points.ChartDataPointID" gives points with Value ChartDataPointID. A plain
                // value has no DependentReturnName.
                query.QueryParams.Add(new QueryParamSO { Name = (QueryParamEnum)Enum.Parse(typeof(QueryParamEnum), nv[0]),
                    Value = dependent == null ? nv[1] : (dependent.Length > 1 ? dependent[1] : ""), DependentReturnName = dependent?[0] });
            }
            return query;
        }

        /// <summary>
        /// Each processor from the Host on the records made above: the number of items it returns (a
        /// single object counts 1; a JSON text result is read as the array it holds), and when given
        /// the value of a property of its first item ("#n": a list of n items).
        /// </summary>
        [Theory]
        [InlineData(QueryMethodEnum.GetJobByID, "ParamJobId={job}", 1, "ClientID", "{client}")]
        [InlineData(QueryMethodEnum.GetManyJobsByIDs, "ID=[{job},{job},{op}]", 2, null, null)]
        [InlineData(QueryMethodEnum.GetManyJobOPsWithDetailByIDs, "ID=[{op}] & NeedSetDefault=true", 1, "JobID", "{op}")]
        [InlineData(QueryMethodEnum.GetManyJobFoodsWithDetailByIDs, "ID=[{food}]", 1, "JobID", "{food}")]
        [InlineData(QueryMethodEnum.GetManyJobMMTsWithDetailByIDs, "ID=[{mmt}]", 1, "JobID", "{mmt}")]
        [InlineData(QueryMethodEnum.GetClientListByJobID, "JobID={job}", 1, "ClientID", "{client}")]
        [InlineData(QueryMethodEnum.GetClientListJobID, "JobBelongsTo=Job & JobRecordIDs=[\"{job}\"]", 1, "ClientID", "{client}")]
        [InlineData(QueryMethodEnum.GetJobClientByBelongsToAndRecordID, "ParamBelongsTo=Job & ParamRecordId=[\"{job}\"]", 1, "ClientID", "{client}")]
        [InlineData(QueryMethodEnum.GetJobReportControlByJobID, "JOBID={job}", 1, "JobReportControlID", "{control}")]
        [InlineData(QueryMethodEnum.GetJobStorageRegimesByField, "SearchType=SampleID & SearchObject=[{sample}]", 1, "Comments", "by sample")]
        [InlineData(QueryMethodEnum.GetManySamplesBySampleIDs, "SampleIDs=[{sample},{flagged}]", 2, null, null)]
        [InlineData(QueryMethodEnum.GetSampleToSpecsBySampleIDs, "DataItemIds=[{sample},{flagged}]", 1, "SpecID", "{spec}")]
        [InlineData(QueryMethodEnum.GetSampleContainersByField, "FieldName=SampleID & SampleContainerIDs=[{sample}]", 1, "Description", "bag")]
        [InlineData(QueryMethodEnum.GetResultsByJobID, "ID={job}", 1, "ResultID", "{result}")]
        [InlineData(QueryMethodEnum.GetResultsBySampleIDs, "SampleIDs={sample},{flagged}", 1, "ResultID", "{result}")]
        [InlineData(QueryMethodEnum.GetResultSpecsByField, "FieldName=ResultID & ResultSpecIDs=[{result}]", 1, "SpecID", "3")]
        [InlineData(QueryMethodEnum.GetResultSpecLimitsByField, "ColumnNames=ResultID & ColumnValues=[{result},{result}] & AdditionalValues=SpecID=4", 1, "SpecName", "four")]
        [InlineData(QueryMethodEnum.GetManySampleOPByJobID, "JobID={kinds}", 1, null, null)]
        [InlineData(QueryMethodEnum.GetManySampleFoodByJobID, "JobID={kinds}", 1, null, null)]
        [InlineData(QueryMethodEnum.GetManySampleMMTByJobID, "JobID={kinds}", 1, null, null)]
        [InlineData(QueryMethodEnum.GetManySampleOCMByJobID, "JobID={kinds}", 1, null, null)]
        [InlineData(QueryMethodEnum.GetManySampleOPBySampleIds, "SIDs={opsamples}", 2, null, null)]
        [InlineData(QueryMethodEnum.GetManySampleFoodBySampleIds, "SIDs={foodsamples}", 2, null, null)]
        [InlineData(QueryMethodEnum.GetManySampleMMTBySampleIds, "SIDs={mmtsample}", 1, "SampleID", "{mmtsample}")]
        [InlineData(QueryMethodEnum.GetManySchemesBySchemeIDsQueryProcessor, "SchemeIdsList=[{scheme},{scheme}]", 1, "SchemeID", "{scheme}")]
        [InlineData(QueryMethodEnum.GetManySchemesElementsBySchemeIDsQueryProcessor, "SchemeIdsList=[0] & ListOfID={scheme}", 1, "ElementName", "Fe")]
        [InlineData(QueryMethodEnum.GetPreFormedHeadersByIDsWithDetail, "IDs=[{header},0]", 1, "PreFormedHeaderDetailSO", "#1")]
        [InlineData(QueryMethodEnum.GetPreFormedHeaderDetailsByPreFormedHeaderIDs, "IDs=[{header}]", 1, "RecordID", "{scheme}")]
        [InlineData(QueryMethodEnum.GetPreformaDetailSchemeElementsByPreformedHeaderIDs, "CNId={header}", 1, "SchemeID", "{scheme}")]
        [InlineData(QueryMethodEnum.GetSchemesByPreformedHeaderIDs, "IDs=[{header}] & Boolean=true", 1, "SchemeID", "{scheme}")]
        [InlineData(QueryMethodEnum.SearchSpecWithSpecIDsAndExtendedItems, "SearchWCFModel=[{spec}] & SelectExtendedItems=[\"SpecElement\"]", 1, "SpecElementSOs", "#1")]
        [InlineData(QueryMethodEnum.GetNameValueSetDetailsByNameValueSetTypeID, "SearchWCFModel={t}", 2, "NameValueSetDetailName", "A")]
        [InlineData(QueryMethodEnum.GetNameValueSetDetailsByNameValueSetTypeID, "SearchWCFModel={t} & LanguageID=3", 0, null, null)]
        [InlineData(QueryMethodEnum.GetNameValueSetDetailsByNameValueSetDetailIDs, "CompositeNameID=[\"{detail}\"]", 1, "NameValueSetDetailName", "B")]
        [InlineData(QueryMethodEnum.GetReportMasterListByClientIDs, "CompositeNameID=[\"{client}\"]", 2, "NameValueSetDetailName", "A")]
        [InlineData(QueryMethodEnum.GetManyClientByClientIDs, "VALUE=[{client}]", 1, "ClientID", "{client}")]
        [InlineData(QueryMethodEnum.GetClientContactByBelongsToAndRecordIDs, "PROPERTY=Job & VALUE=[\"{job}\"]", 1, "FirstName", "Ann")]
        [InlineData(QueryMethodEnum.GetAssetClientContactToReportByJobReportControlIDs, "PROPERTY=JobReportControl & VALUE=[\"{control}\"]", 1, "RecordID", "{control}")]
        [InlineData(QueryMethodEnum.GetNotesByField, "BelongsTo=BelongsTo & FieldCodeMasterID=[{sample}] & FieldIdPrefix=Sample. & BelongsToInstance=NoteTypeID=6", 1, "NoteText", "six")]
        [InlineData(QueryMethodEnum.GetDocumentsByBelongsTo, "BelongsTo=Job & FieldCodeMasterID=[{job}] & FieldIdPrefix=Job. & BelongsToInstance=4", 1, "FileName", "b.pdf")]
        [InlineData(QueryMethodEnum.GetManyObjectLockingsByField, "ObjectIDs=[{sample}] & SysCode=RecordID & UserName=BelongsTo=Sample", 1, "BelongsTo", "Sample")]
        [InlineData(QueryMethodEnum.GetManyObjectToCaveatsByBelongsToAndRecordIDs, "CaveatBelongsTo=SubContract & KeyValue=[\"{sample}\"]", 1, "CaveatID", "1")]
        [InlineData(QueryMethodEnum.GetUserWithPermissions, "RoleID=2 & UsrID={user}", 1, "UserAssignedLocationIDs", "[99999,{userlocation}]")]
        [InlineData(QueryMethodEnum.GetUserToRoleList, "SystemID={div} & UserID={t} & RoleID=0", 1, "UserName", "{user}")]
        [InlineData(QueryMethodEnum.GetDefaultProfileAndUserProfile, "UsrID={user}", 1, null, null)]
        [InlineData(QueryMethodEnum.GetFavouriteFunctionality, "UserID={user} & UserRoleID=31", 1, "ObjectXMLData", "<fav/>")]
        [InlineData(QueryMethodEnum.GetPrepAdminByMultipleLocationIDs, "LocationIDs=[{t}]", 1, "PrepKey", "k1")]
        [InlineData(QueryMethodEnum.GetReportingTemplateByDivisionIDAndLocationIDs, "DivisionID={div} & IDS=[] & LOCATIONID={t}", 1, "ReportTemplateName", "at t")]
        [InlineData(QueryMethodEnum.GetEmailTemplateByDivisionIDAndLocationIDs, "DivisionID={div} & IDS=[{t}]", 1, "TemplateName", "at t")]
        [InlineData(QueryMethodEnum.GetAccreditationReportingRuleByDivisionIDAndLocationIDs, "DivisionID={div} & LOCATIONID={t}", 1, "RuleName", "at t")]
        [InlineData(QueryMethodEnum.GetLastChartDataPointsByChartSetIDsAndCount, "ParamChartSetId=[{set}] & ParamCount=2 & ParamFromChartDataPointSequence=4", 4, "Sequence", "3")]
        [InlineData(QueryMethodEnum.GetChartDataPointByChartSetID, "CHARTSETID={set}", 10, null, null)]
        [InlineData(QueryMethodEnum.GetStatisticalAnalysisListByChartSetID, "CHARTSETID={set}", 2, "StatisticalAnalysisID", "{analysis1}")]
        [InlineData(QueryMethodEnum.SearchChartData, "CHARTSETID={set}", 2, "ChartDataID", "{data1}")]
        [InlineData(QueryMethodEnum.SearchChart, "CHARTSETID={set}", 1, "ChartSetID", "{set}")]
        [InlineData(QueryMethodEnum.GetChartDataPointsForAssessment, "ChartSetId={set} & StatisticalAnalysisIDs=[{analysis1}]", 5, "chartdataid", "{data2}")]
        [InlineData(QueryMethodEnum.GetControlLimitsByChartDataPointIDsAndStatisticalAnalysisIDs, "StatisticalAnalysisIDs=[{analysis1}] & ChartDataPointIDs=[{point22}]", 2, "name", "UCL")]
        [InlineData(QueryMethodEnum.JsonSearch, "SearchType=ControlLimit.Search & JsonSearchCriteria={\"ChartDataPointIDs\":[{point22}]}", 1, "name", "LCL")]
        [InlineData(QueryMethodEnum.SearchChartConfiguration, "ParamCustomerId={configuration} & ParamCustomerIds=[{configuration}] & ParamStandardSOType=[\"Standard\"]", 1, "StandardID", "{standard}")]
        [InlineData(QueryMethodEnum.SearchStandardCertByStandardIDs, "ParamStandardId=[{standard},{standard}]", 1, "StandardCertNo", "C{t}")]
        [InlineData(QueryMethodEnum.SearchStandardCRMDefaultByStandardIDs, "ParamStandardId=[{standard}]", 1, "StandardID", "{standard}")]
        [InlineData(QueryMethodEnum.SearchStandardSettingByStandardIDs, "ParamStandardId=[{standard}]", 1, "StandardID", "{standard}")]
        public void ProcessorAnswersFromTheHostOnMadeRecords(QueryMethodEnum method, string parameters, int count, string property, string value)
        {
            // The records are built on first use and reused by every later row.
            var v = Made.Value;
            // Placeholders are filled before the query becomes JSON. The answer comes back as a
            // JToken of what the Host printed.
            JToken output = SliceServiceTests.HostJson("QueryDispatchManager", "GetQueryData", JsonConvert.SerializeObject(Ask("r", method, Fill(parameters, v))), "{}");
            // Some processors return JSON text, which arrives as a JSON string and has to be
            // parsed again to reach the array inside it.
            if (output.Type == JTokenType.String)
                output = JToken.Parse(output.Value<string>());
            // A single object is wrapped in an array, so it counts as 1.
            var items = output as JArray ?? new JArray(output);
            Assert.Equal(count, items.Count);
            // A value such as "#1" requires the property to be an array of that many items.
            // Otherwise the property is written as compact JSON with its quotes trimmed, so
            // strings, numbers and arrays like [1,2] all compare as text.
            if (property != null && value.StartsWith("#"))
                Assert.Equal(int.Parse(value.Substring(1)), ((JArray)items[0][property]).Count);
            else if (property != null)
                Assert.Equal(Fill(value, v), items[0][property].ToString(Formatting.None).Trim('"'));
        }

        /// <summary>Processors whose list queries filter by Active, on the inactive records made above.</summary>
        [Theory]
        [InlineData(QueryMethodEnum.GetAllLocation, "LocationName")]
        [InlineData(QueryMethodEnum.SearchInspectionLocation, "InspectionLocationName")]
        [InlineData(QueryMethodEnum.SearchJobFieldTemplate, "JobFieldTemplateName")]
        public void ActiveFilterKeepsOnlyRecordsOfThatState(QueryMethodEnum method, string name)
        {
            // Each inactive record from Made is named QD<t>.
            string made = "QD" + Made.Value["t"];
            // The same query runs once with Active=false and once with Active=true.
            var inactive = (JArray)SliceServiceTests.HostJson("QueryDispatchManager", "GetQueryData", JsonConvert.SerializeObject(Ask("r", method, "Active=false")), "{}");
            var active = (JArray)SliceServiceTests.HostJson("QueryDispatchManager", "GetQueryData", JsonConvert.SerializeObject(Ask("r", method, "Active=true")), "{}");
            Assert.Contains(inactive, x => x[name].ToString() == made);
            // Every record returned for Active=false must be inactive, not only the one made here.
            Assert.All(inactive, x => Assert.False(x.Value<bool>("Active")));
            Assert.DoesNotContain(active, x => x[name].ToString() == made);
        }

        private static JObject Bundle(bool runParallel, params QuerySO[] queries)
        {
            // Sequences are numbered 1, 2, ... in argument order, replacing any the caller set.
            for (int i = 0; i < queries.Length; i++)
                queries[i].Sequence = i + 1;
            // The last Host argument chooses between running the queries in parallel and one after
            // another.
            var (code, output) = SliceServiceTests.Host("BundleQueryService", "Query", JsonConvert.SerializeObject(queries), runParallel ? "true" : "false");
            Assert.Equal(0, code);
            // The answer is a JSON string of base64 text holding gzip-compressed JSON. It is
            // decoded, unzipped and parsed into one object keyed by return name.
            using (var reader = new StreamReader(new GZipStream(new MemoryStream(Convert.FromBase64String(JsonConvert.DeserializeObject<string>(output))), CompressionMode.Decompress)))
                return JObject.Parse(reader.ReadToEnd());
        }

        /// <summary>
        /// The processors that read earlier results, in one bundle from the Host: the job's samples
        /// with their specs attached (ExtraQueries); the sub-contract details of its flagged sample,
        /// and the sub-contract's samples (the internal one's own sample), each detail getting its
        /// original sample; a login at a location not in the list; the standards of a chart
        /// configuration's certificates, CRM defaults and settings; points for assessment turned
        /// into typed points, whose ids then feed a JSON search of control limits (left as text by
        /// a type the transform does not know).
        /// </summary>
        [Fact]
        public void BundleRunsTheProcessorsThatReadEarlierResults()
        {
            var v = Made.Value;
            // ExtraQueries makes the samples query attach each sample's SampleToSpecs, which is
            // checked below on the plain sample.
            var samples = Ask("samples", QueryMethodEnum.GetSamplesByJobID, "JobID=" + v["job"]);
            samples.ExtraQueries = new List<QueryMethodEnum> { QueryMethodEnum.GetSampleToSpecsBySampleIDs };
            // Each @name parameter reads the result with that return name from earlier in the
            // bundle. "@samples" and "@details" pass a whole result with an empty Value. The login
            // is given location -5, which is not among the locations listed.
            JObject r = Bundle(false, samples,
                Ask("details", QueryMethodEnum.GetManySubContractSampleDetailBySubContractSampleID, "Sample=@samples"),
                Ask("subcontracts", QueryMethodEnum.GetManySubContract, "IDs=[" + v["subcontract"] + "]"),
                Ask("subsamples", QueryMethodEnum.GetSubContractSamples, "OriginalSubSampleID=@details & DepartmentID=@subcontracts"),
                Ask("locations", QueryMethodEnum.GetAllLocation, ""),
                Ask("login", QueryMethodEnum.InsertLoginHistory, "LocationID=-5 & LocationList=@locations & UsrID=" + v["user"] + " & ComputerName=pc & LocalDate=2026-12-14 01:00:00"),
                Ask("configurations", QueryMethodEnum.SearchChartConfiguration, "ParamCustomerIds=[" + v["configuration"] + "] & ParamStandardSOType=[\"Standard\"]"),
                Ask("certs", QueryMethodEnum.SearchStandardCertByStandardIDs, "ParamStandardId=@configurations"),
                Ask("crm", QueryMethodEnum.SearchStandardCRMDefaultByStandardIDs, "ParamStandardId=@configurations"),
                Ask("settings", QueryMethodEnum.SearchStandardSettingByStandardIDs, "ParamStandardId=@configurations"),
                Ask("points", QueryMethodEnum.GetChartDataPointsForAssessment, "ChartSetId=" + v["set"] + " & StatisticalAnalysisIDs=[" + v["analysis1"] + "]"),
                Ask("typed", QueryMethodEnum.TransformJsonResultData, "DataName=points & Type=1"),
                Ask("limits", QueryMethodEnum.JsonSearch, "SearchType=ControlLimit.Search & JsonSearchCriteria=@points.ChartDataPointID & JsonSearchCriteriaSupportType=ChartDataPointIDs"),
                Ask("untyped", QueryMethodEnum.TransformJsonResultData, "DataName=limits & Type=9"));

            // No query in the bundle may report an exception; each result has Exception and Data
            // fields.
            Assert.All(r.Properties(), p => Assert.Equal(JTokenType.Null, p.Value["Exception"].Type));
            var withSpec = r["samples"]["Data"].Single(s => s.Value<string>("SampleID") == v["sample"]);
            Assert.Equal(v["spec"], withSpec["SampleToSpecs"].Single()["SpecID"].ToString());
            // The details query, fed the job's samples, finds the one detail whose sub-contract
            // sample is the flagged one and fills OriginalSample with its source sample.
            var detail = r["details"]["Data"].Single();
            Assert.Equal(v["flagged"], detail["SubContractSampleID"].ToString());
            Assert.Equal(v["sample"], detail["OriginalSample"]["SampleID"].ToString());
            // The internal sub-contract's sample list holds only the flagged sample.
            Assert.Equal(v["flagged"], r["subsamples"]["Data"].Single()["SampleID"].ToString());
            // The login still succeeds and answers with an id above 0.
            Assert.True(r["login"].Value<long>("Data") > 0);
            // Each standard query reads the configurations result and reaches the configuration's
            // standard.
            Assert.Equal(v["standard"], r["certs"]["Data"].Single()["StandardID"].ToString());
            Assert.Equal(v["standard"], r["crm"]["Data"].Single()["StandardID"].ToString());
            Assert.Equal(v["standard"], r["settings"]["Data"].Single()["StandardID"].ToString());
            Assert.Equal(5, ((JArray)r["points"]["Data"]).Count);
            // The first point for assessment is point21.
            Assert.Equal(v["point21"], r["points"]["Data"][0]["ChartDataPointID"].ToString());
            Assert.Equal(JTokenType.Null, r["typed"]["Data"].Type);
            // The limits answer is JSON text, so Data is a string that is parsed again. It finds
            // LCL, the limit of the set that point22 was assessed against.
            Assert.Equal("LCL", JArray.Parse(r["limits"].Value<string>("Data")).Single()["name"].ToString());
        }

        /// <summary>
        /// The analyses of the last assessment: the latest flagged point with a report link gives the
        /// document, whose SQC groups lead from chart data to analyses. Over two chart sets the
        /// single query follows only the first such point; the multiple query one per set. Missing
        /// results or links that are not JSON give nothing.
        /// </summary>
        [Fact]
        public void LastAssessmentAnalysesComeFromTheReportOfTheLatestFlaggedPoint()
        {
            // A copy of Made's map, so the b. keys added next do not leak into the shared map
            // other tests read.
            var v = new Dictionary<string, string>(Made.Value);
            // A second chart set whose keys start with b., e.g. b.point14 and b.analysis1.
            Chart(v, "b.");
            var documents = new DocumentService();
            int reportA = documents.InsertDocument(new DocumentSO { BelongsTo = "Report", FileName = "a.pdf", LocationID = 1 }).DocumentID;
            int reportB = documents.InsertDocument(new DocumentSO { BelongsTo = "Report", FileName = "b.pdf", LocationID = 1 }).DocumentID;
            // Three SQC groups link a report document to chart data. Report A goes to data2 under
            // analysis2. Report B goes to b.data1 under b.analysis1, and to b.data2 under a group
            // that belongs to Chart, not to an analysis.
            foreach (var (report, data, analysis) in new[] { (reportA, v["data2"], v["analysis2"]), (reportB, v["b.data1"], v["b.analysis1"]), (reportB, v["b.data2"], "0") })
            {
                // An analysis of "0" picks the Chart owner, and RecordID is then 0.
                long group = new SQCGroupService().InsertSQCGroup(new SQCGroupSO { GroupName = "QD", BelongsTo = analysis == "0" ? "Chart" : "StatisticalAnalysis", RecordID = int.Parse(analysis), Active = true }).SQCGroupID;
                new SQCGroupDetailService().InsertSQCGroupDetail(new SQCGroupDetailSO { SQCGroupID = group, PrimaryBelongsTo = "Document", PrimaryRecordID = report, SecondaryBelongTo = "ChartData", SecondaryRecordID = int.Parse(data), Active = true });
            }
            // The report links are JSON text pairing a point with a report: point24, set one's
            // flagged point, with report A, and b.point14, the second set's flagged point of data
            // 1, with report B.
            string links = JsonConvert.SerializeObject(new[] { new { ChartDataPointID = v["point24"], DocumentID = reportA.ToString() }, new { ChartDataPointID = v["b.point14"], DocumentID = reportB.ToString() } });
            // Of runs a query in process with no earlier results and returns its typed list.
            object Of(QueryMethodEnum method, string set) => QueryDispatchManager.GetQueryData(Ask("", method, "CHARTSETID=" + set), null);
            // earlier holds results as a bundle would: the points, chart data and analyses of both
            // sets, the links text, text that is not JSON and empty text.
            var earlier = new Dictionary<string, QueryReturnData>
            {
                ["last"] = new QueryReturnData { Data = ((List<ChartDataPointSO>)Of(QueryMethodEnum.GetChartDataPointByChartSetID, v["set"])).Concat((List<ChartDataPointSO>)Of(QueryMethodEnum.GetChartDataPointByChartSetID, v["b.set"])).ToList() },
                ["links"] = new QueryReturnData { Data = links },
                ["data"] = new QueryReturnData { Data = ((List<ChartDataSO>)Of(QueryMethodEnum.SearchChartData, v["set"])).Concat((List<ChartDataSO>)Of(QueryMethodEnum.SearchChartData, v["b.set"])).ToList() },
                ["analyses"] = new QueryReturnData { Data = ((List<StatisticalAnalysisSO>)Of(QueryMethodEnum.GetStatisticalAnalysisListByChartSetID, v["set"])).Concat((List<StatisticalAnalysisSO>)Of(QueryMethodEnum.GetStatisticalAnalysisListByChartSetID, v["b.set"])).ToList() },
                ["bad"] = new QueryReturnData { Data = "not json" },
                ["empty"] = new QueryReturnData { Data = "" },
            };
            // Runs one query against earlier and gives back the ids of the analyses it returns, in
            // order.
            List<string> Analyses(QueryMethodEnum method, string parameters) =>
                ((List<StatisticalAnalysisSO>)QueryDispatchManager.GetQueryData(Ask("r", method, parameters), earlier)).Select(a => a.StatisticalAnalysisID.ToString()).ToList();
            // Each parameter names an earlier result; the rows below swap one name to break one
            // input at a time.
            const string all = "LastAssessment=@last & WeeklyAssessmentReport=@links & ChartData=@data & StatisticalAnalysis=@analyses";

            // The single-set query follows only the first linked flagged point, point24, through
            // report A and data2 to analysis2.
            Assert.Equal(new[] { v["analysis2"] }, Analyses(QueryMethodEnum.GetStatisticalAnalysisListFromTheLastAssessment, all));
            // The multiple-set query follows one point per set, adding b.analysis1 through report
            // B. The Chart group on b.data2 gives no analysis.
            Assert.Equal(new[] { v["analysis2"], v["b.analysis1"] }, Analyses(QueryMethodEnum.GetStatisticalAnalysisListFromTheLastAssessmentForMultipleChartSets, all));
            foreach (var method in new[] { QueryMethodEnum.GetStatisticalAnalysisListFromTheLastAssessment, QueryMethodEnum.GetStatisticalAnalysisListFromTheLastAssessmentForMultipleChartSets })
            {
                // Links text that does not parse as JSON gives no analyses rather than an error.
                Assert.Empty(Analyses(method, all.Replace("@links", "@bad")));
                Assert.Empty(Analyses(method, all.Replace("@links", "@empty")));
                // "@missing" names no earlier result.
                Assert.Empty(Analyses(method, all.Replace("@analyses", "@missing")));
                // Passing the links text where the points belong gives nothing.
                Assert.Empty(Analyses(method, all.Replace("@last", "@links")));
            }
        }

        /// <summary>
        /// A parameter missing, unreadable or naming no earlier result gives the processor's empty
        /// answer (an empty list, null or empty text) without a call; JSON that does not parse, or a
        /// value that is not the JSON the processor reads, is an error (exit 1).
        /// </summary>
        [Theory]
        [InlineData(QueryMethodEnum.GetJobByID, "ParamJobId=x", "null")]
        [InlineData(QueryMethodEnum.GetSamplesByJobID, "SampleIDs=[1]", "null")]
        [InlineData(QueryMethodEnum.GetResultsByJobID, "ID=x", "null")]
        [InlineData(QueryMethodEnum.GetUserWithPermissions, "RoleID=x & UsrID=ann", "null")]
        [InlineData(QueryMethodEnum.InsertLoginHistory, "LocationID=1 & UsrID=ann", "null")]
        [InlineData(QueryMethodEnum.TransformJsonResultData, "DataName=missing & Type=1", "null")]
        [InlineData(QueryMethodEnum.JsonSearch, "JsonSearchCriteria={}", "\"\"")]
        [InlineData(QueryMethodEnum.JsonSearch, "SearchType=ControlLimit.Search & JsonSearchCriteria=@missing.ID", "\"\"")]
        [InlineData(QueryMethodEnum.GetChartDataPointByChartSetID, "CHARTID=x", "[]")]
        [InlineData(QueryMethodEnum.GetStatisticalAnalysisListByChartSetID, "CHARTSETID=x", "[]")]
        [InlineData(QueryMethodEnum.GetLastChartDataPointsByChartSetIDsAndCount, "ParamChartSetId=[1]", "[]")]
        [InlineData(QueryMethodEnum.GetDocumentsByBelongsTo, "BelongsTo=Job", "[]")]
        [InlineData(QueryMethodEnum.SearchChartConfiguration, "ParamStandardSOType=[\"Standard\"]", "[]")]
        [InlineData(QueryMethodEnum.GetUserToRoleList, "SystemID=1 & UserID=1", "[]")]
        [InlineData(QueryMethodEnum.GetManySchemesBySchemeIDsQueryProcessor, "ListOfID=", "[]")]
        [InlineData(QueryMethodEnum.GetManySampleOPBySampleIds, "ObjectType=a;b", "[]")]
        [InlineData(QueryMethodEnum.GetReportingTemplateByDivisionIDAndLocationIDs, "DivisionID=1 & IDS=[]", "[]")]
        [InlineData(QueryMethodEnum.GetSubContractSamples, "OriginalSubSampleID=@missing & DepartmentID=@missing", "[]")]
        [InlineData(QueryMethodEnum.GetPrepAdminByMultipleLocationIDs, "LocationIDs=5", "error")]
        [InlineData(QueryMethodEnum.GetChartDataPointsForAssessment, "ChartSetIds=[x", "error")]
        [InlineData(QueryMethodEnum.GetNameValueSetDetailsByNameValueSetTypeID, "SearchWCFModel=x", "error")]
        [InlineData(QueryMethodEnum.SearchStandardCertByStandardIDs, "ParamStandardId={\"a\":1}", "error")]
        public void MissingOrBadParametersGiveTheEmptyAnswerOrAnError(QueryMethodEnum method, string parameters, string answer)
        {
            // The empty answer is printed as JSON: null, "" or [].
            var (code, output) = SliceServiceTests.Host("QueryDispatchManager", "GetQueryData", JsonConvert.SerializeObject(Ask("r", method, parameters)), "{}");
            // "error" rows expect exit code 1 and do not look at the output.
            Assert.Equal(answer == "error" ? 1 : 0, code);
            if (answer != "error")
                Assert.Equal(answer, output.Trim());
        }

        /// <summary>
        /// A parameter naming an earlier result reads its property: from each item of a list, as the
        /// list itself when it is one, converted for a list of another number type (not for a single
        /// value); unreadable or missing, the query answers empty.
        /// </summary>
        [Fact]
        public void DependentParametersReadThePropertyOfAnEarlierResult()
        {
            var v = Made.Value;
            int scheme = int.Parse(v["scheme"]);
            // earlier holds two schemes with the same id, an anonymous object with properties of
            // several types, and a result with no data.
            var earlier = new Dictionary<string, QueryReturnData>
            {
                ["list"] = new QueryReturnData { Data = new List<SchemeSO> { new SchemeSO { SchemeID = scheme }, new SchemeSO { SchemeID = scheme } } },
                ["one"] = new QueryReturnData { Data = new { IDs = new List<int> { scheme }, Long = (long)scheme, Int = int.Parse(v["job"]), Job = long.Parse(v["job"]), Text = "abc" } },
                ["empty"] = new QueryReturnData(),
            };
            // Schemes counts the schemes found for SchemeIdsList; Controls counts the report
            // controls found for JOBID.
            int Schemes(string parameter) => ((List<SchemeSO>)QueryDispatchManager.GetQueryData(Ask("r", QueryMethodEnum.GetManySchemesBySchemeIDsQueryProcessor, "SchemeIdsList=" + parameter), earlier)).Count;
            int Controls(string parameter) => ((System.Collections.IList)QueryDispatchManager.GetQueryData(Ask("r", QueryMethodEnum.GetJobReportControlByJobID, "JOBID=" + parameter), earlier)).Count;

            // SchemeID read from each list item (two equal ids give one scheme), the IDs list
            // itself and a long turned into a list all give 1. Text, a result with no data and an
            // unknown name give 0.
            Assert.Equal(new[] { 1, 1, 1, 0, 0, 0 }, new[] { "@list.SchemeID", "@one.IDs", "@one.Long", "@one.Text", "@empty.IDs", "@missing.IDs" }.Select(Schemes));
            // JOBID takes one value: the long Job property finds the job's control, while the int
            // Int property of the same number is not converted and finds none.
            Assert.Equal(new[] { 1, 0 }, new[] { "@one.Job", "@one.Int" }.Select(Controls));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void BundleFeedsAQueryWithAnEarlierResultAndKeepsAnUnknownQuerysError(bool runParallel)
        {
            // A fresh Seed per row, so both runs see their own sample with exactly two tests.
            var seeded = Seed();
            // The tests query reads SampleID from each item of the samples result. The third query
            // uses a method number that has no processor.
            var queries = new List<QuerySO>
            {
                new QuerySO("samples", QueryMethodEnum.GetSamplesByJobID) { Sequence = 1, QueryParams = new List<QueryParamSO> { new QueryParamSO { Name = QueryParamEnum.JobID, Value = seeded["job"] } } },
                new QuerySO("tests", QueryMethodEnum.GetTestsBySampleIDsRegardlessJob) { Sequence = 2, QueryParams = new List<QueryParamSO> { new QueryParamSO { Name = QueryParamEnum.SampleIDs, Value = "SampleID", DependentReturnName = "samples" } } },
                new QuerySO("unknown", (QueryMethodEnum)999) { Sequence = 3 },
            };
            // The dependent query must get the samples' result whether the bundle runs in parallel
            // or in order.
            var (code, output) = SliceServiceTests.Host("BundleQueryService", "Query", JsonConvert.SerializeObject(queries), runParallel ? "true" : "false");
            Assert.Equal(0, code);

            // The Host's answer is a JSON string of base64 gzip data, unpacked here as Bundle
            // does.
            byte[] zipped = Convert.FromBase64String(JsonConvert.DeserializeObject<string>(output));
            using (var reader = new StreamReader(new GZipStream(new MemoryStream(zipped), CompressionMode.Decompress)))
            {
                var result = JObject.Parse(reader.ReadToEnd());
                var tests = (JArray)result["tests"]["Data"];
                // Both of the sample's tests come back, including the one outside the job.
                Assert.Equal(2, tests.Count);
                Assert.All(tests, t => Assert.Equal(long.Parse(seeded["sample"]), t.Value<long>("SampleID")));
                // The unknown query's failure stays in its own Exception field; it neither stops
                // the bundle nor changes the exit code.
                Assert.Contains("is not supported yet", result["unknown"]["Exception"].ToString());
                Assert.Equal(JTokenType.Null, result["unknown"]["Data"].Type);
            }
        }

        [Fact]
        public void AnUnknownQueryMethodIsNotSupported()
        {
            // Called directly, an unknown method throws a plain Exception whose message names the
            // return name.
            var error = Assert.Throws<Exception>(() => QueryDispatchManager.GetQueryData(new QuerySO("lost", (QueryMethodEnum)999), null));
            Assert.Equal("The query [lost] is not supported yet", error.Message);
            // Through the Host the same failure ends with exit code 1.
            Assert.Equal(1, SliceServiceTests.Host("QueryDispatchManager", "GetQueryData", "{\"ReturnName\":\"lost\",\"QueryMethod\":999}", "{}").Item1);
        }
    }
}
