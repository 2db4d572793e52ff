/*
 * Integration tests for the specs-and-schemes services, run against a shared database. The first
 * region calls service operations through Host, imported from SliceServiceTests. Host returns a
 * status code and a JSON text: each test asserts the code is 0 and reads the text with Newtonsoft.
 * The second region calls the services and data controllers directly to check the filtering,
 * ordering and batching those operations depend on. Rows are seeded through the services or as raw
 * SQL over a Dapper connection from Database.Open, with values from Next to set each test's rows
 * apart, and the xUnit "db" collection keeps these tests from running in parallel with others in
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using Dapper;
using Newtonsoft.Json.Linq;
using Xunit;
using static BraveNor.LIMS.Tests.SliceServiceTests;

namespace BraveNor.LIMS.Tests
{
    /// <summary>The specs-schemes part: one job each, called as the Host calls them, then the rules they rest on.</summary>
    [Collection("db")]
    public class SpecsSchemesTests
    {
        /// <summary>
        /// Gives a fresh-looking number that tests use as a record ID, a name suffix or the base of
        /// a wider key, so their rows can be told apart from rows already in the shared tables.
        /// </summary>
        private static int Next()
        {
            // Ticks % 100000000 is at most 99999999, and Random.Next(1000) adds 0 to 999, so the
            // sum is at most 100000998 and fits in an int. For example, ticks ending in 12345678
            // plus an offset of 412 give 12346090. A new Random is built on each call.
            return (int)(DateTime.Now.Ticks % 100000000) + new Random().Next(1000);
        }

        #region One test per job
        /// <summary>Each record-keeping job stores what it is given and lists it again.</summary>
        [Theory]
        [InlineData("AccreditationBodyService", "InsertAccreditationBody", "GetAllAccreditationBody", "AccreditationBodyID")]
        [InlineData("AccreditationReportingRuleService", "InsertAccreditationReportingRule", "GetAllAccreditationReportingRule", "AccreditationReportingRuleID")]
        [InlineData("CategoryItemService", "InsertCategoryItem", "GetAllCategoryItem", "CategoryItemID")]
        [InlineData("CategoryService", "InsertCategory", "GetAllCategory", "CategoryID")]
        [InlineData("CaveatService", "InsertCaveat", "GetAllCaveat", "CaveatID")]
        [InlineData("CoalTypeService", "InsertCoalType", "GetAllCoalType", "CoalTypeID")]
        [InlineData("ElementAdditionalUnitService", "InsertElementAdditionalUnit", "GetAllElementAdditionalUnit", "ElementAdditionalUnitID")]
        [InlineData("ElementService", "InsertElement", "GetAllElements", "ElementID")]
        [InlineData("GradeToObjectService", "InsertGradeToObject", "GetAllGradeToObject", "GradeToObjectID")]
        [InlineData("HazardObjectService", "InsertHazardObject", "GetAllHazardObject", "HazardObjectID")]
        [InlineData("HazardService", "InsertHazard", "GetAllHazard", "HazardID")]
        [InlineData("HazardToCountryService", "InsertHazardToCountry", "GetAllHazardToCountry", "HazardToCountryID")]
        [InlineData("LimitCodeService", "InsertLimitCode", "GetAllLimitCodes", "LimitCodeID")]
        [InlineData("LimitTypeService", "InsertLimitType", "GetAllLimitType", "LimitTypeID")]
        [InlineData("MaterialSafetyDataService", "InsertMaterialSafetyData", "GetAllMaterialSafetyData", "MaterialSafetyDataID")]
        [InlineData("ObjectLimitService", "InsertObjectLimit", "GetAllObjectLimit", "ObjectLimitID")]
        [InlineData("ObjectToCaveatService", "InsertObjectToCaveat", "GetAllObjectToCaveat", "ObjectToCaveatID")]
        [InlineData("PreFormedHeaderDetailService", "InsertPreFormedHeaderDetail", "GetAllPreFormedHeaderDetail", "PreFormedHeaderDetailID")]
        [InlineData("PreformaDetailSchemeElementService", "InsertPreformaDetailSchemeElement", "GetAllPreformaDetailSchemeElement", "PreformaDetailSchemeElementID")]
        [InlineData("ProductGradeService", "InsertProductGrade", "GetAllProductGrade", "ProductGradeID")]
        [InlineData("ProductService", "InsertProduct", "GetAllProduct", "ProductID")]
        [InlineData("SchemeToLocationService", "InsertSchemeToLocation", "GetAllSchemeToLocation", "SchemeToLocationID")]
        [InlineData("SchemeToStandardRevisionService", "InsertSchemeToStandardRevision", "GetAllSchemeToStandardRevision", "SchemeToStandardRevisionID")]
        [InlineData("SpecCommentService", "InsertSpecComment", "GetAllSpecComment", "SpecCommentID")]
        [InlineData("SpecElementLimitService", "InsertSpecElementLimit", "GetAllSpecElementLimit", "SpecElementLimitID")]
        [InlineData("SpecElementRuleCommentService", "InsertSpecElementRuleComment", "GetAllSpecElementRuleComment", "SpecElementRuleCommentID")]
        [InlineData("SpecElementRuleExpressionService", "InsertSpecElementRuleExpression", "GetAllSpecElementRuleExpression", "SpecElementRuleExpressionID")]
        [InlineData("SpecElementRuleService", "InsertSpecElementRule", "GetAllSpecElementRule", "SpecElementRuleID")]
        [InlineData("SpecGroupRuleService", "InsertSpecGroupRule", "GetAllSpecGroupRule", "SpecGroupRuleID")]
        [InlineData("SpecLimitTypeService", "InsertSpecLimitType", "GetAllSpecLimitType", "SpecLimitTypeID")]
        [InlineData("SpecRuleService", "InsertSpecRule", "GetAllSpecRule", "SpecRuleID")]
        [InlineData("SpecSampleCheckRuleService", "InsertSpecSampleCheckRule", "GetAllSpecSampleCheckRule", "SpecSampleCheckRuleID")]
        [InlineData("SpecSubGroupRuleService", "InsertSpecSubGroupRule", "GetAllSpecSubGroupRule", "SpecSubGroupRuleID")]
        [InlineData("SpecTestItemCheckRuleDetailService", "InsertSpecTestItemCheckRuleDetail", "GetAllSpecTestItemCheckRuleDetail", "SpecTestItemCheckRuleDetailID")]
        [InlineData("SpecTestItemCheckRuleService", "InsertSpecTestItemCheckRule", "GetAllSpecTestItemCheckRule", "SpecTestItemCheckRuleID")]
        [InlineData("SpecTestItemVariantService", "InsertSpecTestItemVariant", "GetAllSpecTestItemVariant", "SpecTestItemVariantID")]
        [InlineData("SpecToLocationService", "InsertSpecToLocation", "GetAllSpecToLocation", "SpecToLocationID")]
        [InlineData("SuiteInclusionExclusionElementService", "InsertSuiteInclusionExclusionElement", "GetAllSuiteInclusionExclusionElement", "SuiteInclusionExclusionElementID")]
        [InlineData("SuiteInclusionExclusionService", "InsertSuiteInclusionExclusion", "GetAllSuiteInclusionExclusion", "SuiteInclusionExclusionID")]
        [InlineData("UnitTypeService", "InsertUnitType", "GetAllUnitType", "UnitTypeID")]
        public void HostKeepsARecordAndListsIt(string service, string insert, string getAll, string key)
        {
            // The CreatedBy value is unique to this run, so the inserted row can be told apart
            // from earlier ones.
            string by = "host" + Next();
            // The body holds only CreatedBy and Active, so every listed insert must accept a
            // record with every other field left empty and send it back with its key filled in.
            var (code, inserted) = Host(service, insert, "{\"CreatedBy\":\"" + by + "\",\"Active\":true}");
            Assert.Equal(0, code);
            // The key column is named by the fourth theory argument, and a value above 0 shows the
            // store assigned one.
            long id = JObject.Parse(inserted).Value<long>(key);
            Assert.True(id > 0);
            // The list operation takes no argument beyond the service and method names.
            var (listed, all) = Host(service, getAll);
            Assert.Equal(0, listed);
            // The match is on the key alone, because the full list may hold many other rows.
            Assert.Contains(JArray.Parse(all), r => r.Value<long>(key) == id);
        }

        [Fact]
        public void HostKeepsASchemeElementAtALocationUnderTheElementsID()
        {
            // The number is used as a SchemeElementID without any scheme element being created, so
            // this insert must not depend on that element existing.
            int element = Next();
            var (code, _) = Host("SchemeElementToLocationService", "InsertSchemeElementToLocation", "{\"SchemeElementID\":" + element + ",\"LocationID\":4,\"ElementSymbol\":\"Cu\"}");
            Assert.Equal(0, code);
            // The lookup takes the bare ID as its argument and returns one JSON object, which
            // Item2 carries as text.
            JObject found = JObject.Parse(Host("SchemeElementToLocationService", "GetSchemeElementToLocationBySchemeElementID", element.ToString()).Item2);
            // Both fields are checked at once by comparing two tuples.
            Assert.Equal(("Cu", 4), (found.Value<string>("ElementSymbol"), found.Value<int>("LocationID")));
        }

        [Fact]
        public void HostKeepsSpecTypesInBatches()
        {
            // The batch insert takes a JSON array and returns an array of the stored rows.
            var (code, inserted) = Host("SpecTypeService", "InsertManySpecTypes", "[{\"SpecTypeName\":\"Export\"},{\"SpecTypeName\":\"Domestic\"}]");
            Assert.Equal(0, code);
            // Taking the last returned row and expecting "Domestic" relies on the result keeping
            // the order of the input array.
            int id = JArray.Parse(inserted).Last.Value<int>("SpecTypeID");
            Assert.Equal("Domestic", JObject.Parse(Host("SpecTypeService", "GetSpecTypeByID", id.ToString()).Item2).Value<string>("SpecTypeName"));
        }

        [Fact]
        public void HostListsAWorkItemsTestMethodsWithTheirElements()
        {
            // Two schemes at the same location differ only in Flags: the first has 1 and the
            // second leaves it unset.
            var schemes = new SchemeService();
            SchemeSO master = schemes.InsertScheme(new SchemeSO { SchemeName = "Moisture", Flags = 1, LocationID = 3, Active = true });
            SchemeSO plain = schemes.InsertScheme(new SchemeSO { SchemeName = "Unflagged", LocationID = 3, Active = true });
            // The flagged scheme's elements go in with ReportOrder 2 before 1, so the expected
            // TM-then-IM order can come only from ReportOrder, not from insertion order.
            schemes.InsertManySchemeElement(new List<SchemeElementSO>
            {
                new SchemeElementSO { SchemeID = master.SchemeID, ElementSymbol = "IM", ReportOrder = 2 },
                new SchemeElementSO { SchemeID = master.SchemeID, ElementSymbol = "TM", ReportOrder = 1 },
                new SchemeElementSO { SchemeID = plain.SchemeID, ElementSymbol = "X" }
            });
            // The header ID comes from Next and no header row is created, so the lookup works off
            // the detail rows alone.
            int header = Next();
            new PreFormedHeaderDetailService().InsertManyPreFormedHeaderDetails(new List<PreFormedHeaderDetailSO>
            {
                new PreFormedHeaderDetailSO { PreFormedHeaderID = header, BelongsTo = "Scheme", RecordID = master.SchemeID },
                new PreFormedHeaderDetailSO { PreFormedHeaderID = header, BelongsTo = "Scheme", RecordID = plain.SchemeID }
            });
            // Both schemes are attached to the header, but Single below expects only the scheme
            // with Flags = 1 to be listed.
            var (code, listed) = Host("SchemeService", "GetTestMethodDetailsByPreFormedHeaderID", header.ToString());
            Assert.Equal(0, code);
            JToken method = JArray.Parse(listed).Single();
            Assert.Equal("Moisture", method.Value<string>("SchemeName"));
            // The unflagged scheme's element X is absent, and the flagged scheme's elements come
            // back sorted by ReportOrder.
            Assert.Equal(new[] { "TM", "IM" }, method["SchemeElementSOs"].Select(e => e.Value<string>("ElementSymbol")));
        }

        [Fact]
        public void HostShowsAWorkItemWithItsSchemesElementsAndDetails()
        {
            // The scheme, its element and the header share LocationID 5, and the header also names
            // the scheme through its SchemeID.
            SchemeSO scheme = new SchemeService().InsertScheme(new SchemeSO { SchemeName = "Ash", LocationID = 5, Active = true });
            new SchemeService().InsertSchemeElement(new SchemeElementSO { SchemeID = scheme.SchemeID, LocationID = 5, ElementSymbol = "Ash", Active = true });
            PreFormedHeaderSO header = new PreFormedHeaderService().InsertPreFormedHeader(new PreFormedHeaderSO { PreFormedHeaderName = "Coal WI", LocationID = 5, SchemeID = scheme.SchemeID, Active = true });
            // The detail row links the header to the scheme by BelongsTo "Scheme" and RecordID.
            new PreFormedHeaderDetailService().InsertPreFormedHeaderDetail(new PreFormedHeaderDetailSO { PreFormedHeaderID = header.PreFormedHeaderID, BelongsTo = "Scheme", RecordID = scheme.SchemeID });
            var (code, shown) = Host("PreFormedHeaderService", "GetPreFormedHeaderByID", header.PreFormedHeaderID.ToString());
            Assert.Equal(0, code);
            JObject found = JObject.Parse(shown);
            // The response carries the scheme's elements under SchemeElements and the raw detail
            // rows under PreFormedHeaderDetailSO.
            Assert.Equal("Ash", found["SchemeElements"].Single().Value<string>("ElementSymbol"));
            Assert.Equal(scheme.SchemeID, found["PreFormedHeaderDetailSO"].Single().Value<int>("RecordID"));
        }

        [Fact]
        public void SavingAWorkItemGivesEachElementOnlyItsOwnAdditionalLimits()
        {
            var service = new PreFormedHeaderService();
            // The header is stored first so its real ID can be given to the new elements below.
            PreFormedHeaderSO header = service.InsertPreFormedHeader(new PreFormedHeaderSO { PreFormedHeaderName = "Limits WI" });
            // The negative IDs stand for elements not yet stored, and ActionRequired "Insert" asks
            // the save to create them.
            var elements = new List<PreformaDetailSchemeElementSO>
            {
                new PreformaDetailSchemeElementSO { PreformaDetailSchemeElementID = -1, PreformedheaderID = header.PreFormedHeaderID, SchemeID = 7, ElementSymbol = "Cu", ActionRequired = "Insert" },
                new PreformaDetailSchemeElementSO { PreformaDetailSchemeElementID = -2, PreformedheaderID = header.PreFormedHeaderID, SchemeID = 7, ElementSymbol = "Zn", ActionRequired = "Insert" }
            };
            // Each unit points at its element through the same negative RecordID, so the save must
            // carry each element's new ID over to the units that named its temporary one.
            var units = new List<ElementAdditionalUnitSO>
            {
                new ElementAdditionalUnitSO { BelongsTo = "PreformaDetailSchemeElement", RecordID = -1, Flags = 8, MinDL = "1", ActionRequired = "Insert" },
                new ElementAdditionalUnitSO { BelongsTo = "PreformaDetailSchemeElement", RecordID = -2, Flags = 8, MinDL = "2", ActionRequired = "Insert" }
            };
            // The null arguments leave those kinds of detail untouched, and the returned header
            // holds the saved elements with their additional limits attached.
            PreFormedHeaderSO saved = service.UpdatePreFormedHeaderWithDetails(header, null, elements, units, null);
            // Exactly one limit per element, with MinDL "1" for Cu and "2" for Zn, shows each unit
            // was tied to its own element and to no other.
            Assert.Equal("1", Assert.Single(saved.PreformaDetailSchemeElementSOs.Single(e => e.ElementSymbol == "Cu").AdditionalLimitList).MinDL);
            Assert.Equal("2", Assert.Single(saved.PreformaDetailSchemeElementSOs.Single(e => e.ElementSymbol == "Zn").AdditionalLimitList).MinDL);
        }

        [Fact]
        public void AWorkItemPassesOverANoteThatIsGone()
        {
            NoteSO note = new NoteService().InsertNote(new NoteSO { NoteText = "Wear gloves" });
            PreFormedHeaderSO header = new PreFormedHeaderService().InsertPreFormedHeader(new PreFormedHeaderSO { PreFormedHeaderName = "Notes WI", Active = true });
            // The second ID is 100000 above the real note, and the test takes it to name no note.
            // The cast is needed because RecordID is an int.
            foreach (long id in new[] { note.NoteID, note.NoteID + 100000 })
                new PreFormedHeaderDetailService().InsertPreFormedHeaderDetail(new PreFormedHeaderDetailSO { PreFormedHeaderID = header.PreFormedHeaderID, BelongsTo = "Note", RecordID = (int)id });
            var (code, shown) = Host("PreFormedHeaderService", "GetPreFormedHeaderByID", header.PreFormedHeaderID.ToString());
            Assert.Equal(0, code);
            // Only the real note appears under WorksheetMessages, so a detail row whose note
            // cannot be found is dropped instead of failing the call.
            Assert.Equal("Wear gloves", JObject.Parse(shown)["WorksheetMessages"].Single().Value<string>("NoteText"));
        }

        [Fact]
        public void ANewSchemeSavesItsCaveatsAndItsNotesAndDocumentsFollowItsID()
        {
            // SchemeID -1 marks the scheme as new, and the same -1 appears inside the BelongsTo
            // strings of the note and documents below.
            var scheme = new SchemeSO { SchemeID = -1, SchemeName = "Caveated" };
            // Arguments are passed by position, and the null ones leave those kinds of detail out.
            new SchemeService().UpdateSchemeWithDetails(scheme, null,
                new List<ObjectToCaveatSO> { new ObjectToCaveatSO { ObjectToCaveatID = -1, CaveatID = 5, BelongsTo = "Scheme", ActionRequired = "Insert" } }, null,
                new List<NoteSO> { new NoteSO { NoteID = -1, NoteText = "Dry first", BelongsTo = "TestMethod-1", ActionRequired = "Insert" } },
                new List<DocumentSO> { new DocumentSO { DocumentID = -1, BelongsTo = "TestMethod-1", ActionRequired = "Insert" },
                    new DocumentSO { DocumentID = -2, BelongsTo = "TestMethodVariant-1", ActionRequired = "Insert" } }, null, null, null, null, null);
            // The ID is read back from the same object after the call, so the save writes the new
            // SchemeID into the instance it was given.
            string id = scheme.SchemeID.ToString();
            // The caveat ends up on the scheme's real ID, found by BelongsTo "Scheme" and a list
            // of record IDs.
            Assert.Equal(5, Assert.Single(new ObjectToCaveatService().GetManyObjectToCaveatsByBelongsToAndRecordIDs("Scheme", new List<string> { id })).CaveatID);
            // The "-1" suffix in BelongsTo is replaced by the new ID. If the scheme is stored as
            // 42, for example, "TestMethod-1" becomes "TestMethod42".
            Assert.Equal("Dry first", Assert.Single(new NoteService().GetManyNotesByField(new List<string> { "TestMethod" + id }, "BelongsTo")).NoteText);
            // Both the TestMethod and TestMethodVariant prefixes get the real ID, and ordering by
            // DocumentID gives the expected order.
            Assert.Equal(new[] { "TestMethod" + id, "TestMethodVariant" + id }, new DocumentService().GetManyDocumentsByBelongsTo(new List<string> { "TestMethod" + id, "TestMethodVariant" + id }).OrderBy(d => d.DocumentID).Select(d => d.BelongsTo));

            // A new location keeps this cost set from mixing with sets stored by earlier runs.
            int location = Next();
            NameValueSetSO costs = new NameValueSetService().InsertNameValueSet(new NameValueSetSO { NameValueSetName = "Variable costs", NameValueSetTypeID = 1, LocationID = location, Active = true });
            // Value2 is set to the same text as the priced scheme's DigestCode, so the scheme has
            // a matching cost row at this location.
            new NameValueSetService().InsertNameValueSetDetail(new NameValueSetDetailSO { NameValueSetID = costs.NameValueSetID, Value2 = "CU" + location, Value3 = "Cu", Value4 = "40" });
            // The last argument is the location, and Flags is 4 on this scheme.
            SchemeSO priced = new SchemeService().UpdateSchemeWithDetails(new SchemeSO { SchemeID = -1, SchemeName = "Auto priced", DigestCode = "CU" + location, Flags = 4 },
                null, null, null, null, null, null, null, null, null, location);
            // Even with a matching cost row, the saved scheme is expected to gain no elements and
            // no cost-item links.
            Assert.Empty(priced.SchemeElementSOs);
            Assert.Empty(new ObjectToCostItemService().GetObjectToCostItemsByBelongsToAndRecordID("Scheme", priced.SchemeID.ToString()));
        }

        [Fact]
        public void HostShowsASpecWithItsElementsAndTheirSchemeElements()
        {
            SchemeSO scheme = new SchemeService().InsertScheme(new SchemeSO { SchemeName = "Sulphur", Active = true });
            SchemeElementSO sulphur = new SchemeService().InsertSchemeElement(new SchemeElementSO { SchemeID = scheme.SchemeID, ElementSymbol = "S" });
            // SO3 refers to S, and S is then updated to refer to SO3, so the two elements point at
            // each other.
            SchemeElementSO trioxide = new SchemeService().InsertSchemeElement(new SchemeElementSO { SchemeID = scheme.SchemeID, ElementSymbol = "SO3", ReferencedSchemeElementID = sulphur.SchemeElementID });
            sulphur.ReferencedSchemeElementID = trioxide.SchemeElementID;
            new SchemeService().UpdateSchemeElement(sulphur);
            SpecSO spec = new SpecService().InsertSpec(new SpecSO { SpecName = "Low sulphur" });
            // The spec element's ElementID holds the scheme element's ID, and that is how the
            // response finds its SchemeElementSO.
            SpecElementSO element = new SpecElementService().InsertSpecElement(new SpecElementSO { SpecID = spec.SpecID, ElementID = sulphur.SchemeElementID });
            new SpecRuleService().InsertSpecRule(new SpecRuleSO { SpecID = spec.SpecID });

            // The call still returns code 0 even though the two scheme elements refer to each
            // other.
            var (code, shown) = Host("SpecElementService", "GetSpecElementBySpecElementID", element.SpecElementID.ToString());
            Assert.Equal(0, code);
            Assert.Equal("S", JObject.Parse(shown)["SchemeElementSO"].Value<string>("ElementSymbol"));
            // The referenced element comes back nested one level inside the spec element's scheme
            // element.
            Assert.Equal("SO3", JObject.Parse(shown)["SchemeElementSO"]["ReferencedSchemeElementSO"].Value<string>("ElementSymbol"));
            // Each argument is JSON text: an array of ID strings, the field name to match, an
            // empty string, and true. With true the specs come back with their child lists filled.
            var (listed, specs) = Host("SpecService", "GetManySpecsByField", "[\"" + spec.SpecID + "\"]", "SpecID", "\"\"", "true");
            Assert.Equal(0, listed);
            JToken found = JArray.Parse(specs).Single();
            Assert.Equal(element.SpecElementID, found["SpecElementSOs"].Single().Value<int>("SpecElementID"));
            // The rule stored for the spec is listed under SpecRuleSOs.
            Assert.Single(found["SpecRuleSOs"]);
        }
        #endregion

        #region The rules the jobs rest on
        [Fact]
        public void ByFieldLookupsKeepToTheExtraColumnFilter()
        {
            // The same RecordID is used under two BelongsTo values, so only the extra filter can
            // tell the rows apart.
            int record = Next();
            new ElementAdditionalUnitService().InsertManyElementAdditionalUnit(new List<ElementAdditionalUnitSO>
            {
                new ElementAdditionalUnitSO { BelongsTo = "SchemeElement", RecordID = record, Flags = 2 },
                new ElementAdditionalUnitSO { BelongsTo = "PreformaDetailSchemeElement", RecordID = record, Flags = 8 }
            });
            // The third argument has the form Column=Value and narrows the match on RecordID to
            // rows where that column equals that value.
            List<ElementAdditionalUnitSO> units = new ElementAdditionalUnitService().GetManyElementAdditionalUnitsByField(new List<string> { record.ToString() }, "RecordID", "BelongsTo=SchemeElement");
            Assert.Equal(2, units.Single().Flags);
            // Without the third argument, both rows with this RecordID are returned.
            Assert.Equal(2, new ElementAdditionalUnitService().GetManyElementAdditionalUnitsByField(new List<string> { record.ToString() }, "RecordID").Count);

            var hazards = new HazardObjectService();
            hazards.InsertHazardObject(new HazardObjectSO { BelongsTo = "StorageItem", RecordID = record.ToString(), Severity = "High" });
            Assert.Equal("High", hazards.GetManyHazardObjectsByField(new List<string> { record.ToString() }, "RecordID", "BelongsTo=StorageItem").Single().Severity);
            Assert.Empty(hazards.GetManyHazardObjectsByField(new List<string> { record.ToString() }, "RecordID", "BelongsTo=Sample"));
            // A column name the table lacks makes the lookup throw an ArgumentException or a
            // subtype of it, not run the query.
            Assert.ThrowsAny<ArgumentException>(() => hazards.GetManyHazardObjectsByField(new List<string> { "1" }, "RecordID", "NoSuchColumn=1"));
        }

        [Fact]
        public void SpecChildrenAreFoundBySpecOrByGroupRule()
        {
            // The spec and group-rule IDs are values from Next, and no spec or group rule rows are
            // created for them.
            int spec = Next();
            var rules = new SpecElementRuleService();
            rules.InsertManySpecElementRule(new List<SpecElementRuleSO>
            {
                new SpecElementRuleSO { SpecID = spec, SpecGroupRuleID = spec + 1 },
                new SpecElementRuleSO { SpecID = spec, SpecGroupRuleID = spec + 2 }
            });
            // Looking up by SpecID returns both rules, whatever their group.
            Assert.Equal(2, rules.GetManySpecElementRuleBySpecID(new List<string> { spec.ToString() }).Count);
            // Looking up by SpecGroupRuleID returns only the rule of that group.
            Assert.Equal(spec + 2, rules.GetManySpecElementRuleBySpecGroupRuleID(new List<string> { (spec + 2).ToString() }).Single().SpecGroupRuleID);

            var checks = new SpecTestItemCheckRuleService();
            SpecTestItemCheckRuleSO first = checks.InsertSpecTestItemCheckRule(new SpecTestItemCheckRuleSO { SpecID = spec });
            SpecTestItemCheckRuleSO second = checks.InsertSpecTestItemCheckRule(new SpecTestItemCheckRuleSO { SpecID = spec });
            new SpecTestItemCheckRuleDetailService().InsertSpecTestItemCheckRuleDetail(new SpecTestItemCheckRuleDetailSO { SpecID = spec, SpecTestItemCheckRuleID = first.SpecTestItemCheckRuleID });
            new SpecTestItemVariantService().InsertSpecTestItemVariant(new SpecTestItemVariantSO { SpecID = spec, SpecTestItemCheckRuleID = second.SpecTestItemCheckRuleID });
            // The check rules are loaded with their details and variants attached, each matched by
            // SpecTestItemCheckRuleID.
            List<SpecTestItemCheckRuleSO> found = checks.GetManySpecTestItemCheckRuleBySpecID(new List<string> { spec.ToString() });
            SpecTestItemCheckRuleSO one = found.Single(c => c.SpecTestItemCheckRuleID == first.SpecTestItemCheckRuleID);
            SpecTestItemCheckRuleSO two = found.Single(c => c.SpecTestItemCheckRuleID == second.SpecTestItemCheckRuleID);
            // The detail attaches only to the first rule and the variant only to the second, even
            // though both share the SpecID.
            Assert.Single(one.SpecTestItemCheckRuleDetailSOs);
            Assert.Empty(one.SpecTestItemVariantSOs);
            Assert.Empty(two.SpecTestItemCheckRuleDetailSOs);
            Assert.Single(two.SpecTestItemVariantSOs);
        }

        [Fact]
        public void SuitesOfAJobAreReplacedInOneStep()
        {
            // Adding 5000000000 puts the job ID past the int range, so JobID handling is exercised
            // as a long.
            long job = 5000000000L + Next();
            var suites = new SuiteInclusionExclusionService();
            // The returned list is indexed below as old[0] and old[1], which relies on it keeping
            // the input order.
            List<SuiteInclusionExclusionSO> old = suites.InsertManySuiteInclusionExclusion(new List<SuiteInclusionExclusionSO>
            {
                new SuiteInclusionExclusionSO { JobID = job, BelongsTo = "Job", Sequence = 2 },
                new SuiteInclusionExclusionSO { JobID = job, BelongsTo = "Sample", Sequence = 1 }
            });
            // Rows come back sorted by Sequence, so Sample (1) is listed before Job (2).
            Assert.Equal(new[] { "Sample", "Job" }, suites.GetManySuiteInclusionExclusionByJobID(job).Select(s => s.BelongsTo));
            // The IDs to delete are passed as one comma-separated string, and the new suites are
            // inserted in the same call.
            suites.DeleteAndInsertSuite(old[0].SuiteInclusionExclusionID + "," + old[1].SuiteInclusionExclusionID,
                new List<SuiteInclusionExclusionSO> { new SuiteInclusionExclusionSO { JobID = job, BelongsTo = "Element" } });
            // After the call only the new "Element" suite is left for the job.
            Assert.Equal("Element", suites.GetManySuiteInclusionExclusionByJobID(job).Single().BelongsTo);

            var elements = new SuiteInclusionExclusionElementService();
            elements.InsertSuiteInclusionExclusionElement(new SuiteInclusionExclusionElementSO { JobID = job, ElementSymbol = "Fe" });
            // The ID list holds the job twice, yet only one row comes back.
            Assert.Equal("Fe", elements.GetSuiteInclusionExclusionElementByJobIDs(new List<long> { job, job }).Single().ElementSymbol);
            // This overload takes the job IDs as a single string.
            Assert.Equal("Fe", elements.GetSuiteInclusionExclusionElementByManyJobIDs(job.ToString()).Single().ElementSymbol);
        }

        [Fact]
        public void LookupsByCodeDivisionAndHeader()
        {
            // The code starts with "<" and carries a unique suffix, so the lookup tests an exact
            // match on text with a symbol in it.
            string code = "<" + Next();
            new LimitCodeService().InsertLimitCode(new LimitCodeSO { Code = code, DecimalValue = "0.5" });
            Assert.Equal("0.5", new LimitCodeService().GetLimitCodeByLimitCode(code).Single().DecimalValue);
            // Adding one character gives no match, so the lookup is on the whole code and not on a
            // prefix.
            Assert.Empty(new LimitCodeService().GetLimitCodeByLimitCode(code + "x"));

            // Next() % 30000 gives 0 to 29999, which fits in a short.
            short division = (short)(Next() % 30000);
            new HazardService().InsertHazard(new HazardSO { HazardName = "Corrosive", DivisionID = division });
            Assert.Equal("Corrosive", new HazardService().GetAllHazardFilterByDivisionID(division).Single().HazardName);

            int header = Next();
            var details = new PreFormedHeaderDetailService();
            details.InsertPreFormedHeaderDetail(new PreFormedHeaderDetailSO { PreFormedHeaderID = header, BelongsTo = "Scheme", RecordID = 1 });
            details.InsertPreFormedHeaderDetail(new PreFormedHeaderDetailSO { PreFormedHeaderID = header + 1, BelongsTo = "Note", RecordID = 2 });
            // The single-ID lookup returns only the header's own detail, and the list lookup below
            // gathers the details of both headers.
            Assert.Single(details.GetPreFormedHeaderDetailsByPreformedHeaderID(header));
            Assert.Equal(2, details.GetPreFormedHeaderDetailsByPreformedHeaderIDs(new List<int> { header, header + 1 }).Count);

            int location = Next();
            // The two headers sit at adjacent locations, and each gets one detail.
            PreFormedHeaderSO here = new PreFormedHeaderService().InsertPreFormedHeader(new PreFormedHeaderSO { PreFormedHeaderName = "Here", LocationID = location });
            PreFormedHeaderSO there = new PreFormedHeaderService().InsertPreFormedHeader(new PreFormedHeaderSO { PreFormedHeaderName = "There", LocationID = location + 1 });
            details.InsertPreFormedHeaderDetail(new PreFormedHeaderDetailSO { PreFormedHeaderID = here.PreFormedHeaderID, BelongsTo = "Scheme", RecordID = 3 });
            details.InsertPreFormedHeaderDetail(new PreFormedHeaderDetailSO { PreFormedHeaderID = there.PreFormedHeaderID, BelongsTo = "Scheme", RecordID = 4 });
            // A location lookup reaches details through their header's LocationID, so only
            // RecordID 3 from the "Here" header is found.
            Assert.Equal(3, details.GetPreFormedHeaderDetailByLocationID(location).Single().RecordID);
        }

        [Fact]
        public void SchemesAndSpecsOfAWorkItemComeWithTheirDigest()
        {
            int header = Next();
            // The digest row is written directly in SQL, with a code built from the header number.
            using (var connection = Database.Open())
                connection.Execute("insert into digest (digestcode, digestname, locationid) values (@code, 'Total moisture', 3)", new { code = "TM" + header });
            // Only the active scheme names the digest. The inactive one has no DigestCode or
            // LocationID.
            Scheme active = new SchemeDataController().InsertOne(new Scheme { SchemeName = "TM", DigestCode = "TM" + header, LocationID = 3, Active = true });
            Scheme inactive = new SchemeDataController().InsertOne(new Scheme { SchemeName = "Old TM", Active = false });
            Spec spec = new SpecDataController().InsertOne(new Spec { SpecName = "Export coal" });
            var details = new PreFormedHeaderDetailService();
            details.InsertPreFormedHeaderDetail(new PreFormedHeaderDetailSO { PreFormedHeaderID = header, BelongsTo = "Scheme", RecordID = active.SchemeID });
            details.InsertPreFormedHeaderDetail(new PreFormedHeaderDetailSO { PreFormedHeaderID = header, BelongsTo = "Scheme", RecordID = inactive.SchemeID });
            details.InsertPreFormedHeaderDetail(new PreFormedHeaderDetailSO { PreFormedHeaderID = header, BelongsTo = "Spec", RecordID = spec.SpecID });

            var schemes = new SchemeDataController();
            // The first search int is the header ID. With a null in SearchObjects both schemes are
            // returned, and each carries that header's ID in PreformedHeaderID.
            List<Scheme> all = schemes.GetSchemeByPreformedHeaderIDSearch(new WCFSearchParameter { SearchInts = new int?[] { header }, SearchObjects = new object[] { null } });
            Assert.Equal(2, all.Count);
            Assert.All(all, s => Assert.Equal(header, s.PreformedHeaderID));
            // With true in SearchObjects only the active scheme is expected, and it comes back
            // with its digest loaded.
            Scheme found = schemes.GetSchemeByPreformedHeaderIDSearch(new WCFSearchParameter { SearchInts = new int?[] { header }, SearchObjects = new object[] { true } }).Single();
            Assert.Equal("Total moisture", found.Digest.DigestName);
            // Loading the inactive scheme on its own still gives a non-null Digest, even though it
            // names no digest code.
            Assert.NotNull(schemes.GetOne(inactive.SchemeID).Digest);

            // The string overload takes the header IDs as text. The next call passes a header with
            // no details and expects no specs.
            Assert.Equal("Export coal", new SpecDataController().GetSpecsByPreformedHeaderIDsSearch(header.ToString()).Single().SpecName);
            Assert.Empty(new SpecDataController().GetSpecsByPreformedHeaderIDsSearch(new WCFSearchParameter { SearchInts = new int?[] { header + 1 } }));
        }

        [Fact]
        public void SpecsAreUpdatedFromXmlInTheColumnsItNames()
        {
            var specs = new SpecDataController();
            // SpecDescription is set at insert so the test can show the XML update leaves it
            // unchanged.
            Spec spec = specs.InsertOne(new Spec { SpecName = "Draft", SpecDescription = "kept", StatusID = 1 });
            // Each Spec element in the XML is matched by its SpecID, and only the columns named
            // inside it are written.
            List<Spec> updated = specs.UpdateSpecsXML("<Specs><Spec><SpecID>" + spec.SpecID + "</SpecID><SpecName>Final</SpecName><StatusID>2</StatusID></Spec></Specs>");
            Spec stored = specs.GetOne(spec.SpecID);
            // SpecName and StatusID change while SpecDescription stays "kept".
            Assert.Equal(("Final", 2, "kept"), (stored.SpecName, stored.StatusID, stored.SpecDescription));
            Assert.Equal("Final", updated.Single().SpecName);
            // A Spec element without a SpecID throws exactly ArgumentException, not a subtype.
            Assert.Throws<ArgumentException>(() => specs.UpdateSpecsXML("<Specs><Spec><SpecName>No key</SpecName></Spec></Specs>"));
        }

        [Fact]
        public void VariantStructureChangesTakeElementsOutAndBackIn()
        {
            var schemes = new SchemeDataController();
            Scheme variant = schemes.InsertOne(new Scheme { SchemeName = "Variant", Active = true });
            Scheme other = schemes.InsertOne(new Scheme { SchemeName = "Other", Active = true });
            var elements = new SchemeElementDataController();
            SchemeElement ash = elements.InsertOne(new SchemeElement { SchemeID = variant.SchemeID, ElementSymbol = "Ash", Active = true });
            SchemeElement foreign = elements.InsertOne(new SchemeElement { SchemeID = other.SchemeID, ElementSymbol = "S", Active = true });

            // The list mixes an element of this scheme with one from another scheme.
            schemes.UpdateVariantStructureChange(variant.SchemeID, new List<int> { ash.SchemeElementID, foreign.SchemeElementID }, "Remove");
            // "Remove" sets Active to false on this scheme's elements only, and the other scheme's
            // element stays active.
            Assert.False(elements.GetOne(ash.SchemeElementID).Active);
            Assert.True(elements.GetOne(foreign.SchemeElementID).Active);
            // The change also stamps LastUpdatedOn on the scheme.
            Assert.NotNull(schemes.GetOne(variant.SchemeID).LastUpdatedOn);
            // The action is given here as "add" in lower case, and it sets Active back to true.
            schemes.UpdateVariantStructureChange(variant.SchemeID, new List<int> { ash.SchemeElementID }, "add");
            Assert.True(elements.GetOne(ash.SchemeElementID).Active);
            // Any action other than removing or adding throws.
            Assert.ThrowsAny<Exception>(() => schemes.UpdateVariantStructureChange(variant.SchemeID, new List<int> { ash.SchemeElementID }, "Rename"));
        }

        [Fact]
        public void WorkItemsMatchAJobOnTheirSetCriteria()
        {
            // Each header is tied to a fresh client ID, so only this test's headers can match.
            int client = Next();
            var headers = new PreFormedHeaderDataController();
            PreFormedHeader anyGrade = headers.InsertOne(new PreFormedHeader { PreFormedHeaderName = "Any grade", ClientID = client, LocationID = 3, Active = true });
            PreFormedHeader grade5 = headers.InsertOne(new PreFormedHeader { PreFormedHeaderName = "Grade 5", ClientID = client, LocationID = 3, GradeID = 5, Active = true });
            headers.InsertOne(new PreFormedHeader { PreFormedHeaderName = "Retired", ClientID = client, LocationID = 3, Active = false });
            headers.InsertOne(new PreFormedHeader { PreFormedHeaderName = "Other site", ClientID = client, LocationID = 4, Active = true });

            // SearchInts are read by position: the client is first, the location second and the
            // grade sixth, with the places between left null.
            List<PreFormedHeader> forGrade5 = headers.GetMatchingPreformedHeader(new WCFSearchParameter { SearchInts = new int?[] { client, 3, null, null, null, 5 } });
            // The inactive header and the one at location 4 are left out. The grade 5 header is
            // listed ahead of the one with no grade.
            Assert.Equal(new[] { grade5.PreFormedHeaderID, anyGrade.PreFormedHeaderID }, forGrade5.Select(h => h.PreFormedHeaderID));
            List<PreFormedHeader> forGrade6 = headers.GetMatchingPreformedHeader(new WCFSearchParameter { SearchInts = new int?[] { client, 3, null, null, null, 6 } });
            // For grade 6 only the header without a grade still matches.
            Assert.Equal(anyGrade.PreFormedHeaderID, forGrade6.Single().PreFormedHeaderID);
            // The MMT search takes just the client and location, and it returns the two active
            // headers at location 3.
            Assert.Equal(2, headers.GetMatchingPreformedHeaderForMMT(new WCFSearchParameter { SearchInts = new int?[] { client, 3 } }).Count);
        }

        [Fact]
        public void SearchListPositionsKeepToTheListedIDs()
        {
            short division = (short)(Next() % 30000);
            var rules = new AccreditationReportingRuleService();
            // Three active rules at locations 3, 7 and 9 share a fresh division, plus one inactive
            // rule at location 3.
            rules.InsertManyAccreditationReportingRule(new List<AccreditationReportingRuleSO>
            {
                new AccreditationReportingRuleSO { RuleName = "L3", DivisionID = division, LocationID = 3, Active = true },
                new AccreditationReportingRuleSO { RuleName = "L7", DivisionID = division, LocationID = 7, Active = true },
                new AccreditationReportingRuleSO { RuleName = "L9", DivisionID = division, LocationID = 9, Active = true },
                new AccreditationReportingRuleSO { RuleName = "L3 off", DivisionID = division, LocationID = 3, Active = false }
            });
            // A location list keeps the result to those locations, and the inactive rule at
            // location 3 is left out.
            Assert.Equal(new[] { "L3", "L7" }, rules.SearchAccreditationReportingRuleByDivisionIdAndLocationIDs(division, new List<int> { 3, 7 }).Select(r => r.RuleName));
            // An empty location list applies no location filter, which gives all three active
            // rules of the division.
            Assert.Equal(3, rules.SearchAccreditationReportingRuleByDivisionIdAndLocationIDs(division, new List<int>()).Count);

            var specs = new SpecDataController();
            // The division number is used as both specs' GradeID, so the fourth search int picks
            // out just these two.
            Spec a = specs.InsertOne(new Spec { SpecName = "A", GradeID = division });
            specs.InsertOne(new Spec { SpecName = "B", GradeID = division });
            // The search reads its strings by position, and slot 10 here holds the spec ID
            // followed by ",0".
            string[] strings = new string[12];
            strings[10] = a.SpecID + ",0";
            // Of the two specs sharing the grade, only the one named in slot 10 comes back.
            Assert.Equal("A", specs.Search(new WCFSearchParameter { SearchInts = new int?[] { null, null, null, division }, SearchStrings = strings }).Single().SpecName);
        }

        [Fact]
        public void ReportCaveatsGatherWhatTheFlagsAskFor()
        {
            int n = Next();
            // The sample ID doubles as the test ID in the SQL below. The scheme, element, template
            // and report event take the next numbers after n.
            long sample = 800000000L + n;
            int scheme = n, element = n + 1, template = n + 2, reportEvent = n + 3;
            // A test, a scheme element and a result are inserted directly. They link the sample to
            // the scheme through suiteid and to the element through elementid 5.
            using (var connection = Database.Open())
                connection.Execute(@"insert into test (testid, sampleid, suiteid) values (@sample, @sample, @scheme);
                    insert into schemeelement (schemeelementid, schemeid, elementid) values (@element, @scheme, 5);
                    insert into result (testid, sampleid, elementid) values (@sample, @sample, 5);", new { sample, scheme, element });
            var caveats = new ObjectToCaveatService();
            // Caveats are attached to the report event, the sample and the scheme element, with
            // SequenceNo 1 to 3.
            caveats.InsertManyObjectToCaveat(new List<ObjectToCaveatSO>
            {
                new ObjectToCaveatSO { BelongsTo = "ReportEvent", RecordID = reportEvent.ToString(), CaveatText = "event", SequenceNo = "1" },
                new ObjectToCaveatSO { BelongsTo = "Sample", RecordID = sample.ToString(), CaveatText = "sample", SequenceNo = "2" },
                new ObjectToCaveatSO { BelongsTo = "SchemeElement", RecordID = element.ToString(), CaveatText = "item", SequenceNo = "3" }
            });
            // This caveat belongs to the reporting template, not to any record.
            new CaveatService().InsertCaveat(new CaveatSO { CaveatText = "template", ReportingTemplateID = template });
            var events = new List<ReportEventSO> { new ReportEventSO { ReportEventID = reportEvent, ReportingTemplateID = template,
                ReportEventItemSOs = new List<ReportEventItemSO> { new ReportEventItemSO { BelongsTo = "Sample", RecordID = sample } } } };

            // The flags are combined with bitwise OR, so one call gathers event, sample, test-item
            // and template caveats together.
            ReportCommentCaveatSO all = caveats.GetReportCommentCaveats(events, ReportCommentCaveatEnum.Caveats | ReportCommentCaveatEnum.Sample_Caveats
                | ReportCommentCaveatEnum.TestItem_Caveats | ReportCommentCaveatEnum.TemplateCaveats);
            // The record caveats are expected in the order event, sample, item, matching their
            // SequenceNo.
            Assert.Equal(new[] { "event", "sample", "item" }, all.ObjectToCaveats.Select(c => c.CaveatText));
            Assert.Equal("template", all.ReportTemplateCaveats.Single().CaveatText);
            ReportEventSampleData data = all.ReportEventSampleDataList.Single();
            // The sample's data lists the scheme found through the test's suiteid and the scheme
            // element found through the result.
            Assert.Equal((scheme, element), (data.TestMethods.Single(), data.TestItems.Single()));

            // With only the sample flag, just the sample caveat is returned and the template list
            // is empty.
            ReportCommentCaveatSO samplesOnly = caveats.GetReportCommentCaveats(events, ReportCommentCaveatEnum.Sample_Caveats);
            Assert.Equal("sample", samplesOnly.ObjectToCaveats.Single().CaveatText);
            Assert.Empty(samplesOnly.ReportTemplateCaveats);
            // Records are given as BelongsTo.RecordID strings, so "SchemeElement." followed by the
            // ID picks out the item caveat.
            Assert.Equal(new[] { "item" }, caveats.GetBatchReportCommentCaveats(null, 1, new List<string> { "SchemeElement." + element }).ObjectToCaveats.Select(c => c.CaveatText));
        }

        [Fact]
        public void TheProductionListShowsALaboratorysOpenJobsAndTheirProgress()
        {
            int lab = Next();
            // The second job, at job + 1, has a finish date, and the single row expected below
            // shows finished jobs are left out.
            long job = 900000000L + lab;
            // The first job was received three days ago. Its priority is 2 on the job row but 5 on
            // its joblocation row.
            using (var connection = Database.Open())
                connection.Execute(@"insert into job (jobid, jobprefix, statusid, datereceived, productionlistpriority) values (@job, 'J', 1, now() - interval '3 days', 2);
                    insert into job (jobid, jobprefix, statusid, datefinished) values (@job + 1, 'J', 1, now());
                    insert into joblocation (jobid, locationid, productionlistpriority) values (@job, @lab, 5), (@job + 1, @lab, 1);
                    insert into sample (jobid, clientsampleno) values (@job, 'A-1'), (@job, 'A-2');
                    insert into result (jobid, locationid, digestcode, analysiscode, elementid, entry) values (@job, @lab, 'TM', 'MOIST', 1, '5.2'), (@job, @lab, 'TM', 'MOIST', 2, null);",
                    new { job, lab });

            ProductionList row = new ProductionListDataController().GetProductionList(lab).Single();
            // Age is reported as whole days in text form, "3". The priority comes from
            // joblocation, and the first and last client sample numbers bound the job's two
            // samples.
            Assert.Equal((job, "J" + job, "3", 5, 2, "A-1", "A-2"), (row.JobID, row.JobName, row.Age, row.ProductionListPriority, row.JobSampleCount, row.FirstClientSampleNo, row.LastClientSampleNo));
            // Filtering by one of the job's client sample numbers still finds the job.
            Assert.Single(new ProductionListDataController().GetProductionList(lab, clientSampleNo: "A-2"));
            // A status filter of "2" finds nothing, because the job's status is 1.
            Assert.Empty(new ProductionListDataController().GetProductionList(lab, jobStatus: "2"));

            JobDigestStatistic progress = new JobDigestStatisticDataController().GetJobDigestStatistic(lab).Single();
            // One of the two MOIST results has an entry, so the counts are 1 in, 1 not in and 2
            // determinations, and the stage is "In progress".
            Assert.Equal(("1", "1", "2", "In progress"), (progress.ResultsIN, progress.ResultsNOTIN, progress.Determin, progress.Stage));

            // The number in lab is reused as the ID of the tracking process, the status and the
            // workflow detail, so these rows are all tied to this run.
            using (var connection = Database.Open())
                connection.Execute(@"insert into trackingprocess (trackingprocessid, trackingprocessname) values (@lab, 'Digestion');
                    insert into status (statusid, statusname) values (@lab, 'Done');
                    insert into jobtrackingworkflowdetail (jobtrackingworkflowdetailid, statusid, updatedby) values (@lab, @lab, 'ann');
                    insert into jobtrackingworkflow (analysislocationid, jobid, trackingprocessid, connectingstring, currentjobtrackingworkflowdetailid, isvalid)
                        values (@lab, @job, @lab, 'TM/MOIST', @lab, true), (@lab, @job, @lab, 'TM/ASH', @lab, false);", new { job, lab });
            // Only the workflow marked valid is expected, so the TM/ASH row with isvalid false is
            // left out.
            JobPriorityTrackingStatus tracking = new JobTrackingStatusDataController().GetPriorityJobTracking(lab).Single();
            Assert.Equal(("Digestion", "Done", "TM/MOIST", "ann"), (tracking.TrackingProcessName, tracking.StatusName, tracking.ConnectingString, tracking.UpdatedBy));

            // The Host version adds digest statistics to each production-list row.
            var (code, listed) = Host("ProductionListService", "GetProductionListWithDigestStatistics", lab.ToString());
            Assert.Equal(0, code);
            JToken statistic = JArray.Parse(listed).Single()["JobDigestStatistics"].Single();
            // Each tracking process appears as a named field holding its status. A process with no
            // workflow, here Fusion, shows "-".
            Assert.Equal(("Done", "-"), (statistic.Value<string>("Digestion"), statistic.Value<string>("Fusion")));

            // One scheme tied to a lab section is used as the suite of two tests on the job, and
            // only the first test gets a result.
            using (var connection = Database.Open())
                connection.Execute(@"insert into scheme (schemeid, labsectionid) values (@lab, @lab);
                    insert into test (jobid, suiteid) values (@job, @lab), (@job, @lab);
                    insert into joblabsection (jobid, labsectionid) values (@job, @lab);
                    insert into result (jobid, testid, entry) select @job, min(testid), '1' from test where jobid = @job;", new { job, lab });
            // TotalScheme counts both tests on the lab section, including the one that has no
            // result.
            Assert.Equal(2, new ProductionListService().GetProductionListWithJobLabSection(lab, jobName: null).Single().JobLabSections.Single().TotalScheme);
        }
        #endregion
    }
}
