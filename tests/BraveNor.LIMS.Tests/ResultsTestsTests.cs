/*
 * Integration tests that run against a shared database, taken together as the "db" collection.
 * They reach each service in two ways: through Host, which runs a named service operation with
 * JSON arguments and returns a status (zero on success) and its output text, and through direct
 * calls to services and data controllers. Each test seeds its own rows, using distinct names, IDs
 * or client numbers, and then asserts on what the read methods, stored procedures or CSV builders
 * return. Inside a test the order of calls matters, because each read depends on the inserts
 * before it. The WeighingJob helper and the WeighingElements constant build the fixture that both
 * weighing tests share.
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
    /// The results-tests part: results, tests, batches, instruments, equations, precision,
    /// digests, normalising, standards and QC rules. One case per job through the Host, then the
    /// rules, procedures and custom data-layer calls those jobs rest on.
    /// </summary>
    [Collection("db")]
    public class ResultsTestsTests
    {
        /// <summary>Each job stores a record through its insert operation and lists it back.</summary>
        [Theory]
        [InlineData("AssaySplitLimitService", "InsertAssaySplitLimit", "GetAllAssaySplitLimit", "AssaySplitLimitDesc")]
        [InlineData("BatchObjectsService", "InsertBatchObjects", "GetAllBatchObjects", "ObjectType")]
        [InlineData("BatchTemplateAnalysisService", "InsertBatchTemplateAnalysis", "GetAllBatchTemplateAnalysis", "StandardAtBeginning")]
        [InlineData("CalibrationService", "InsertCalibration", "GetAllCalibration", "AchivedValue1")]
        [InlineData("CrossStandardCalculationTemplateDetailService", "InsertCrossStandardCalculationTemplateDetail", "GetAllCrossStandardCalculationTemplateDetail", "DependentElementSymbol")]
        [InlineData("CrossStandardCalculationTemplateService", "InsertCrossStandardCalculationTemplate", "GetAllCrossStandardCalculationTemplate", "TemplateName")]
        [InlineData("DigestService", "InsertDigest", "GetAllDigests", "DigestCode")]
        [InlineData("DryCalSampleResultService", "InsertDryCalSampleResult", "GetAllDryCalSampleResult", "SamSample")]
        [InlineData("EquationService", "InsertEquation", "GetAllEquation", "EquationData")]
        [InlineData("EquationSetService", "InsertEquationSet", "GetAllEquationSet", "EquationSetName")]
        [InlineData("EquationTypeService", "InsertEquationType", "GetAllEquationType", "EquationTypeName")]
        [InlineData("InstrumentConfigurationService", "InsertInstrumentConfiguration", "GetAllInstrumentConfiguration", "Model")]
        [InlineData("InstrumentImportTemplateService", "InsertInstrumentImportTemplate", "GetAllInstrumentImportTemplate", "TemplateName")]
        [InlineData("InstrumentRunService", "InsertInstrumentRun", "GetAllInstrumentRun", "RunNumber")]
        [InlineData("InstrumentService", "InsertInstrument", "GetAllInstrument", "InstrumentName")]
        [InlineData("InstrumentTypeService", "InsertInstrumentType", "GetAllInstrumentType", "InstrumentType")]
        [InlineData("InstrumentWorkflowService", "InsertInstrumentWorkflow", "GetAllInstrumentWorkflow", "InstrumentWorkflowDescription")]
        [InlineData("LegacyQCSampleResultService", "InsertLegacyQCSampleResult", "GetAllLegacyQCSampleResult", "ElementSymbol")]
        [InlineData("LegacyQCSampleService", "InsertLegacyQCSample", "GetAllLegacyQCSample", "ClientSampleNo")]
        [InlineData("NormaliseSetDetailService", "InsertNormaliseSetDetail", "GetAllNormaliseSetDetail", "ElementSymbol")]
        [InlineData("NormaliseSetService", "InsertNormaliseSet", "GetAllNormaliseSet", "NormaliseSetName")]
        [InlineData("PrecisionParameterService", "InsertPrecisionParameter", "GetAllPrecisionParameter", "Name")]
        [InlineData("PrecisionParameterSettingService", "InsertPrecisionParameterSetting", "GetAllPrecisionParameterSetting", "Type")]
        [InlineData("QCRuleMethodService", "InsertQCRuleMethod", "GetAllQCRuleMethod", "QCRuleMethodName")]
        [InlineData("QCRuleSetDetailService", "InsertQCRuleSetDetail", "GetAllQCRuleSetDetail", "FlagColour")]
        [InlineData("QCRuleSetService", "InsertQCRuleSet", "GetAllQCRuleSet", "QCRuleSetName")]
        [InlineData("QCTemplateService", "InsertJobElementFactors", "GetAllJobElementFactors", "ElementSymbol")]
        [InlineData("ResultAdditionalUnitService", "InsertResultAdditionalUnit", "GetAllResultAdditionalUnit", "Entry")]
        [InlineData("ResultHistoryService", "InsertResultHistory", "GetAllResultHistory", "JobSampleElement")]
        [InlineData("ResultReportingService", "InsertResultReporting", "GetAllResultReportings", "ElementSymbol")]
        [InlineData("ResultSpecLimitService", "InsertResultSpecLimit", "GetAllResultSpecLimit", "SpecName")]
        [InlineData("ResultSpecService", "InsertResultSpec", "GetAllResultSpec", "SpecName")]
        [InlineData("StandardCertService", "InsertStandardCert", "GetAllStandardCert", "StandardCertNo")]
        [InlineData("StandardCRMDefaultService", "InsertStandardCRMDefault", "GetAllStandardCRMDefault", "ElementSymbol")]
        [InlineData("StandardCRMService", "InsertStandardCRM", "GetAllStandardCRM", "ElementSymbol")]
        [InlineData("StandardItemService", "InsertStandardItem", "GetAllStandardItems", "ElementSymbol")]
        [InlineData("StandardRevisionToAccreditationBodyService", "InsertStandardRevisionToAccreditationBody", "GetAllStandardRevisionToAccreditationBody", "MinReportThreshold")]
        [InlineData("StandardService", "InsertStandard", "GetAllStandards", "StandardName")]
        [InlineData("StandardSetDetailService", "InsertStandardSetDetail", "GetAllStandardSetDetails", "StandardSetDetailName")]
        [InlineData("StandardSetService", "InsertStandardSet", "GetAllStandardSets", "StandardSetName")]
        [InlineData("StandardTypeService", "InsertStandardType", "GetAllStandardType", "StandardTypeName")]
        [InlineData("WeighingAlertService", "InsertWeighingAlert", "GetAllWeighingAlerts", "Alert")]
        [InlineData("WeighingDataDetailService", "InsertWeighingDataDetail", "GetAllWeighingDataDetails", "ElementSymbol")]
        [InlineData("WeighingDataService", "InsertWeighingData", "GetAllWeighingDatas", "UserName")]
        [InlineData("WeightCategoryService", "InsertWeightCategory", "GetAllWeightCategorys", "WeightCategoryDescription")]
        public void HostStoresARecordAndListsIt(string service, string insert, string getAll, string field)
        {
            // The result is "T" plus eight hex digits of a fresh GUID, so each run stores a value
            // no earlier row holds. Contains can then pick out this run's record in a table that
            // other runs have already filled.
            string value = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The JSON sets only the one named field, so every other field of the record keeps
            // whatever default the insert gives it.
            var (code, output) = Host(service, insert, new JObject { [field] = value }.ToString());
            // Passing the output as the message means that when an insert fails, the test report
            // shows whatever the job printed.
            Assert.True(code == 0, output);
            // The list operation takes no arguments and returns every stored record as a JSON
            // array.
            var (listed, all) = Host(service, getAll);
            Assert.Equal(0, listed);
            // The field is read back as a string on every row, so the match compares the same text
            // that was sent in.
            Assert.Contains(JArray.Parse(all), r => r.Value<string>(field) == value);
        }

        /// <summary>A standard's item is found by the standard's ID; searched standard types keep their location.</summary>
        [Fact]
        public void StandardItemsComeByTheirStandardAndStandardTypesWithTheirLocation()
        {
            // A random ID between 900000 and 999999 keeps this standard apart from IDs that
            // fixed-value tests in this file use. GetStandardItemByStandradID then meets only the
            // item inserted here.
            int standard = 900_000 + new Random().Next(100_000);
            new StandardItemService().InsertStandardItem(new StandardItemSO { StandardID = standard, ElementSymbol = "Cu" });
            StandardItemSO item = new StandardItemService().GetStandardItemByStandradID(standard);
            Assert.Equal((standard, "Cu"), (item.StandardID, item.ElementSymbol));
            // Adding the random number to the type name makes it unique, so Single finds exactly
            // this type. The empty WCFSearchParameter sets no filter, and the search returns every
            // type.
            new StandardTypeService().InsertStandardType(new StandardTypeSO { StandardTypeName = "CRM" + standard, LocationID = 7 });
            Assert.Equal(7, new StandardTypeService().StandardTypeSearch(new WCFSearchParameter()).Single(t => t.StandardTypeName == "CRM" + standard).LocationID);
        }

        /// <summary>ResultService's job: values saved under an audit are stored and written to the history.</summary>
        [Fact]
        public void HostSavesResultValuesUnderAnAudit()
        {
            // The insert's output is the stored result as JSON, and the new ResultID is read from
            // it.
            var (code, inserted) = Host("ResultService", "InsertResult", "{\"JobID\":67,\"SampleID\":6700,\"TestID\":670,\"ElementSymbol\":\"Au\",\"DigestCode\":\"FA30\",\"Entry\":\"0.5\"}");
            Assert.Equal(0, code);
            long id = JObject.Parse(inserted).Value<long>("ResultID");
            // The arguments after the JSON list are the source name, its ID, the file name and the
            // audit ID. The later test on UpdateManyXML shows that the first three become the
            // history text and that 55 becomes the history key.
            var (saved, ids) = Host("ResultService", "UpdateManyXML", "[{\"ResultID\":" + id + ",\"Entry\":\"0.61\",\"FormatedEntry\":\"0.61\"}]", "\"InstrumentRun\"", "4", "\"run4.csv\"", "55");
            Assert.Equal(0, saved);
            // The output is a comma-joined list of the updated IDs. With one row it is just that
            // row's ID, encoded as a JSON string.
            Assert.Equal(id.ToString(), JToken.Parse(ids).Value<string>());
            // History is keyed "JobID.SampleID.ElementSymbol". Job 67, sample 6700 and Au give
            // "67.6700.Au".
            var (_, history) = Host("ResultHistoryService", "GetResultHistory", "\"67.6700.Au\"");
            // The history maps audit ID to FormatedEntry, so in JSON the key "55" holds the new
            // formatted value "0.61".
            Assert.Equal("0.61", JObject.Parse(history).Value<string>("55"));
        }

        /// <summary>TestService's job: partial fields go to the named procedure as XML.</summary>
        [Fact]
        public void HostUpdatesTestStatusThroughTheNamedProcedure()
        {
            // The insert's output is the stored test, and its TestID drives the partial update.
            var (code, inserted) = Host("TestService", "InsertTest", "{\"JobID\":68,\"SampleID\":6800,\"SuiteID\":680,\"StatusID\":1}");
            Assert.Equal(0, code);
            long id = JObject.Parse(inserted).Value<long>("TestID");
            // The extra arguments are the procedure name, the user and the update time. FinishedBy
            // holds an ampersand, a character that XML must escape, and the last assert checks
            // that it comes back as "R&D".
            Assert.Equal(0, Host("TestService", "UpdatePartialTestFields", "[{\"TestID\":" + id + ",\"StatusID\":4,\"ApprovedBy\":\"bob\",\"DateApproved\":\"2026-03-01T15:00:00\",\"FinishedBy\":\"R&D\"}]",
                "\"UpdateTestStatusApprovedFinishedByXML\"", "\"ann\"", "\"2026-03-02T10:00:00\"").Item1);
            // Single needs job 68 to hold exactly the one test inserted above.
            var test = JArray.Parse(Host("TestService", "GetTestByJobID", "68").Item2).Single();
            Assert.Equal(4, test.Value<int>("StatusID"));
            // LastUpdatedBy takes the user passed as an argument, not a field of the partial
            // record.
            Assert.Equal("ann", test.Value<string>("LastUpdatedBy"));
            Assert.Equal("R&D", test.Value<string>("FinishedBy"));
        }

        /// <summary>
        /// Analyses are looked up by code through Host, and digests by a list of codes. An unknown
        /// analysis code still gives an object with no code. Unknown digest codes in the list are
        /// dropped.
        /// </summary>
        [Fact]
        public void AnalysesAndDigestsAreFoundByTheirCodes()
        {
            Assert.Equal(0, Host("AnalysisService", "InsertAnalysis", "{\"AnalysisCode\":\"XRF\",\"AnalysisName\":\"X-ray\"}").Item1);
            var (_, analysis) = Host("AnalysisService", "GetAnalysisByCode", "\"XRF\"");
            Assert.Equal("X-ray", JObject.Parse(analysis).Value<string>("AnalysisName"));
            var (_, none) = Host("AnalysisService", "GetAnalysisByCode", "\"NONE\"");
            // The lookup of an unknown code gives an object that parses but has a null
            // AnalysisCode, not an error status.
            Assert.Null(JObject.Parse(none).Value<string>("AnalysisCode"));

            var digests = new DigestService();
            digests.InsertDigest(new DigestSO { DigestCode = "FA30", DigestName = "Fire assay" });
            digests.InsertDigest(new DigestSO { DigestCode = "AR", DigestName = "Aqua regia" });
            // The request asks for FA30, AR and XX and gets back AR then FA30. That is neither
            // request order nor insert order but sorted code order, and XX, which was never
            // stored, is dropped.
            Assert.Equal(new[] { "AR", "FA30" }, digests.GetManyDigestByCode(new List<string> { "FA30", "AR", "XX" }).Select(d => d.DigestCode));
        }

        /// <summary>
        /// The same standard is added to one set twice with different sequences. Only the first add
        /// is kept, the detail carries its loaded standard, and removal leaves the set empty.
        /// </summary>
        [Fact]
        public void StandardsJoinAndLeaveASetOnceAndCarryTheirStandard()
        {
            var standard = new StandardService().InsertStandard(new StandardSO { StandardName = "OREAS 45", LocationID = 1, Active = true });
            var sets = new StandardSetService();
            var set = sets.InsertStandardSet(new StandardSetSO { StandardSetName = "Gold", Active = true });
            sets.AddStandardToStandardSet(standard.StandardID, set.StandardSetID, 2);
            // This second add, with sequence 5, must not create a second detail or change the
            // sequence. The assertions below expect one detail with sequence 2.
            sets.AddStandardToStandardSet(standard.StandardID, set.StandardSetID, 5);
            var detail = Assert.Single(sets.GetStandardDetailByStandardSetID(set.StandardSetID));
            Assert.Equal(2, detail.StandardSequence);
            // The detail comes back with its StandardSO filled in, so the standard's name can be
            // read without a second lookup.
            Assert.Equal("OREAS 45", detail.StandardSO.StandardName);
            sets.RemoveStandardFromStandardSet(standard.StandardID, set.StandardSetID);
            Assert.Empty(sets.GetStandardDetailByStandardSetID(set.StandardSetID));
        }

        /// <summary>
        /// Location assignments of a standard follow each row's ActionRequired. Insert adds a
        /// location, an Update of an existing location adds no row, and Delete removes one.
        /// </summary>
        [Fact]
        public void StandardLocationsAreAssignedAndRemovedBySettingActions()
        {
            var service = new StandardService();
            var standard = service.InsertStandard(new StandardSO { StandardName = "GBM 908", LocationID = 1 });
            // Locations 2 and 3 are inserted. The Update row for location 3 must leave exactly one
            // assignment of 3, and the assertion below checks that.
            service.ProcessManyStandardSettingXML(new List<StandardSO>
            {
                new StandardSO { StandardID = standard.StandardID, LocationID = 2, ActionRequired = "Insert" },
                new StandardSO { StandardID = standard.StandardID, LocationID = 3, ActionRequired = "Insert" },
                new StandardSO { StandardID = standard.StandardID, LocationID = 3, ActionRequired = "Update" }
            });
            // The result is 2 and 3 only. The standard's own LocationID, 1, is not one of its
            // assigned locations. Standard IDs are passed as strings.
            Assert.Equal(new[] { 2, 3 }, service.GetLocationsByStandardIDs(new List<string> { standard.StandardID.ToString() }).Select(s => s.LocationID));
            // A Delete row for location 2 removes that assignment and leaves location 3 assigned.
            service.ProcessManyStandardSettingXML(new List<StandardSO> { new StandardSO { StandardID = standard.StandardID, LocationID = 2, ActionRequired = "Delete" } });
            Assert.Equal(new[] { 3 }, service.GetLocationsByStandardIDs(new List<string> { standard.StandardID.ToString() }).Select(s => s.LocationID));
        }

        /// <summary>
        /// An equation is mapped to a set with its own text. A second mapping of the same pair is
        /// ignored, the detail shows the equation's prefix, and removal takes the mapping away.
        /// </summary>
        [Fact]
        public void EquationsAreMappedToASetWithTheirPrefixAndRemoved()
        {
            var equation = new EquationService().InsertEquation(new EquationSO { EquationPrefix = "LOI", EquationDescription = "Loss on ignition", EquationData = "[A]-[B]" });
            var sets = new EquationSetService();
            var set = sets.InsertEquationSet(new EquationSetSO { EquationSetName = "Coal", Active = true });
            // The set keeps the text given here, "[A]-[B]*2", not the equation's own EquationData
            // "[A]-[B]". The assertion on detail.Equation checks that.
            sets.AddEquationToEquationSet(equation.EquationID, set.EquationSetID, "[A]-[B]*2");
            // This second mapping of the same equation and set must neither replace the first text
            // nor add a detail.
            sets.AddEquationToEquationSet(equation.EquationID, set.EquationSetID, "[A]");
            // GetAllEquationDetailSet returns the details of every set, so the set ID narrows it
            // to this test's set.
            var detail = Assert.Single(sets.GetAllEquationDetailSet(), d => d.EquationSetID == set.EquationSetID);
            Assert.Equal("LOI", detail.EquationPrefix);
            Assert.Equal("[A]-[B]*2", detail.Equation);
            sets.RemoveEquationFromEquationSet(equation.EquationID, set.EquationSetID);
            Assert.DoesNotContain(sets.GetAllEquationDetailSet(), d => d.EquationSetID == set.EquationSetID);
        }

        /// <summary>Result history: newest first, deltas skip unchanged values, and SaveResultHistory (procedure InsertResultHistory) records a job's current values.</summary>
        [Fact]
        public void ResultHistoryIsReadNewestFirstAndDeltasSkipUnchangedValues()
        {
            var service = new ResultHistoryService();
            // Result 900 starts with one history row under audit 1: entry "10", formatted "10.0".
            service.InsertResultHistory(new ResultHistorySO { JobSampleElement = "9.90.Fe", AuditId = 1, ResultID = 900, Entry = "10", FormatedEntry = "10.0", LastUpdatedOn = new DateTime(2026, 1, 1) });
            // Under audit 2, result 900 arrives with the same Entry and FormatedEntry it already
            // has, so it gets no row. Result 901 has no history yet, so it gets one.
            service.InsertResultHistoryDeltas(2, "<Results><Result><ResultID>900</ResultID><Entry>10</Entry><FormatedEntry>10.0</FormatedEntry><JobSampleElement>9.90.Fe</JobSampleElement></Result>"
                + "<Result><ResultID>901</ResultID><Entry>3</Entry><FormatedEntry>3.0</FormatedEntry><JobSampleElement>9.90.Cu</JobSampleElement></Result></Results>", true);
            // Result 900 still has only its audit 1 row, which shows that the unchanged value was
            // skipped.
            Assert.Single(service.GetResultHistoryListByResultID(900));
            Assert.Single(service.GetResultHistoryListByResultID(901));
            service.InsertResultHistoryDeltas(3, "<Results><Result><ResultID>900</ResultID><Entry>11</Entry><FormatedEntry>11.0</FormatedEntry><JobSampleElement>9.90.Fe</JobSampleElement></Result></Results>", true);
            // After audit 3 changes 900 to "11", its rows are returned as audit 3 then audit 1.
            Assert.Equal(new long[] { 3, 1 }, service.GetResultHistoryListByResultID(900).Select(h => h.AuditId));
            // The dictionary maps audit ID to FormatedEntry ("11.0"), not to the raw Entry ("11").
            Assert.Equal(new Dictionary<long, string> { { 3, "11.0" }, { 1, "10.0" } }, service.GetResultHistory("9.90.Fe"));
            // A key that matches nothing, even one holding an apostrophe, gives an empty
            // dictionary rather than an error.
            Assert.Empty(service.GetResultHistory("it's none"));
            // The single-row read returns the latest row of the result, audit 3.
            Assert.Equal(3L, service.GetResultHistoryByResultID(900).AuditId);
            // The row to delete is chosen by ResultID together with AuditId. Once it is gone, the
            // latest row of result 900 is audit 1 again.
            service.DeleteResultHistory(new ResultHistorySO { ResultID = 900, AuditId = 3 });
            Assert.Equal(1L, service.GetResultHistoryByResultID(900).AuditId);

            new ResultService().InsertResult(new ResultSO { JobID = 98, SampleID = 9801, ElementSymbol = "Zn", Entry = "1", FormatedEntry = "1.0" });
            // SaveResultHistory reads the job's current results and stores each FormatedEntry
            // under the given audit. Job 98, sample 9801 and Zn give key "98.9801.Zn", mapping 5
            // to "1.0".
            service.SaveResultHistory(98, 5);
            Assert.Equal(new Dictionary<long, string> { { 5, "1.0" } }, service.GetResultHistory("98.9801.Zn"));
        }

        [Fact]
        public void CertificatesAndReferenceValuesAreFoundByStandardAndLists()
        {
            var certs = new StandardCertService();
            certs.InsertStandardCert(new StandardCertSO { StandardID = 41, StandardCertNo = "C-1" });
            certs.InsertStandardCert(new StandardCertSO { StandardID = 41, StandardCertNo = "C-2" });
            certs.InsertStandardCert(new StandardCertSO { StandardID = 42, StandardCertNo = "C-1" });
            // Standard 41 owns C-1 and C-2, so the lookup by the ID list "41" returns 2.
            Assert.Equal(2, certs.GetManyStandardCertByStandardID(new List<string> { "41" }).Count);
            // Certificate C-1 exists for both 41 and 42, and only the pair of standard and number
            // picks the row of 42.
            Assert.Equal(42, certs.GetStandardCertByStandardIDAndCertNo(42, "C-1").StandardID);

            var crms = new StandardCRMService();
            crms.InsertStandardCRM(new StandardCRMSO { StandardID = 41, DigestCode = "FA30", ElementSymbol = "Au", LocationID = 1 });
            crms.InsertStandardCRM(new StandardCRMSO { StandardID = 41, DigestCode = "AR", ElementSymbol = "Cu", LocationID = 1 });
            crms.InsertStandardCRM(new StandardCRMSO { StandardID = 42, DigestCode = "FA30", ElementSymbol = "Au", LocationID = 2 });
            // The digest may arrive already quoted, as "'FA30'". With standard "41" and location
            // "1", only the Au FA30 row of standard 41 matches.
            Assert.Single(crms.GetStandardCRMByDigestByStandardID("'FA30'", "41", "1"));
            // A plain comma list, "FA30,AR", together with an empty location, returns both rows of
            // standard 41.
            Assert.Equal(2, crms.GetStandardCRMByDigestByStandardID("FA30,AR", "41", "").Count);
            // Lists may hold spaces after commas ("AR, FA30"), and a null location is accepted. Of
            // standards 41 and 42, only the Cu row of 41 is the Cu element.
            Assert.Equal("Cu", Assert.Single(crms.GetStandardCRMByElementbyDigestByStandardID("Cu", "AR, FA30", "41,42", null)).ElementSymbol);
            // The row is inserted through the data controller without a unit ID, then read through
            // the service and saved back unchanged.
            StandardCRMSO crm = crms.GetStandardCRMByID(new StandardCRMDataController().InsertOne(new StandardCRM { StandardID = 43, ElementSymbol = "Pt" }).StandardCRMID);
            crms.UpdateStandardCRM(crm);
            // The round trip through the service object must leave the unset CertifiedValueUnitID
            // null, not turn it into a value.
            Assert.Null(new StandardCRMDataController().GetOne(crm.StandardCRMID).CertifiedValueUnitID);
            var defaults = new StandardCRMDefaultService();
            // The same round trip is checked for a default reference value of the same standard
            // and element.
            StandardCRMDefaultSO crmDefault = defaults.GetStandardCRMDefaultByID(new StandardCRMDefaultDataController().InsertOne(new StandardCRMDefault { StandardID = 43, ElementSymbol = "Pt" }).StandardCRMDefaultID);
            defaults.UpdateStandardCRMDefault(crmDefault);
            Assert.Null(new StandardCRMDefaultDataController().GetOne(crmDefault.StandardCRMDefaultID).CertifiedValueUnitID);
        }

        [Fact]
        public void DryCalResultsFromXmlFollowTheirActions()
        {
            var service = new DryCalSampleResultService();
            var kept = service.InsertDryCalSampleResult(new DryCalSampleResultSO { SamSample = "keep" });
            var gone = service.InsertDryCalSampleResult(new DryCalSampleResultSO { SamSample = "gone" });
            // Names are mapped to the IDs just stored, so the XML below can name the rows to
            // update and delete.
            var ids = service.GetAllDryCalSampleResult().Where(r => r.SamSample == "keep" || r.SamSample == "gone").ToDictionary(r => r.SamSample, r => r.DryCalSampleResultID);
            // One XML document holds an Insert with a samDate, an Update that renames "keep" to
            // "kept", and a Delete of "gone".
            var returned = service.ProcessManyDryCalSampleResultsXMLString("<Rows>"
                + "<Row><ActionRequired>Insert</ActionRequired><SamSample>new</SamSample><samDate>2026-05-01T00:00:00</samDate></Row>"
                + "<Row><ActionRequired>Update</ActionRequired><DryCalSampleResultID>" + ids["keep"] + "</DryCalSampleResultID><SamSample>kept</SamSample></Row>"
                + "<Row><ActionRequired>Delete</ActionRequired><DryCalSampleResultID>" + ids["gone"] + "</DryCalSampleResultID></Row></Rows>");
            // The returned list holds the inserted and updated rows in XML order. The deleted row
            // is not part of it.
            Assert.Equal(new[] { "new", "kept" }, returned.Select(r => r.SamSample));
            var all = service.GetAllDryCalSampleResult().Select(r => r.SamSample).ToList();
            Assert.Contains("kept", all);
            Assert.DoesNotContain("gone", all);
            // The ISO text of samDate is stored and read back as a DateTime at midnight of that
            // day.
            Assert.Equal(new DateTime(2026, 5, 1), service.GetAllDryCalSampleResult().Single(r => r.SamSample == "new").samDate);
        }

        [Fact]
        public void ParametersAreSearchedByAnyFieldAndAnUnknownFieldFails()
        {
            var service = new PrecisionParameterService();
            service.InsertPrecisionParameter(new PrecisionParameterSO { Name = "Repeatability", Caption = "r" });
            service.InsertPrecisionParameter(new PrecisionParameterSO { Name = "Reproducibility", Caption = "R" });
            // The field is chosen by name at run time. Caption "R" matches only the second
            // parameter, not the one captioned "r".
            Assert.Equal("Reproducibility", Assert.Single(service.GetManyPrecisionParametersByField(new List<string> { "R" }, "Caption")).Name);
            // A field name that the parameter does not have throws ArgumentException instead of
            // returning nothing.
            Assert.Throws<ArgumentException>(() => service.GetManyPrecisionParametersByField(new List<string> { "x" }, "NoSuchField"));
        }

        [Fact]
        public void LegacyQCSamplesOfAClientComeWithTheirResults()
        {
            var samples = new LegacyQCSampleService();
            var results = new LegacyQCSampleResultService();
            samples.InsertLegacyQCSample(new LegacyQCSampleSO { ClientID = 77, ClientSampleNo = "Q1" });
            samples.InsertLegacyQCSample(new LegacyQCSampleSO { ClientID = 78, ClientSampleNo = "Q2" });
            // The sample ID is a long, and the result's LegacyQCSampleID is an int, hence the cast
            // below.
            long id = samples.GetAllLegacyQCSample().Single(s => s.ClientSampleNo == "Q1").LegacyQCSampleID;
            results.InsertLegacyQCSampleResult(new LegacyQCSampleResultSO { LegacyQCSampleID = (int)id, ElementSymbol = "Ni" });
            // Client 77 has one sample, and it comes back with its results already attached.
            var sample = Assert.Single(samples.GetLegacyQCSampleByClientID(77));
            Assert.Equal("Ni", Assert.Single(sample.LegacyQCSampleResult).ElementSymbol);
            Assert.Equal("Ni", Assert.Single(results.GetLegacyQCSampleResultByClientID(77)).ElementSymbol);
            // Client 78 has a sample but no results, so the result lookup by client is empty.
            Assert.Empty(results.GetLegacyQCSampleResultByClientID(78));
        }

        [Fact]
        public void WeighingRecordsOfAJobAreFilteredByTheElementsTheyCaptured()
        {
            var data = new WeighingDataService();
            var details = new WeighingDataDetailService();
            data.InsertWeighingData(new WeighingDataSO { JobID = 5150, UserName = "cu-run" });
            data.InsertWeighingData(new WeighingDataSO { JobID = 5150, UserName = "fe-run" });
            // Run names are mapped to their IDs, so each detail can be attached to the right run.
            var runs = data.GetAllWeighingDatas().Where(w => w.JobID == 5150).ToDictionary(w => w.UserName, w => w.WeighingDataID);
            details.InsertWeighingDataDetail(new WeighingDataDetailSO { WeighingDataID = runs["cu-run"], ElementSymbol = "Cu" });
            details.InsertWeighingDataDetail(new WeighingDataDetailSO { WeighingDataID = runs["fe-run"], ElementSymbol = "Fe" });
            // Only the Cu run captured a Cu element, so filtering job 5150 by ["Cu"] leaves the
            // "cu-run" record.
            Assert.Equal("cu-run", Assert.Single(data.GetWeighingDataByJobIDandXML(5150, new List<string> { "Cu" })).UserName);
            // An empty element list applies no element filter, and both runs of the job come back.
            Assert.Equal(2, data.GetWeighingDataByJobIDandXML(5150, new List<string>()).Count);
        }

        /// <summary>ReStoreWeight puts each result's latest captured weight back, for the chosen elements only.</summary>
        [Fact]
        public void RestoringWeightsTakesTheLatestCaptureOfTheChosenElements()
        {
            var results = new ResultDataController();
            // InsertMany returns the stored results in the order given. Below, index 0 is Cu and
            // index 1 is Fe.
            List<Result> stored = results.InsertMany(new List<Result>
            {
                new Result { JobID = 5160, SampleID = 51600, ElementSymbol = "Cu", Entry = "typed" },
                new Result { JobID = 5160, SampleID = 51600, ElementSymbol = "Fe", Entry = "typed" }
            });
            var data = new WeighingDataService();
            data.InsertWeighingData(new WeighingDataSO { JobID = 5160, UserName = "balance" });
            int run = data.GetAllWeighingDatas().Single(w => w.JobID == 5160).WeighingDataID;
            var details = new WeighingDataDetailService();
            // Cu gets two captures, 0.251 at 09:00 and 0.252 at 10:00. Only the later one should
            // be restored.
            details.InsertWeighingDataDetail(new WeighingDataDetailSO { WeighingDataID = run, ResultID = (int)stored[0].ResultID, ElementSymbol = "Cu", Entry = "0.251", CapturedDateTime = new DateTime(2026, 1, 1, 9, 0, 0) });
            details.InsertWeighingDataDetail(new WeighingDataDetailSO { WeighingDataID = run, ResultID = (int)stored[0].ResultID, ElementSymbol = "Cu", Entry = "0.252", CapturedDateTime = new DateTime(2026, 1, 1, 10, 0, 0) });
            details.InsertWeighingDataDetail(new WeighingDataDetailSO { WeighingDataID = run, ResultID = (int)stored[1].ResultID, ElementSymbol = "Fe", Entry = "0.300", CapturedDateTime = new DateTime(2026, 1, 1, 9, 0, 0) });
            // Restoring Cu alone sets Cu to 0.252 and leaves the Fe entry as "typed".
            data.ReStoreWeight(5160, new List<string> { "Cu" });
            Assert.Equal(new[] { "0.252", "typed" }, results.GetResultsByJobID(5160).Select(r => r.Entry));
            // An empty element list restores every element, so Fe now takes its only capture,
            // 0.300.
            data.ReStoreWeight(5160, new List<string>());
            Assert.Equal(new[] { "0.252", "0.300" }, results.GetResultsByJobID(5160).Select(r => r.Entry));
        }

        [Fact]
        public void AJobsResultTableHasARowPerSampleWithItsBarcodeAndElementValues()
        {
            Job job = new JobDataController().InsertOne(new Job { JobName = "J-66", LocationID = 6 });
            var samples = new SampleDataController();
            // The product sample has category 3 and the numeric Prefix "70012".
            Sample product = samples.InsertOne(new Sample { JobID = job.JobID, SampleCategoryID = 3, Prefix = "70012", ClientSampleNo = "P-1", SampleSequence = 1 });
            // The duplicate has category 4, points at the product as its parent and has no prefix.
            Sample duplicate = samples.InsertOne(new Sample { JobID = job.JobID, SampleCategoryID = 4, ParentSampleID = product.SampleID, ClientSampleNo = "D-1", SampleSequence = 2 });
            new ResultDataController().InsertMany(new List<Result>
            {
                new Result { JobID = job.JobID, SampleID = product.SampleID, ElementSymbol = "Fe", DigestCode = "XRF", FormatedEntry = "61.2" },
                new Result { JobID = job.JobID, SampleID = duplicate.SampleID, ElementSymbol = "Fe", DigestCode = "XRF", FormatedEntry = "61.0" }
            });
            var mill = new MillService().InsertMill(new MillSO { MillsName = "Ball mill 66", Active = true });
            new SampleMillService().InsertSampleMill(new SampleMillSO { SampleID = product.SampleID, MillID = mill.MillID });
            // The table is found by location 6 and the job's name.
            var table = new ResultDataTableService().GetResultDataTableAsCSVByJobName(6, "J-66");
            // A sample with a prefix gets it as its BarCode, read as the long 70012. The duplicate
            // has no prefix and shows its own SampleID.
            Assert.Equal(new object[] { 70012L, product.SampleID }, table.Rows.Cast<System.Data.DataRow>().Select(r => r["BarCode"]));
            // The Mill column takes the mill linked to the sample, or an empty string when none is
            // linked.
            Assert.Equal(new object[] { "Ball mill 66", "" }, table.Rows.Cast<System.Data.DataRow>().Select(r => r["Mill"]));
            // Each element becomes a column named by its symbol, holding the result's
            // FormatedEntry.
            Assert.Equal(new object[] { "61.2", "61.0" }, table.Rows.Cast<System.Data.DataRow>().Select(r => r["Fe"]));
            // The data-set form through Host returns a string of XML, in which each element value
            // appears as a tag such as <Fe>.
            Assert.Contains("<Fe>61.2</Fe>", HostJson("ResultDataTableService", "GetResultDataSetAsCSVByJobName", "6", "\"J-66\"").Value<string>());
        }

        [Fact]
        public void AJobsResultCsvGivesTheRequestedElementsInTheHeadersOrder()
        {
            Job job = new JobDataController().InsertOne(new Job { JobName = "J-67", LocationID = 6 });
            Sample sample = new SampleDataController().InsertOne(new Sample { JobID = job.JobID, ClientSampleNo = "S-1", SampleSequence = 1 });
            new ResultDataController().InsertMany(new List<Result>
            {
                new Result { JobID = job.JobID, SampleID = sample.SampleID, ElementSymbol = "Fe", DigestCode = "XRF", FormatedEntry = "61.2" },
                new Result { JobID = job.JobID, SampleID = sample.SampleID, ElementSymbol = "Cu", DigestCode = "XRF", FormatedEntry = "0.5" }
            });
            // Elements are requested as "Fe,Au,Cu". The job has results for Fe and Cu only,
            // inserted in that order.
            string[] lines = new ResultService().GetResultsByJobName(6, "J-67", "XRF", "Fe,Au,Cu").Split(Environment.NewLine);
            // The header follows the requested order, Au included, even though no Au result
            // exists.
            Assert.EndsWith(",Fe,Au,Cu", lines[0]);
            // The row gives 61.2 for Fe, an empty cell for Au and 0.5 for Cu.
            Assert.EndsWith(",61.2,,0.5", lines[1]);
        }

        [Fact]
        public void ABatchsResultCsvListsTheStandardsOfTheRequestedDigestOnly()
        {
            // This sample belongs to no job. It reaches the batch only through the batch object
            // below.
            Sample sample = new SampleDataController().InsertOne(new Sample { ClientSampleNo = "S-68", SampleSequence = 1 });
            long batch = new BatchService().InsertBatch(new BatchSO { Name = "B-68", LocationID = 6 }).BatchID;
            new BatchObjectsService().InsertBatchObjects(new BatchObjectsSO { BatchID = batch, ObjectID = sample.SampleID, ObjectType = "Sample", SampleID = sample.SampleID, SequenceNo = 1 });
            new ResultDataController().InsertMany(new List<Result>
            {
                new Result { SampleID = sample.SampleID, ElementSymbol = "Au", DigestCode = "FA30", FormatedEntry = "1.2", StandardID = 41 },
                new Result { SampleID = sample.SampleID, ElementSymbol = "Cu", DigestCode = "AR", FormatedEntry = "0.5", StandardID = 42 }
            });
            // Asked for FA30 with no element list, the row ends with the digest, an empty cell,
            // standard 41 of the FA30 result, and then both values, 1.2 and 0.5. Standard 42 of
            // the AR result is not listed.
            Assert.EndsWith(",FA30,,41,1.2,0.5", new ResultService().GetResultsByBatchName(6, "B-68", "FA30", null).Split(Environment.NewLine)[1]);
        }

        [Fact]
        public void ResultTablesOfAnUnknownJobOrBatchAreEmpty()
        {
            var service = new ResultDataTableService();
            // An unknown job gives a table with no columns at all.
            Assert.Equal(0, service.GetResultDataTableAsCSVByJobName(1, "NO-SUCH-JOB").Columns.Count);
            // An unknown batch gives a table with no rows.
            Assert.Equal(0, service.GetResultDataTableAsCSVByBatchName("NO-SUCH-BATCH").Rows.Count);
        }

        /// <summary>
        /// The procedures behind TestService and ResultService: results are created from the
        /// scheme's elements once, and the test XML procedures set and clear the given fields.
        /// </summary>
        [Fact]
        public void TestsGetTheirSchemesResultsOnceAndTheXmlProceduresUpdateThem()
        {
            // Scheme 610 has Au with report order 2 and Ag with report order 1. Scheme 611 has Cu,
            // which no test here uses.
            new SchemeElementDataController().InsertMany(new List<SchemeElement>
            {
                new SchemeElement { SchemeID = 610, ElementSymbol = "Au", DigestCode = "FA30", ReportOrder = 2, Active = true },
                new SchemeElement { SchemeID = 610, ElementSymbol = "Ag", DigestCode = "FA30", ReportOrder = 1, Active = true },
                new SchemeElement { SchemeID = 611, ElementSymbol = "Cu", DigestCode = "AR", Active = true }
            });
            var tests = new TestDataController();
            // SuiteID 610 picks the scheme whose elements become the test's results.
            Test test = tests.InsertTestsAndResults(new List<Test> { new Test { JobID = 61, SampleID = 6100, SuiteID = 610, LocationID = 1 } }).Single();
            // An identical second call must add neither a second test nor more results. The
            // assertions below check both.
            tests.InsertTestsAndResults(new List<Test> { new Test { JobID = 61, SampleID = 6100, SuiteID = 610, LocationID = 1 } });
            var results = new ResultDataController();
            // Results come in report order, Ag then Au, not in the order the elements were stored,
            // and Cu of scheme 611 is absent.
            Assert.Equal(new[] { "Ag", "Au" }, results.GetResultsByTestIDs(test.TestID.ToString()).Select(r => r.ElementSymbol));
            Assert.Single(tests.GetTestByJobID(61));

            var sql = new ILSqlDataController();
            // The dates are on a 12-hour clock with an AM/PM marker. "01:00:00 PM" must be stored
            // as 13:00 and "02:05:09 PM" as 14:05:09, and the empty DateFinished must become null.
            sql.ExecuteQuery("exec [dbo].[UpdateTestStatusApprovedFinishedByXML] @XML ='<JOB><Test><TestID>" + test.TestID + "</TestID><LastUpdatedOn>2026/03/04 02:05:09 PM</LastUpdatedOn>"
                + "<LastUpdatedBy>ann</LastUpdatedBy><StatusID>5</StatusID><DateApproved>2026/03/04 01:00:00 PM</DateApproved><ApprovedBy>bob</ApprovedBy><DateFinished></DateFinished><FinishedBy></FinishedBy></Test></JOB>'", new[] { "TestID" });
            Test updated = tests.GetOne(test.TestID);
            Assert.Equal(5, updated.StatusID);
            Assert.Equal(new DateTime(2026, 3, 4, 13, 0, 0), updated.DateApproved);
            Assert.Equal(new DateTime(2026, 3, 4, 14, 5, 9), updated.LastUpdatedOn);
            Assert.Null(updated.DateFinished);
            // An empty LastUpdatedOn is accepted here, and only the analysis location changes, to
            // 8.
            sql.ExecuteQuery("exec [UpdateTestAnalysisLocationIDByXML] @XML ='<JOB><Test><TestID>" + test.TestID + "</TestID><LastUpdatedOn></LastUpdatedOn><LastUpdatedBy>cy</LastUpdatedBy><AnalysisLocationID>8</AnalysisLocationID></Test></JOB>'", new[] { "TestID" });
            Assert.Equal(8, tests.GetOne(test.TestID).AnalysisLocationID);
        }

        /// <summary>
        /// ResultService's XML saves: inserted results report their IDs, and an update under an
        /// audit writes history only for the values that changed, naming the import they came from.
        /// </summary>
        [Fact]
        public void ResultUpdatesReturnTheRowsFoundAndRecordOnlyChangedValues()
        {
            var results = new ResultDataController();
            var ids = new List<long>();
            var cu = new Result { JobID = 63, SampleID = 6300, TestID = 630, ElementSymbol = "Cu", Entry = "1", FormatedEntry = "1.0" };
            var zn = new Result { JobID = 63, SampleID = 6300, TestID = 630, ElementSymbol = "Zn", Entry = "2", FormatedEntry = "2.0" };
            // The new IDs are appended to the list passed in. Under audit 70, each inserted result
            // also gets a history row.
            results.InsertManyXML(new List<Result> { cu, zn }, ids, 70);
            Assert.Equal(2, ids.Count);
            Assert.Equal(new[] { 70L }, new ResultHistoryService().GetResultHistory("63.6300.Cu").Keys);

            // Only Cu changes. Zn keeps the values it had under audit 70.
            cu.Entry = "1.5"; cu.FormatedEntry = "1.50";
            // The third result has ResultID -9, which matches no stored row. The returned string
            // lists only the IDs of rows that were found.
            string updated = results.UpdateManyXML(new List<Result> { cu, zn, new Result { ResultID = -9 } }, "InstrumentRun", 4, "run4.csv", 71);
            // With two rows found the output is "id0,id1", comma-joined with no spaces.
            Assert.Equal(ids[0] + "," + ids[1], updated);
            // Cu changed, so audit 71 is added ahead of 70.
            Assert.Equal(new[] { 71L, 70L }, new ResultHistoryService().GetResultHistory("63.6300.Cu").Keys);
            // Zn did not change, so its history still holds only audit 70.
            Assert.Equal(new[] { 70L }, new ResultHistoryService().GetResultHistory("63.6300.Zn").Keys);
            // The history text is the source, a dot, the source ID, a space and the file name:
            // "InstrumentRun.4 run4.csv".
            Assert.Equal("InstrumentRun.4 run4.csv", new ResultHistoryService().GetResultHistoryListByResultID(ids[0]).First().Text);
            Assert.Equal("1.50", results.GetResultsByResultIDs(ids[0].ToString()).Single().FormatedEntry);
        }

        /// <summary>ResultReportInsert copies the job's results of the chosen sample categories once, replacing earlier copies.</summary>
        [Fact]
        public void ResultReportsCopyTheChosenCategoriesResultsOnce()
        {
            Job job = new JobDataController().InsertOne(new Job { JobName = "J-65" });
            var samples = new SampleDataController();
            Sample product = samples.InsertOne(new Sample { JobID = job.JobID, SampleCategoryID = 3, ClientSampleNo = "P", SampleSequence = 1 });
            Sample duplicate = samples.InsertOne(new Sample { JobID = job.JobID, SampleCategoryID = 4, ClientSampleNo = "D", SampleSequence = 2 });
            var results = new ResultDataController();
            results.InsertMany(new List<Result>
            {
                new Result { JobID = job.JobID, SampleID = product.SampleID, ElementSymbol = "Fe", FormatedEntry = "61.2" },
                new Result { JobID = job.JobID, SampleID = duplicate.SampleID, ElementSymbol = "Fe", FormatedEntry = "61.0" }
            });
            // This copies the job's category 3 results, which means the product sample P.
            results.ResultReportInsert(job.JobID, 3, null);
            // Category 0 is given with the list "3, 4", and the list, spaces included, selects
            // both categories. The earlier copy of P is replaced, so P appears once.
            results.ResultReportInsert(job.JobID, 0, "3, 4");
            var report = new ResultReportingService().GetResultReportingByJobID(job.JobID);
            // The report rows are P then D, in sample order.
            Assert.Equal(new[] { "P", "D" }, report.Select(r => r.ClientSampleNo));
            Assert.Equal("61.2", report[0].FormatedEntry);
        }

        /// <summary>A run's active details are found by the run (Search positions SearchInts[2], SearchObjects[0] Active; all of them by the given T-SQL JSON query) and carry their process step.</summary>
        [Fact]
        public void RunDetailsAreFoundByTheirRunWithTheirProcessStep()
        {
            var runs = new InstrumentRunService();
            var first = runs.InsertInstrumentRun(new InstrumentRunSO { RunNumber = "R-71" });
            var second = runs.InsertInstrumentRun(new InstrumentRunSO { RunNumber = "R-72" });
            var step = new ProcessStepService().InsertProcessStep(new ProcessStepSO { ProcessName = "Import", Active = true });
            runs.InsertInstrumentRunDetail(new InstrumentRunDetailSO { InstrumentRunID = first.InstrumentRunID, ProcessStepID = step.ProcessStepID, FileName = "a.csv", Active = true });
            runs.InsertInstrumentRunDetail(new InstrumentRunDetailSO { InstrumentRunID = first.InstrumentRunID, ProcessStepID = step.ProcessStepID, FileName = "old.csv", Active = false });
            runs.InsertInstrumentRunDetail(new InstrumentRunDetailSO { InstrumentRunID = second.InstrumentRunID, ProcessStepID = step.ProcessStepID, FileName = "b.csv", Active = true });
            // The single-run read returns only active details of that run. "old.csv" is inactive,
            // and "b.csv" belongs to the other run.
            var detail = Assert.Single(runs.GetInstrumentRunDetailsByInstrumentRunID(first.InstrumentRunID));
            Assert.Equal("a.csv", detail.FileName);
            Assert.Equal("Import", detail.ProcessStep.ProcessName);
            // The many-runs read returns both details of the first run, the inactive one included.
            var read = runs.GetManyInstrumentRunDetailsByInstrumentRunID(new List<int> { first.InstrumentRunID });
            Assert.Equal(2, read.Count);
            Assert.All(read, r => Assert.Equal("Import", r.ProcessStep.ProcessName));
            // The many-runs read leaves FileName unset, while ProcessStep is filled in.
            Assert.Null(read[0].FileName);
            // An empty ID list gives an empty result, and so does a run that has no details.
            Assert.Empty(runs.GetManyInstrumentRunDetailsByInstrumentRunID(new List<int>()));
            Assert.Empty(runs.GetManyInstrumentRunDetailsByInstrumentRunID(new List<int> { runs.InsertInstrumentRun(new InstrumentRunSO { RunNumber = "R-73" }).InstrumentRunID }));
            // Runs can be looked up by a field named at run time, here RunNumber.
            Assert.Equal("R-72", Assert.Single(runs.GetManyInstrumentRunsByField(new List<string> { "R-72" }, "RunNumber")).RunNumber);
        }

        /// <summary>The Search positions that the services fill: alerts by job or record, results by job, digest and flag bits joined by AND, OR or XOR.</summary>
        [Fact]
        public void SearchPositionsFilterAlertsAndResults()
        {
            var alerts = new WeighingAlertService();
            alerts.InsertWeighingAlert(new WeighingAlertSO { JobID = 8100, WeighingDataID = 8102, Alert = "low" });
            alerts.InsertWeighingAlert(new WeighingAlertSO { JobID = 8100, WeighingDataID = 8103, Alert = "high" });
            alerts.InsertWeighingAlert(new WeighingAlertSO { JobID = 8101, WeighingDataID = 8103, Alert = "other" });
            // Alerts of job 8100 come in insert order, low then high. The alert of job 8101 is
            // left out.
            Assert.Equal(new[] { "low", "high" }, alerts.GetWeighingAlertsByJobIDs(new List<long> { 8100 }).Select(a => a.Alert));
            // Record 8103 has alerts under two jobs, and both are returned.
            Assert.Equal(new[] { "high", "other" }, alerts.GetWeighingAlertsByWeighingDataID(8103).Select(a => a.Alert));

            var results = new ResultDataController();
            results.InsertMany(new List<Result>
            {
                new Result { JobID = 64, ElementSymbol = "A", DigestCode = "FA", Flags = 5 },
                new Result { JobID = 64, ElementSymbol = "B", DigestCode = "FA", Flags = 1 },
                new Result { JobID = 64, ElementSymbol = "C", DigestCode = "AR", Flags = 4 },
                new Result { JobID = 64, ElementSymbol = "D", DigestCode = "FA", Flags = 2 }
            });
            // SearchBigInts[1] carries the job ID 64, SearchInts[4] the flag mask, SearchInts[5]
            // the operator and SearchStrings[0] the digest. Every other position is null and
            // applies no filter.
            Func<int?, int?, string, IEnumerable<string>> search = (flags, op, digest) => results.Search(new WCFSearchParameter
            {
                SearchBigInts = new long?[] { null, 64, null },
                SearchInts = new int?[] { null, null, null, null, flags, op },
                SearchStrings = new[] { digest }
            }).Select(r => r.ElementSymbol);
            // Mask 4 with no operator and digest FA keeps A (flags 5) and drops C: C also has bit
            // 4 but its digest is AR.
            Assert.Equal(new[] { "A" }, search(4, null, "FA"));
            // Operator 0 with mask 5 keeps only A, the one result holding both bits, 1 and 4.
            Assert.Equal(new[] { "A" }, search(5, 0, null));
            // Operator 1 keeps every result holding either bit: A (5), B (1) and C (4). D (2)
            // holds neither.
            Assert.Equal(new[] { "A", "B", "C" }, search(5, 1, null));
            // Operator 2 keeps B and C, which hold exactly one of the two bits, and drops A, which
            // holds both.
            Assert.Equal(new[] { "B", "C" }, search(5, 2, null));
            // The same operator combined with digest FA leaves only B.
            Assert.Equal(new[] { "B" }, search(5, 2, "FA"));
        }

        /// <summary>The batch procedures find the jobs and first samples a batch holds, and the batches of a job and scheme.</summary>
        [Fact]
        public void BatchProceduresFindTheirJobsSamplesAndBatches()
        {
            Job job = new JobDataController().InsertOne(new Job { JobName = "J-62" });
            var sample = new SampleDataController().InsertOne(new Sample { JobID = job.JobID, ClientSampleNo = "S-1", SampleBarcode = 777, SampleCategoryID = 3, SampleSequence = 1 });
            Test test = new TestDataController().InsertOne(new Test { JobID = job.JobID, SampleID = sample.SampleID, SuiteID = 620 });
            var batch = new BatchObjectsService();
            // Batch 62 is only a number here. No batch record is inserted; the batch object alone
            // ties the test and sample to it.
            batch.InsertBatchObjects(new BatchObjectsSO { BatchID = 62, ObjectID = test.TestID, ObjectType = "Test", SampleID = sample.SampleID, SequenceNo = 2 });
            Assert.Equal(62L, Assert.Single(batch.GetBatchObjectsByBatchID(62)).BatchID);

            var sql = new ILSqlDataController();
            // Of the IDs "62,63", only 62 has objects, so one row returns. Columns 0, 1, 3 and 4
            // hold the batch ID, job name, client sample number and barcode.
            var row = Assert.Single(sql.ExecuteQuery("exec GetBatchJobNameByBatchIDsSearch @batchIds = '62,63'", null)).Results;
            // Convert.ToInt64 accepts the value whatever integer type the column comes back as.
            Assert.Equal(62L, Convert.ToInt64(row[0]));
            Assert.Equal("J-62", row[1]);
            Assert.Equal("S-1", row[3]);
            Assert.Equal(777L, Convert.ToInt64(row[4]));
            // The scheme is matched against the SuiteID of the batched test, 620, so this finds
            // batch 62.
            Assert.Equal(62L, Convert.ToInt64(Assert.Single(sql.ExecuteQuery("exec GetAllBatchesByJobANDScheme @jobID=" + job.JobID + ", @schemeID=620", null)).Results[0]));
            // Scheme 621 matches no test of the job, so no batch is returned.
            Assert.Empty(sql.ExecuteQuery("exec GetAllBatchesByJobANDScheme @jobID=" + job.JobID + ", @schemeID=621", null));
        }
        /// <summary>
        /// TestInstrumentDataInfoService's job: a test's mappings lead to their import document (type 21
        /// only), its instrument run and instrument, and the mapping's audit details of type 5.
        /// </summary>
        [Fact]
        public void HostGathersATestsImportDocumentRunInstrumentAndAudit()
        {
            var instrument = new InstrumentService().InsertInstrument(new InstrumentSO { InstrumentName = "ICP-91" });
            var run = new InstrumentRunService().InsertInstrumentRun(new InstrumentRunSO { RunNumber = "R-91", InstrumentID = instrument.InstrumentID });
            var documents = new DocumentService();
            // Both documents belong to the run, through the "InstrumentRun.<id>" text. They differ
            // in type, 21 and 5.
            var import = documents.InsertDocument(new DocumentSO { DocumentTypeID = 21, BelongsTo = "InstrumentRun." + run.InstrumentRunID, FileName = "r91.csv" });
            var report = documents.InsertDocument(new DocumentSO { DocumentTypeID = 5, BelongsTo = "InstrumentRun." + run.InstrumentRunID, FileName = "r91.pdf" });
            var test = new TestService().InsertTest(new TestSO { JobID = 91, SampleID = 9100, SuiteID = 910 });
            // Each mapping links the test, as parent, to one document, as child.
            Func<int, string> mapping = document => new JObject { ["ParentBelongsTo"] = "Test", ["ParentRecordID"] = test.TestID, ["ChildBelongsTo"] = "Document", ["ChildRecordID"] = document, ["Active"] = true }.ToString();
            // The second and third arguments are the audit and its audit detail, given as JSON.
            // The detail with type 5 is what later appears under AuditDetailSOs.
            HostJson("TestInstrumentDataInfoService", "ProcessAuditData", mapping(import.DocumentID), "{\"BelongsTo\":\"ObjectMapping\",\"AuditDescription\":\"import\"}", "{\"AuditTypeID\":5,\"Description\":\"read r91.csv\"}");
            // "null" for both audit arguments stores the mapping with no audit.
            HostJson("TestInstrumentDataInfoService", "ProcessAuditData", mapping(report.DocumentID), "null", "null");

            // The ID list holds "x", which matches no test. Only the real test's two mappings come
            // back.
            var infos = (JArray)HostJson("TestInstrumentDataInfoService", "GetTestInstrumentDataInfosByField", "\"Test\"", "[\"" + test.TestID + "\",\"x\"]");
            Assert.Equal(2, infos.Count);
            Assert.Equal("r91.csv", infos[0]["DocumentSO"].Value<string>("FileName"));
            Assert.Equal("R-91", infos[0]["InstrumentRunSO"].Value<string>("RunNumber"));
            Assert.Equal("ICP-91", infos[0]["InstrumentSO"].Value<string>("InstrumentName"));
            Assert.Equal("read r91.csv", Assert.Single(infos[0]["AuditDetailSOs"]).Value<string>("Description"));
            // The second mapping points at the type 5 document, so no DocumentSO is filled in. It
            // was stored without an audit, so its audit list is empty.
            Assert.Equal(JTokenType.Null, infos[1]["DocumentSO"].Type);
            Assert.Empty(infos[1]["AuditDetailSOs"]);
            // No mapping has a Sample parent yet, so the lookup by sample finds nothing.
            Assert.Empty(new TestInstrumentDataInfoService().GetTestInstrumentDataInfosByField("Sample", new List<string> { "9100" }));
            HostJson("TestInstrumentDataInfoService", "ProcessAuditData", new JObject { ["ParentBelongsTo"] = "Sample", ["ParentRecordID"] = 9100, ["ChildBelongsTo"] = "Document", ["ChildRecordID"] = import.DocumentID, ["Active"] = true }.ToString(), "null", "null");
            // Once sample 9100 maps to the import document, the lookup by sample finds the test of
            // that sample and the document.
            var bySample = Assert.Single(new TestInstrumentDataInfoService().GetTestInstrumentDataInfosByField("Sample", new List<string> { "9100" }));
            Assert.Equal((test.TestID, "r91.csv"), (bySample.TestSO.TestID, bySample.DocumentSO.FileName));
        }

        /// <summary>
        /// WeighingService's job: a page of the job's results of the flagged elements, in sample order,
        /// with the job digest's catch weight; single-element weighing blanks NR.
        /// </summary>
        [Fact]
        public void HostListsTheWeighingRowsOfTheFlaggedElements()
        {
            var (job, standard) = WeighingJob("W-93", "W93");
            // The arguments are the job, the element list, page 1, an empty element map, the
            // standards switch, location 93, and further settings. The standards switch is the
            // fifth argument, which the weighing rules test sets to false to leave standards out.
            var rows = (JArray)HostJson("WeighingService", "GetWeighingData", job.ToString(), WeighingElements, "1", "{}", "true", "93", "true", "\"\"", "null", "\"\"");
            // The Au result of S-2 was inserted first, but the rows follow sample order: S-1, then
            // S-2.
            Assert.Equal(new[] { "S-1", "S-2" }, rows.Select(r => r.Value<string>("ClientSampleNo")));
            // Only Au is flagged (Flags 1), so no Ag row appears. The "NR" entry of S-2 is shown
            // as an empty string.
            Assert.Equal(new[] { "0.50", "" }, rows.Select(r => r.Value<string>("FormatedEntry")));
            // CatchWeight comes from the job digest, 30.5, although the element list gives 0 for
            // Au.
            Assert.All(rows, r => Assert.Equal(30.5m, r.Value<decimal>("CatchWeight")));
            Assert.Equal(new long[] { 9301, 9302 }, rows.Select(r => r.Value<long>("SampleBarcode")));

            // A result not yet analysed has no formatted entry, and is listed all the same.
            var third = new SampleService().InsertSample(new SampleSO { JobID = job, ClientSampleNo = "S-3", SampleBarcode = 9303, SampleCategoryID = 1, SampleSequence = 3 });
            // The new result has no Entry or FormatedEntry.
            new ResultService().InsertManyResults(new List<ResultSO> { new ResultSO { JobID = job, SampleID = third.SampleID, ElementSymbol = "Au", DigestCode = "W93" } });
            rows = (JArray)HostJson("WeighingService", "GetWeighingData", job.ToString(), WeighingElements, "1", "{}", "true", "93", "true", "\"\"", "null", "\"\"");
            // The third row's FormatedEntry is null, not blanked to "", because its value was
            // never "NR".
            Assert.Equal(new[] { "0.50", "", null }, rows.Select(r => r.Value<string>("FormatedEntry")));
        }

        /// <summary>
        /// Au is flagged and has catch weight 0. Ag is not flagged, has catch weight 25, and is the
        /// element that the weighing rules test maps Au to. Its digest code is replaced by the
        /// job's digest where needed.
        /// </summary>
        private const string WeighingElements = "[{\"ElementSymbol\":\"Au\",\"DigestCode\":\"W93\",\"Flags\":1,\"CatchWeight\":0},{\"ElementSymbol\":\"Ag\",\"DigestCode\":\"W93\",\"Flags\":0,\"CatchWeight\":25}]";

        /// <summary>A job of two samples (S-1, S-2) with Au results of the digest, and an Ag result of S-1 measured against a standard.</summary>
        private static (long, StandardSO) WeighingJob(string name, string digest)
        {
            // Every sample, the digest and the standard are placed at location 93. The samples'
            // category is 1, which the prep setting below refers to.
            var job = new JobService().InsertJob(new JobSO { JobName = name, LocationID = 93 });
            var samples = new SampleService();
            var first = samples.InsertSample(new SampleSO { JobID = job.JobID, ClientSampleNo = "S-1", SampleBarcode = 9301, SampleCategoryID = 1, SampleSequence = 1 });
            var second = samples.InsertSample(new SampleSO { JobID = job.JobID, ClientSampleNo = "S-2", SampleBarcode = 9302, SampleCategoryID = 1, SampleSequence = 2 });
            // SamplePerPage 1 makes each sample its own page of weighing data.
            new DigestService().InsertDigest(new DigestSO { DigestCode = digest, SamplePerPage = 1, LocationID = 93, Active = true });
            // The job digest's CatchWeight, 30.5, is the default weight of every weighed row.
            new JobDigestService().InsertJobDigest(new JobDigestSO { JobID = (int)job.JobID, DigestCode = digest, CatchWeight = 30.5m });
            var standard = new StandardService().InsertStandard(new StandardSO { StandardName = "OREAS 93", LocationID = 93 });
            new ResultService().InsertManyResults(new List<ResultSO>
            {
                new ResultSO { JobID = job.JobID, SampleID = second.SampleID, ElementSymbol = "Au", DigestCode = digest, Entry = "NR", FormatedEntry = "NR" },
                new ResultSO { JobID = job.JobID, SampleID = first.SampleID, ElementSymbol = "Au", DigestCode = digest, Entry = "0.5", FormatedEntry = "0.50" },
                new ResultSO { JobID = job.JobID, SampleID = first.SampleID, ElementSymbol = "Ag", DigestCode = digest, Entry = "3", FormatedEntry = "3", StandardID = standard.StandardID }
            });
            // The job ID and the stored standard are returned, so tests can check the standard's
            // ID and name on mapped rows.
            return (job.JobID, standard);
        }

        /// <summary>
        /// The weighing rules: with a weighed element's digest the samples are paged by the digest's
        /// SamplePerPage (DigestSearch positions); with a mapped standard element, only samples with
        /// that element's result are listed, showing the standard and the mapped element's catch weight;
        /// without standards, the samples of the location's PREP_WEIGHING_NOSTDS category are left out.
        /// </summary>
        [Fact]
        public void WeighingPagesByTheDigestAndTakesTheMappedElementsStandard()
        {
            var (job, standard) = WeighingJob("W-94", "W94");
            var service = new WeighingService();
            // Replacing "W93" points the elements at this job's digest, W94.
            var elements = Newtonsoft.Json.JsonConvert.DeserializeObject<List<JobElementSO>>(WeighingElements.Replace("W93", "W94"));
            // Au is mapped to "", which means no standard element, so the digest's paging applies.
            Func<int, List<WeighingSO>> page = n => service.GetWeighingData(job, elements, n, new Dictionary<string, string> { { "Au", "" } }, true, 93, false, "", null, "");
            Assert.Equal(new[] { "S-1" }, page(1).Select(r => r.ClientSampleNo));
            Assert.Equal(new[] { "S-2" }, page(2).Select(r => r.ClientSampleNo));
            // With one sample per page and two samples there are 2 pages, and page 3 is empty.
            Assert.Equal(2, page(2)[0].PageCount);
            Assert.Empty(page(3));

            // With Au mapped to Ag, only S-1 has an Ag result, so one row comes back carrying that
            // result's standard.
            var mapped = Assert.Single(service.GetWeighingData(job, elements, 1, new Dictionary<string, string> { { "Au", "Ag" } }, true, 93, false, "", null, ""));
            Assert.Equal("S-1", mapped.ClientSampleNo);
            Assert.Equal(standard.StandardID, mapped.StandardID);
            // The name is built as "<StandardID>-<StandardName>".
            Assert.Equal(standard.StandardID + "-OREAS 93", mapped.StandardName);
            // The catch weight comes from Ag's element entry, 25, not from the digest's 30.5.
            Assert.Equal(25m, mapped.CatchWeight);

            // The setting is stored for location 94 with value "1", which matches the samples'
            // category 1.
            new CommonService().InsertPrepAdmin(new PrepAdminSO { LocationID = 94, PrepKey = "PREP_WEIGHING_NOSTDS", PrepValue = "1" });
            Func<int, List<WeighingSO>> withoutStandards = location => service.GetWeighingData(job, elements, 1, new Dictionary<string, string>(), false, location, false, "", null, "");
            // At location 94, both samples fall in the excluded category, so nothing is listed.
            // The job's own location, 93, does not decide this; the location argument does.
            Assert.Empty(withoutStandards(94));
            // Location 93 has no such setting, so both samples are listed.
            Assert.Equal(2, withoutStandards(93).Count);
        }

        /// <summary>
        /// BatchService's job: batch data saved by tags (samples, tests, results, batch objects), and the
        /// batch search JobSamplePreparationService makes: by job name (SearchStrings[7]), status
        /// (SearchInts[13]) and Active (SearchObjects[0]), with the batch's jobs and first sample.
        /// </summary>
        [Fact]
        public void HostSavesBatchDataByTagsAndFindsTheBatchByJobNameAndStatus()
        {
            var job = new JobService().InsertJob(new JobSO { JobName = "J-92", LocationID = 92 });
            var batches = new BatchService();
            var ready = batches.InsertBatch(new BatchSO { Name = "B-92", StatusID = 8, Active = true });
            var other = batches.InsertBatch(new BatchSO { Name = "B-92b", StatusID = 3, Active = true });
            // The tag "Sample1#Test1" ties each result and batch object to the test tagged Test1
            // under the sample tagged "Sample1", before any of them has an ID.
            string tag = "\"Tag\":\"Sample1#Test1\"";
            // The four arrays are the samples, tests, results and batch objects. The same tagged
            // test is placed in two batches, with status 8 and status 3.
            HostJson("BatchService", "UpdateBatchData", "[{\"JobID\":" + job.JobID + ",\"ClientSampleNo\":\"S-92\",\"SampleBarcode\":9201,\"SampleCategoryID\":1,\"SampleSequence\":1,\"Tag\":\"Sample1\"}]",
                "[{\"JobID\":" + job.JobID + ",\"SuiteID\":920," + tag + "}]", "[{\"JobID\":" + job.JobID + ",\"ElementSymbol\":\"Cu\",\"DigestCode\":\"AR\"," + tag + "}]",
                "[{\"BatchID\":" + ready.BatchID + ",\"ObjectType\":\"Test\",\"SequenceNo\":1," + tag + "},{\"BatchID\":" + other.BatchID + ",\"ObjectType\":\"Test\",\"SequenceNo\":1," + tag + "}]");
            // The result reached through the batch points at the newly created sample S-92.
            var result = Assert.Single(new ResultService().GetResultsByBatchID(ready.BatchID));
            Assert.Equal("S-92", new SampleService().GetSampleByID(result.SampleID).ClientSampleNo);

            // The search JSON sets SearchObjects[0] to true for Active, SearchInts[13] to status 8
            // within 17 slots, and SearchStrings[7] to the job name within 11 slots. All other
            // slots are null.
            Func<string, string> search = name => new JObject
            {
                ["SearchObjects"] = new JArray(true, null),
                ["SearchInts"] = new JArray(Enumerable.Range(0, 17).Select(i => i == 13 ? (int?)8 : null)),
                ["SearchStrings"] = new JArray(Enumerable.Range(0, 11).Select(i => i == 7 ? name : null))
            }.ToString();
            // The job and its test are in both batches, but only batch 8 matches the status
            // filter.
            var found = Assert.Single((JArray)HostJson("BatchService", "BatchSearch", search("J-92")));
            Assert.Equal(ready.BatchID, found.Value<long>("BatchID"));
            // The found row also carries the job names, the first sample's client number and the
            // first barcode, 9201.
            Assert.Equal("J-92", found.Value<string>("JobNames"));
            Assert.Equal("S-92", found.Value<string>("FirstTrialSample"));
            Assert.Equal(9201L, found.Value<long>("FirstSampleBarcode"));
            Assert.Empty((JArray)HostJson("BatchService", "BatchSearch", search("J-NONE")));
        }

        /// <summary>QCRuleMethodDetailService's job: a method's sample categories are stored, listed by method and removed.</summary>
        [Fact]
        public void HostListsAQcRuleMethodsSampleCategories()
        {
            // The insert returns the stored rows with their IDs: two categories for method 95 and
            // one for method 96.
            var stored = (JArray)HostJson("QCRuleMethodDetailService", "InsertManyQCRuleMethodDetail", "[{\"QCRuleMethodID\":95,\"SampleCategoryID\":2},{\"QCRuleMethodID\":95,\"SampleCategoryID\":4},{\"QCRuleMethodID\":96,\"SampleCategoryID\":2}]");
            // Only the first stored row, method 95 with category 2, is wrapped in an array and
            // deleted.
            HostJson("QCRuleMethodDetailService", "DeleteManyQCRuleMethodDetail", new JArray(stored[0]).ToString());
            var listed = (JArray)HostJson("QCRuleMethodDetailService", "GetAllQCRuleMethodDetailByQCRuleMethodID", "95");
            // Method 95 keeps category 4. The row of method 96, also category 2, is not listed.
            Assert.Equal(new[] { 4 }, listed.Select(d => d.Value<int>("SampleCategoryID")));
        }

        /// <summary>A rule set's lines carry their rule method and the method its sample categories.</summary>
        [Fact]
        public void QcRuleSetLinesCarryTheirMethodWithItsSampleCategories()
        {
            var method = new QCRuleMethodService().InsertQCRuleMethod(new QCRuleMethodSO { QCRuleMethodName = "Westgard 1-3s" });
            new QCRuleMethodDetailService().InsertQCRuleMethodDetail(new QCRuleMethodDetailSO { QCRuleMethodID = method.QCRuleMethodID, SampleCategoryID = 3 });
            var lines = new QCRuleSetDetailService();
            // Rule set 951 is only a number, and no set record is inserted for it.
            var line = lines.InsertQCRuleSetDetail(new QCRuleSetDetailSO { QCRuleSetID = 951, QCRuleMethodID = method.QCRuleMethodID, FlagColour = "red" });
            // The detail is read by its own ID and comes back with its method, which holds its own
            // details.
            var read = Assert.Single(lines.GetManyQCRuleSetDetail(new List<int> { line.QCRuleSetDetailID }));
            Assert.Equal("Westgard 1-3s", read.QCRuleMethod.QCRuleMethodName);
            Assert.Equal(3, Assert.Single(read.QCRuleMethod.QCRuleMethodDetails).SampleCategoryID);
        }

        /// <summary>
        /// Rules behind ResultService and TestService: results of the client's mapped samples with their
        /// additional units split by flag (2: report setting, 8: limit), results created from the job's
        /// elements of a scheme, and field lookups kept to extraParameter.
        /// </summary>
        [Fact]
        public void ClientMappedResultsJobElementResultsAndFieldLookupsWithConditions()
        {
            var results = new ResultService();
            results.InsertManyResults(new List<ResultSO>
            {
                new ResultSO { JobID = 97, SampleID = 9701, ElementSymbol = "Fe" },
                new ResultSO { JobID = 97, SampleID = 9702, ElementSymbol = "Si" }
            });
            // Client 97 is mapped to sample 9702 only. Job 97 has the same number, but results are
            // found by the mapping, not by job.
            new ClientService().InsertClientMapping(new ClientMappingSO { BelongsTo = "Sample", ClientID = 97, RecordID = 9702 });
            var si = Assert.Single(results.GetResultsByClientMappingSamples(97));
            Assert.Equal("Si", si.ElementSymbol);
            // The flags are 2, 10 and 0. Ten holds the bit 8 and the bit 2.
            new ResultAdditionalUnitService().InsertManyResultAdditionalUnit(new List<ResultAdditionalUnitSO>
            {
                new ResultAdditionalUnitSO { ResultID = si.ResultID, Flags = 2, Entry = "report" },
                new ResultAdditionalUnitSO { ResultID = si.ResultID, Flags = 10, Entry = "limit" },
                new ResultAdditionalUnitSO { ResultID = si.ResultID, Flags = 0, Entry = "neither" }
            });
            si = Assert.Single(results.GetResultsByClientMappingSamples(97));
            // The report setting list holds only the flag 2 row. The assertion on it expects one
            // row, so the row with flags 10 is not among them.
            Assert.Equal("report", Assert.Single(si.ReportSettingAdditionalUnitList).Entry);
            // The limit list holds only the flags 10 row, and the flags 0 row is in neither list.
            Assert.Equal("limit", Assert.Single(si.AdditionalLimitList).Entry);

            new JobElementService().InsertJobElement(new JobElementSO { JobID = 97, SchemeID = 970, ElementSymbol = "Pt", DigestCode = "FA50", ReportOrder = 1 });
            // "JobElement" builds the results from the job's elements for SuiteID 970, which gives
            // the one Pt result.
            var test = Assert.Single(new TestService().CreateTestsAndResults(new List<TestSO> { new TestSO { JobID = 97, SampleID = 9701, SuiteID = 970 } }, "JobElement"));
            Assert.Equal("Pt", Assert.Single(results.GetResultsByTestIDs(test.TestID.ToString())).ElementSymbol);

            var parameters = new PrecisionParameterService();
            parameters.InsertPrecisionParameter(new PrecisionParameterSO { Name = "r", BelongsTo = "SchemeElement", RecordID = "9770" });
            parameters.InsertPrecisionParameter(new PrecisionParameterSO { Name = "R", BelongsTo = "Element", RecordID = "9770" });
            // The extra parameter "BelongsTo=SchemeElement" narrows the RecordID match to one of
            // the two parameters sharing "9770".
            Assert.Equal("r", Assert.Single(parameters.GetManyPrecisionParametersByField(new List<string> { "9770" }, "RecordID", "BelongsTo=SchemeElement")).Name);
            // An empty extra parameter adds no condition, and both parameters are returned.
            Assert.Equal(2, parameters.GetManyPrecisionParametersByField(new List<string> { "9770" }, "RecordID", "").Count);
        }
        /// <summary>
        /// A standard saved with its details: the certificate takes the new standard, defaults follow
        /// their ActionRequired (any other value is left out), new notes are keyed "Standard.&lt;id&gt;";
        /// GetStandardByIDWithDetails reads back only the parts named.
        /// </summary>
        [Fact]
        public void StandardsAreSavedWithTheirDetailsAndReadBackByTheNamedParts()
        {
            var service = new StandardService();
            // The arguments are the standard, its certificate, its reference defaults, its
            // assigned locations and its notes. Each of the last three carries an ActionRequired.
            var saved = service.SaveStandardWithDefailInfo(new StandardSO { StandardName = "GBM 99", LocationID = 1, Active = true }, new StandardCertSO { StandardCertNo = "C-99" },
                new List<StandardCRMDefaultSO> { new StandardCRMDefaultSO { ActionRequired = "Insert", ElementSymbol = "Au" }, new StandardCRMDefaultSO { ActionRequired = "Keep", ElementSymbol = "Cu" } },
                new List<StandardSO> { new StandardSO { LocationID = 99, ActionRequired = "Insert" } },
                new List<NoteSO> { new NoteSO { ActionRequired = "Insert", NoteText = "keep cool", NoteTypeID = 1 } });
            // Each name in the list fills one part of the returned standard.
            var read = service.GetStandardByIDWithDetails(saved.StandardID, new List<string> { "StandardCert", "StandardCRMDefault", "AssignedLocations", "Notes" });
            Assert.Equal("C-99", read.StandardCertSO.StandardCertNo);
            Assert.Equal("Au", Assert.Single(read.StandardCRMDefaultSOs).ElementSymbol);
            // Location 99, inserted with the standard, is its only assigned location. The
            // standard's own LocationID 1 is not listed.
            Assert.Equal(99, Assert.Single(read.AssignedLocations).LocationID);
            Assert.Equal("Standard." + saved.StandardID, Assert.Single(read.NoteSOs).BelongsTo);
            // When only Notes is named, the certificate is left unread and StandardCertSO is null.
            Assert.Null(service.GetStandardByIDWithDetails(saved.StandardID, new List<string> { "Notes" }).StandardCertSO);
        }

        /// <summary>A set saves only details marked Insert with a negative ID; a set within a set yields its standards too.</summary>
        [Fact]
        public void StandardSetsSaveNewDetailsAndNestedSetsYieldTheirStandards()
        {
            var standards = new StandardService();
            var a = standards.InsertStandard(new StandardSO { StandardName = "SS-A" });
            var b = standards.InsertStandard(new StandardSO { StandardName = "SS-B" });
            var sets = new StandardSetService();
            // Every detail built here is marked Insert, and only its ID, kind and record vary.
            Func<int, string, string, StandardSetDetailSO> detail = (id, kind, record) => new StandardSetDetailSO { StandardSetDetailID = id, ActionRequired = "Insert", BelongsTo = kind, RecordID = record };
            // Detail -1, standard A, has a negative ID and is saved. Detail 0, standard B, is
            // skipped.
            var inner = sets.SaveStandardSetWithDetails(new StandardSetSO { StandardSetName = "Inner" },
                new List<StandardSetDetailSO> { detail(-1, "Standard", a.StandardID.ToString()), detail(0, "Standard", b.StandardID.ToString()) });
            Assert.Equal("SS-A", Assert.Single(inner.StandardSetDetailSOs).StandardSO.StandardName);
            // The outer set holds standard B directly and the inner set as a nested detail.
            var outer = sets.SaveStandardSetWithDetails(new StandardSetSO { StandardSetName = "Outer" },
                new List<StandardSetDetailSO> { detail(-1, "Standard", b.StandardID.ToString()), detail(-2, "StandardSet", inner.StandardSetID.ToString()) });
            // Expanding the outer set yields B directly and A through the inner set. Names are
            // sorted because the order is not part of the rule.
            Assert.Equal(new[] { "SS-A", "SS-B" }, new StandardSetDetailService().GetStandardSOsByStandardSetIds(new List<string> { outer.StandardSetID.ToString() }).Select(s => s.StandardName).OrderBy(n => n));
        }

        /// <summary>An instrument saved with its details: its new configuration, and the schedules and links marked Insert, pointed at it.</summary>
        [Fact]
        public void InstrumentsAreSavedWithTheirConfigurationSchedulesAndLinks()
        {
            var service = new InstrumentService();
            // One link is marked Insert (target 990) and one marked None (target 991). The
            // schedule detail is marked Insert.
            var saved = service.SaveInstrumentWithDetailInfo(new InstrumentSO { InstrumentName = "AAS-99" }, new InstrumentConfigurationSO { Model = "M-99" },
                new List<LinkTableSO> { new LinkTableSO { ActionRequired = "Insert", Source = "Instrument", Target = "Scheme", TargetID = "990" }, new LinkTableSO { ActionRequired = "None", Source = "Instrument", Target = "Scheme", TargetID = "991" } },
                new List<WorkOrderScheduleDetailSO> { new WorkOrderScheduleDetailSO { ActionRequired = "Insert", BelongsTo = "Instrument", TaskToPerform = "calibrate" } });
            string id = saved.InstrumentID.ToString();
            // The stored instrument's InstrumentConfigurationID leads to the configuration saved
            // with it.
            Assert.Equal("M-99", new InstrumentConfigurationService().GetInstrumentConfigurationByInstrumentConfigurationID(service.GetInstrumentByID(saved.InstrumentID).InstrumentConfigurationID).Model);
            // Only the Insert link is stored. Its SourceID is the new instrument's ID as a string.
            Assert.Equal(new[] { "990" }, new LinkTableService().GetAllLinkTable().Where(l => l.Source == "Instrument" && l.SourceID == id).Select(l => l.TargetID));
            // The schedule detail's RecordID is set to the new instrument's ID.
            Assert.Equal("calibrate", Assert.Single(new WorkOrderScheduleDetailService().GetAllWorkOrderScheduleDetail(), w => w.BelongsTo == "Instrument" && w.RecordID == id).TaskToPerform);
        }
        /// <summary>
        /// The JSON query ResultSpec.InsertOrUpdateReportFormatForResultSpec: a result's spec row takes
        /// the report format (the first item of a result and spec counts); a result without one gets a row.
        /// </summary>
        [Fact]
        public void ReportFormatsOfResultSpecsAreUpdatedOrInsertedByJson()
        {
            var specs = new ResultSpecService();
            // Both items share result 9901 and spec 7. The first, with format "0.00", name "Gold"
            // and its creator, makes the row, and the second, "ignored", is not applied.
            specs.InsertOrUpdateReportFormatForResultSpecByJson(new List<ResultSpecSO>
            {
                new ResultSpecSO { ResultID = 9901, SpecID = 7, SpecName = "Gold", ReportFormat = "0.00", CreatedBy = "ann" },
                new ResultSpecSO { ResultID = 9901, SpecID = 7, ReportFormat = "ignored" }
            });
            // Result 9901 already has a row, so its format becomes "0.000". Result 9902 has none,
            // so it gets a new row.
            specs.InsertOrUpdateReportFormatForResultSpecByJson(new List<ResultSpecSO>
            {
                new ResultSpecSO { ResultID = 9901, SpecID = 7, ReportFormat = "0.000", CreatedBy = "bob" },
                new ResultSpecSO { ResultID = 9902, SpecID = 7, ReportFormat = "0.0" }
            });
            var stored = specs.GetManyResultSpecsByField(new List<string> { "9901", "9902" }, "ResultID");
            Assert.Equal(new[] { "0.000", "0.0" }, stored.Select(r => r.ReportFormat));
            // The update changes the format but leaves SpecName "Gold" as stored.
            Assert.Equal("Gold", stored[0].SpecName);
            // The updater is taken from the item's CreatedBy.
            Assert.Equal("bob", stored[0].LastUpdatedBy);
        }
    }
}
