/*
 * Drives the admin services against the database of the "db" test collection: each test stores
 * records through a service, a data controller or the HostJson helper, then reads them back
 * through lists and lookups and asserts what comes back. The theory runs 28 services by name with
 * JSON records, and the facts cover user permissions built from role rows, functionalities, custom
 * functions and location links, plus name-keyed updates, contact detail replacement, location and
 * client filters, id-list and field lookups, and audit recovery. Because the tests add rows to the
 * same tables, several use distinctive names or a random location number so that rows from other
 * tests cannot satisfy their exact-count assertions.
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
    /// <summary>The admin part's jobs (users, clients, lists, forms, notes, audit, ...) and the rules they rest on.</summary>
    [Collection("db")]
    public class AdminTests
    {
        /// <summary>One job each: a record stored through the Host comes back from the service's list or lookup.</summary>
        [Theory]
        [InlineData("AddressService", "InsertAddress", "{\"AddressLine1\":\"1 Quay St\",\"LocationID\":61}", "GetAllAddressByLocationID", "61", "AddressLine1", "1 Quay St")]
        [InlineData("AuditService", "InsertAudit", "{\"AuditDescription\":\"Job removed\",\"JobID\":5}", "GetAllAudit", null, "AuditDescription", "Job removed")]
        [InlineData("BusinessUnitService", "InsertBusinessUnit", "{\"BusinessUnitName\":\"Coal\",\"Active\":true}", "GetBusinessUnitByBusinessUnitName", "Coal", "BusinessUnitName", "Coal")]
        [InlineData("ClientConsolidationReqService", "InsertClientConsolidationReq", "{\"ClientID\":1,\"ClientConsolidationReqName\":\"Monthly\"}", "GetAllClientConsolidationReq", null, "ClientConsolidationReqName", "Monthly")]
        [InlineData("ClientConsolidationReqDetailService", "InsertClientConsolidationReqDetail", "{\"ClientConsolidationReqID\":1,\"WorkTypeID\":73}", "GetAllClientConsolidationReqDetail", null, "WorkTypeID", "73")]
        [InlineData("ClientContactTypeService", "InsertClientContactType", "{\"ClientContactTypeName\":\"Billing\"}", "GetAllClientContactType", null, "ClientContactTypeName", "Billing")]
        [InlineData("ClientService", "InsertClient", "{\"ClientName\":\"Acme\",\"CashClient\":true}", "GetAllClients", null, "ClientName", "Acme")]
        [InlineData("DynamicFieldTemplateService", "InsertDynamicFieldTemplate", "{\"FieldName\":\"Colour\",\"Required\":true}", "GetAllDynamicFieldTemplate", null, "FieldName", "Colour")]
        [InlineData("DynamicFieldTemplateTypeService", "InsertDynamicFieldTemplateType", "{\"DynamicFieldTemplateTypeName\":\"Sample\"}", "GetAllDynamicFieldTemplateTypes", null, "DynamicFieldTemplateTypeName", "Sample")]
        [InlineData("FormService", "InsertForm", "{\"FormName\":\"Daily check\",\"Version\":\"1\"}", "GetAllForm", null, "FormName", "Daily check")]
        [InlineData("FormFormSourceSettingService", "InsertFormFormSourceSetting", "{\"FormSourceSettingID\":1,\"FormID\":74}", "GetAllFormFormSourceSetting", null, "FormID", "74")]
        [InlineData("FormSettingTypeService", "InsertFormSettingType", "{\"FormSettingTypeName\":\"Source\"}", "GetAllFormSettingType", null, "FormSettingTypeName", "Source")]
        [InlineData("FormSourceSettingService", "InsertFormSourceSetting", "{\"Setting\":\"/forms\"}", "GetAllFormSourceSetting", null, "Setting", "/forms")]
        [InlineData("FormSubTypeService", "InsertFormSubType", "{\"FormSubTypeName\":\"Weekly\"}", "GetAllFormSubType", null, "FormSubTypeName", "Weekly")]
        [InlineData("ListEntryService", "InsertListEntry", "{\"ListTypeID\":1,\"DisplayValue\":\"Red\"}", "GetAllListEntry", null, "DisplayValue", "Red")]
        [InlineData("ListTypeService", "InsertListType", "{\"ListTypeName\":\"Colours\"}", "GetAllListType", null, "ListTypeName", "Colours")]
        [InlineData("NameValueSetService", "InsertNameValueSet", "{\"NameValueSetName\":\"Defaults\",\"Active\":true}", "GetAllNameValueSet", null, "NameValueSetName", "Defaults")]
        [InlineData("NoteService", "InsertNote", "{\"NoteText\":\"Call back\",\"LocationID\":62}", "GetAllNotes", null, "NoteText", "Call back")]
        [InlineData("PhoneEmailService", "InsertPhoneEmail", "{\"PhoneEmailName\":\"lab@acme.test\"}", "GetAllPhoneEmail", null, "PhoneEmailName", "lab@acme.test")]
        [InlineData("StatusChangeHistoryService", "InsertStatusChangeHistory", "{\"TableName\":\"Job\",\"NewStatusID\":3}", "GetAllStatusChangeHistory", null, "TableName", "Job")]
        [InlineData("StatusService", "InsertStatus", "{\"StatusName\":\"Open\",\"StatusTypeID\":63}", "GetStatusByStatusTypeID", "63", "StatusName", "Open")]
        [InlineData("TransactionLogEventService", "InsertTransactionLogEvent", "{\"EventMessage\":\"sent\"}", "GetAllTransactionLogEvent", null, "EventMessage", "sent")]
        [InlineData("UserGroupService", "InsertUserGroup", "{\"GroupName\":\"Chemists\",\"Active\":true}", "GetAllUserGroup", null, "GroupName", "Chemists")]
        [InlineData("UserGroupDetailService", "InsertUserGroupDetail", "{\"UserGroupID\":1,\"UserName\":\"ann\"}", "GetAllUserGroupDetail", null, "UserName", "ann")]
        [InlineData("UserProfileService", "InsertUserProfile", "{\"UserName\":\"ann\",\"OptionValue\":\"Light\"}", "GetAllUserProfiles", null, "OptionValue", "Light")]
        [InlineData("UserToPrinterService", "InsertUserToPrinter", "{\"UserName\":\"ann\",\"PrinterID\":64}", "GetAllUserToPrinters", null, "PrinterID", "64")]
        [InlineData("WorkTypeService", "InsertWorkType", "{\"WorkTypeName\":\"Shipping\"}", "GetAllWorkType", null, "WorkTypeName", "Shipping")]
        [InlineData("UserAuthenticationService", "InsertRole", "{\"RoleName\":\"Chemist\",\"Active\":true}", "GetAllRoles", null, "RoleName", "Chemist")]
        public void EachJobStoresAndListsItsRecords(string service, string insert, string record, string list, string argument, string field, string value)
        {
            // Stores the record by calling the named insert method with the JSON text. Its result
            // is not checked; only the later lookup decides the test.
            HostJson(service, insert, record);
            // A null argument means the list method takes no parameter. Otherwise the one string
            // is passed on, for example "61" to GetAllAddressByLocationID or "Coal" to
            // GetBusinessUnitByBusinessUnitName.
            JToken found = argument == null ? HostJson(service, list) : HostJson(service, list, argument);
            // List methods give a JSON array, but single-record lookups such as
            // GetBusinessUnitByBusinessUnitName give one object, so a lone object is wrapped in an
            // array and one Contains check covers both shapes.
            IEnumerable<JToken> rows = found is JArray ? found.Children() : new[] { found };
            // Value<string> turns a number into its text, which is why ids such as WorkTypeID are
            // expected as "73". Other rows in the table do no harm, because one matching row is
            // enough.
            Assert.Contains(rows, r => r.Value<string>(field) == value);
        }

        [Fact]
        public void NoteTypesAreListed()
        {
            // The note type is written through its data controller rather than a service insert,
            // so this checks that the service's list reads what the data layer wrote.
            new NoteTypeDataController().InsertOne(new NoteType { NoteTypeName = "Internal" });
            Assert.Contains(new NoteTypeService().GetAllNoteTypes(), t => t.NoteTypeName == "Internal");
        }

        /// <summary>
        /// One user gets two role rows in separate divisions, and a third row without a division is
        /// added later. The test checks which row GetUserWithPermissions picks for a given
        /// division, or for none, and which functionalities, custom functions and divisions it
        /// loads with that row.
        /// </summary>
        [Fact]
        public void UserPermissionsComeFromTheDefaultRowItsRoleAndItsGrants()
        {
            var auth = new UserAuthenticationService();
            int division = new DivisionService().InsertDivision(new DivisionSO { DivisionName = "Perm" }).DivisionID;
            int other = new DivisionService().InsertDivision(new DivisionSO { DivisionName = "Other" }).DivisionID;
            int module = auth.InsertModule(new ModuleSO { ModuleName = "PermLab", SequenceNo = "1" }).ModuleID;
            int functionality = auth.InsertFunctionality(new FunctionalitySO { ModuleID = module, FunctionalityName = "Approve", Active = true }).FunctionalityID;
            int role = auth.InsertRole(new RoleSO { RoleName = "PermRole", Active = true }).RoleID;
            auth.InsertRoleToFunctionality(new RoleToFunctionalitySO { RoleID = role, FunctionalityID = functionality });
            int forUser = auth.InsertCustomFunction(new CustomFunctionSO { CustomFunctionName = "Reprint" }).CustomFunctionID;
            int forRole = auth.InsertCustomFunction(new CustomFunctionSO { CustomFunctionName = "Unlock" }).CustomFunctionID;
            // A user-scoped custom function is keyed by the user name, while the role-scoped one
            // below is keyed by the role id written as text.
            auth.InsertObjectCustomFunction(new ObjectCustomFunctionSO { CustomFunctionID = forUser, Type = "User", Value = "perm.user" });
            auth.InsertObjectCustomFunction(new ObjectCustomFunctionSO { CustomFunctionID = forRole, Type = "Role", Value = role.ToString() });
            // This row is in the other division, has RoleID 0 and is not flagged as default. The
            // flagged row must win when no division is asked for, and this row must win when the
            // other division is asked for.
            auth.InsertUserToRole(new UserToRoleSO { UserName = "perm.user", RoleID = 0, DivisionID = (short)other, Active = true });
            UserToRoleSO chosen = auth.InsertUserToRole(new UserToRoleSO { UserName = "perm.user", RoleID = role, DivisionID = (short)division, IsDefault = true, Active = true });

            UserToRoleSO user = auth.GetUserWithPermissions(null, "perm.user");
            // With no division given, the row flagged IsDefault is the one returned.
            Assert.Equal(chosen.UserToRoleID, user.UserToRoleID);
            // Only Approve is linked to the role, so the role's functionalities are exactly that
            // one, and each carries the name of its module.
            Assert.Equal(new[] { "Approve" }, user.UserRole.RoleFunctionalities.Select(f => f.FunctionalityName));
            Assert.Equal("PermLab", user.UserRole.RoleFunctionalities[0].ModuleName);
            // Unlock reaches the user through the role, and Reprint through the user name; neither
            // appears in the other's list.
            Assert.Equal(new[] { "Unlock" }, user.UserRole.RoleCustomFunctions.Select(c => c.CustomFunctionName));
            Assert.Equal(new[] { "Reprint" }, user.UserCustomFunctions.Select(c => c.CustomFunctionName));
            // Each division named by one of the user's rows becomes a key, here both divisions.
            // Both sides are sorted because the order of the keys is not part of the rule.
            Assert.Equal(new[] { (short)division, (short)other }.OrderBy(d => d), user.UserLocationsAsPerDivision.Keys.OrderBy(d => d));
            Assert.Equal((short)other, auth.GetUserWithPermissions((short)other, "perm.user").DivisionID);
            // Only the chosen row is in this division, so only it is listed when the third
            // argument is 0; with 1, nothing is listed for that division.
            Assert.Equal(new[] { chosen.UserToRoleID }, auth.GetUserToRoles((short)division, null, 0).Select(u => u.UserToRoleID));
            Assert.Empty(auth.GetUserToRoles((short)division, null, 1));
            // An unknown user name and a role id of -1 both give null rather than an exception.
            Assert.Null(auth.GetUserWithPermissions(null, "nobody"));
            Assert.Null(auth.GetRoleWithFunctionalities(null, -1));

            // A row without a division is listed under no division and loads as any other row.
            UserToRoleSO noDivision = auth.InsertUserToRole(new UserToRoleSO { UserName = "perm.user", RoleID = role, Active = true });
            // Asking for the division still returns the chosen row, so the row without a division
            // does not displace it there.
            Assert.Equal(chosen.UserToRoleID, auth.GetUserWithPermissions((short)division, "perm.user").UserToRoleID);
            user = auth.GetUserWithPermissions(null, "perm.user");
            // With no division asked for, the row without a division is now returned instead of
            // the IsDefault row.
            Assert.Equal(noDivision.UserToRoleID, user.UserToRoleID);
            // The row without a division adds no key, so the keys are still the two divisions.
            Assert.Equal(new[] { (short)division, (short)other }.OrderBy(d => d), user.UserLocationsAsPerDivision.Keys.OrderBy(d => d));
        }

        /// <summary>
        /// Each location is reached through two link rows, user to location and location to
        /// division. Only a location whose links are active may show up among the user's locations
        /// or under its division.
        /// </summary>
        [Fact]
        public void UserLocationsComeOnlyFromActiveLinks()
        {
            var auth = new UserAuthenticationService();
            var links = new LinkTableService();
            int division = new DivisionService().InsertDivision(new DivisionSO { DivisionName = "Linked" }).DivisionID;
            int kept = new LocationService().InsertLocation(new LocationSO { LocationName = "Kept" }).LocationID;
            int dropped = new LocationService().InsertLocation(new LocationSO { LocationName = "Dropped" }).LocationID;
            UserToRoleSO row = auth.InsertUserToRole(new UserToRoleSO { UserName = "link.user", DivisionID = (short)division, Active = true });
            // Each location gets both links with the same Active flag, so the dropped location is
            // inactive on both sides.
            foreach (var (location, active) in new[] { (kept, true), (dropped, false) })
            {
                // The user side of the link is the UserToRoleID written as text, not the user
                // name.
                links.InsertLinkTable(new LinkTableSO { Source = "Users", SourceID = row.UserToRoleID.ToString(), Target = "Locations", TargetID = location.ToString(), Active = active });
                links.InsertLinkTable(new LinkTableSO { Source = "Locations", SourceID = location.ToString(), Target = "Divisions", TargetID = division.ToString(), Active = active });
            }

            UserToRoleSO user = auth.GetUserWithPermissions(null, "link.user");
            // The dropped location's inactive links keep it out of both the flat list and the
            // user's single division.
            Assert.Equal(new[] { kept }, user.UserLocations.Select(l => l.LocationID));
            Assert.Equal(new[] { kept }, user.UserDivisions.Single().Locations.Select(l => l.LocationID));

            // A second row without a division, linked to the kept location as its default.
            UserToRoleSO loose = auth.InsertUserToRole(new UserToRoleSO { UserName = "link.user", DefaultLocationID = kept, Active = true });
            links.InsertLinkTable(new LinkTableSO { Source = "Users", SourceID = loose.UserToRoleID.ToString(), Target = "Locations", TargetID = kept.ToString(), Active = true });
            // Asking for the division still returns the first row, and that division's location
            // list holds only the kept location.
            user = auth.GetUserWithPermissions((short)division, "link.user");
            Assert.Equal(row.UserToRoleID, user.UserToRoleID);
            Assert.Equal(new[] { kept }, user.UserLocationsAsPerDivision[(short)division].Select(l => l.LocationID));
            // With no division asked for, the row without a division is returned, its default
            // location is marked IsDefault, and its locations fall under a single division entry.
            user = auth.GetUserWithPermissions(null, "link.user");
            Assert.Equal(loose.UserToRoleID, user.UserToRoleID);
            Assert.True(user.UserLocations.Single(l => l.LocationID == kept).IsDefault);
            Assert.Equal(new[] { kept }, user.UserLocationsAsPerDivision.Single().Value.Select(l => l.LocationID));
        }

        /// <summary>
        /// Update and delete are given only the BusinessUnitName, with no id, so the name alone
        /// must find the row.
        /// </summary>
        [Fact]
        public void BusinessUnitsAreUpdatedAndDeletedByName()
        {
            var service = new BusinessUnitService();
            service.InsertBusinessUnit(new BusinessUnitSO { BusinessUnitName = "Named", BusinessUnitDescription = "old" });
            service.UpdateBusinessUnit(new BusinessUnitSO { BusinessUnitName = "Named", BusinessUnitDescription = "new" });
            Assert.Equal("new", service.GetBusinessUnitByBusinessUnitName("Named").BusinessUnitDescription);
            service.DeleteBusinessUnit(new BusinessUnitSO { BusinessUnitName = "Named" });
            // After the delete, the lookup returns an object with a null name rather than null
            // itself.
            Assert.Null(service.GetBusinessUnitByBusinessUnitName("Named").BusinessUnitName);
        }

        /// <summary>
        /// Saving a contact with its details twice must leave only the second save's phone/email
        /// and address links. A phone/email inserted through the XML batch with a ClientContactID
        /// must be linked as well, and removing a link that does not exist must change nothing.
        /// </summary>
        [Fact]
        public void ContactDetailsReplaceTheContactsLinksAndNewPhoneEmailsAreLinked()
        {
            var clients = new ClientService();
            ClientContactSO contact = clients.InsertClientContact(new ClientContactSO { FirstName = "Linked", ClientID = 1 });
            contact.PhoneEmails = new List<PhoneEmailSO> { new PhoneEmailSO { PhoneEmailName = "first@acme.test" } };
            contact.Addresses = new List<AddressSO> { new AddressSO { AddressLine1 = "First St" } };
            clients.UpdateClientContactWithDetails(contact);
            contact.PhoneEmails = new List<PhoneEmailSO> { new PhoneEmailSO { PhoneEmailName = "second@acme.test" } };
            contact.Addresses = new List<AddressSO> { new AddressSO { AddressLine1 = "Second St" } };
            // The second save carries new lists, which must replace the first save's links rather
            // than add to them.
            clients.UpdateClientContactWithDetails(contact);

            var phones = new PhoneEmailService();
            // ActionRequired "Insert" with the contact's id both creates the phone/email row and
            // links it to the contact; the second list, of links to process, is empty.
            phones.ProcessManyPhoneEmailXML(new List<PhoneEmailSO> { new PhoneEmailSO { PhoneEmailName = "third@acme.test", ClientContactID = contact.ClientContactID, ActionRequired = "Insert" } },
                new List<ClientContactToPhoneEmailSO>());
            // There is no phone/email row with id -5, so this removal must leave the contact's
            // existing links untouched.
            phones.RemoveClientContactToPhoneEmail(new ClientContactToPhoneEmailSO { ClientContactID = contact.ClientContactID, PhoneEmailID = -5 });

            // The link table is read directly with Dapper rather than through a service, so the
            // check sees exactly which phone/email rows are linked. Ordering by the first column
            // sorts by name, which puts second before third.
            var names = Database.Run(null, c => Dapper.SqlMapper.Query<string>(c,
                "select p.phoneemailname from clientcontacttophoneemail l join phoneemail p on p.phoneemailid = l.phoneemailid where l.clientcontactid = @id order by 1",
                new { id = contact.ClientContactID }).ToList());
            Assert.Equal(new[] { "second@acme.test", "third@acme.test" }, names);
            // Only the second save's address may still be linked.
            var streets = Database.Run(null, c => Dapper.SqlMapper.Query<string>(c,
                "select a.addressline1 from clientcontacttoaddress l join address a on a.addressid = l.addressid where l.clientcontactid = @id",
                new { id = contact.ClientContactID }).ToList());
            Assert.Equal(new[] { "Second St" }, streets);
        }

        /// <summary>The lookups by location or client return only that location's or client's records.</summary>
        [Fact]
        public void LookupsByLocationOrClientReturnOnlyItsRecords()
        {
            // here falls in 70000 to 79999 and the second location, here + 10000, in 80000 to
            // 89999, so the two never clash. The random choice keeps rows from earlier runs at a
            // fixed number out of the exact "Here" results. hereClient starts at 0 to mark that it
            // is unset.
            int here = 70_000 + new Random().Next(10_000), hereClient = 0;
            var clients = new ClientService();
            var phones = new PhoneEmailService();
            foreach (var (location, name) in new[] { (here, "Here"), (here + 10_000, "There") })
            {
                int client = clients.InsertClient(new ClientSO { ClientName = name, LocationID = location }).ClientID;
                // hereClient is 0 only on the first pass, so it keeps the id of the "Here" client
                // and ignores the "There" one.
                hereClient = hereClient == 0 ? client : hereClient;
                clients.InsertClientContact(new ClientContactSO { FirstName = name, ClientID = client, LocationID = location });
                new AddressService().InsertAddress(new AddressSO { AddressLine1 = name, LocationID = location });
                phones.InsertPhoneEmail(new PhoneEmailSO { PhoneEmailName = name, LocationID = location });
                phones.InsertPhoneEmailType(new PhoneEmailTypeSO { DisplayName = name, LocationID = location });
            }
            // Every lookup must return exactly the "Here" record; a "There" row in the result
            // would mean the location or client filter was ignored.
            Assert.Equal(new[] { "Here" }, clients.GetAllClientsByLocationID(here).Select(c => c.ClientName));
            Assert.Equal(new[] { "Here" }, clients.GetAllClientContactByClientID(hereClient).Select(c => c.FirstName));
            Assert.Equal(new[] { "Here" }, clients.GetAllClientContactByLocationID(here).Select(c => c.FirstName));
            Assert.Equal(new[] { "Here" }, new AddressService().GetAllAddressByLocationID(here).Select(a => a.AddressLine1));
            Assert.Equal(new[] { "Here" }, phones.GetPhoneEmailByLocationID(here).Select(p => p.PhoneEmailName));
            Assert.Equal(new[] { "Here" }, phones.GetAllPhoneEmailTypeLocationID(here).Select(t => t.DisplayName));
        }

        /// <summary>
        /// The group names contain apostrophes, so building the queries must keep quoted text
        /// intact.
        /// </summary>
        [Fact]
        public void UserGroupsComeByIdListWithTheirDetails()
        {
            var groups = new UserGroupService();
            var details = new UserGroupDetailService();
            UserGroupSO group = groups.InsertUserGroup(new UserGroupSO { GroupName = "O'Brien's", Active = true });
            UserGroupSO empty = groups.InsertUserGroup(new UserGroupSO { GroupName = "Empty" });
            details.InsertUserGroupDetail(new UserGroupDetailSO { UserGroupID = group.UserGroupID, UserName = "o'brien" });

            // The id list mixes a non-numeric entry between two real ids. With the final true,
            // each group is loaded with its details.
            List<UserGroupSO> found = groups.GetUserGroupByManyUserGroupIDs(new List<string> { group.UserGroupID.ToString(), "x", empty.UserGroupID.ToString() }, true);
            // The "x" entry is skipped and both groups come back, the named group first.
            Assert.Equal(new[] { "O'Brien's", "Empty" }, found.Select(g => g.GroupName));
            Assert.Equal("o'brien", Assert.Single(found[0].UserGroupDetailSOs).UserName);
            // A group that has no details gets an empty list when details are asked for. When they
            // are not asked for, as in the next call, the list stays null.
            Assert.Empty(found[1].UserGroupDetailSOs);
            Assert.Null(groups.GetUserGroupByManyUserGroupIDs(new List<string> { group.UserGroupID.ToString() }).Single().UserGroupDetailSOs);

            // The second argument is the column to match, here UserName, against the given values.
            Assert.Single(details.GetUserGroupDetailByFieldIDs(new List<string> { "o'brien" }, "UserName"));
            // A column argument that is not a plain column name, here one with a statement
            // appended, gives an empty result rather than an error.
            Assert.Empty(details.GetUserGroupDetailByFieldIDs(new List<string> { "o'brien" }, "GroupName; drop table usergroup"));
            // An empty value list gives an empty result.
            Assert.Empty(details.GetUserGroupDetailByFieldIDs(new List<string>(), "UserGroupID"));
        }

        [Fact]
        public void NameValueSetsCarryTheirDetailsAndGiveTheDefaultProfile()
        {
            var sets = new NameValueSetService();
            // The set below shares type 28 and location 12 with this one but is inactive, so any
            // search that returns just one set must be leaving it out.
            NameValueSetSO set = sets.InsertNameValueSet(new NameValueSetSO { NameValueSetName = "Profile defaults", NameValueSetTypeID = 28, LocationID = 12, Active = true });
            sets.InsertNameValueSet(new NameValueSetSO { NameValueSetName = "Inactive", NameValueSetTypeID = 28, LocationID = 12, Active = false });
            sets.InsertNameValueSetDetail(new NameValueSetDetailSO { NameValueSetID = set.NameValueSetID, NameValueSetDetailName = "Theme", Value1 = "Dark" });
            new UserProfileService().InsertUserProfile(new UserProfileSO { UserName = "profiled", OptionValue = "Light" });

            // The third and fourth search ints equal the set's LocationID 12 and
            // NameValueSetTypeID 28, and the single search object is true.
            var search = new WCFSearchParameter { SearchInts = new int?[] { null, null, 12, 28 }, SearchObjects = new object[] { true } };
            // Naming NameValueSetDetail in the include list loads each set's details; with an
            // empty list, as in the next search, they stay null.
            NameValueSetSO found = Assert.Single(sets.NameValueSetSearch(search, new List<string> { "NameValueSetDetail" }));
            Assert.Equal("Dark", Assert.Single(found.NameValueSetDetailSOs).Value1);
            Assert.Null(Assert.Single(sets.NameValueSetSearch(search, new List<string>())).NameValueSetDetailSOs);
            // The same details can also be reached by type, set name and location, without the
            // set's id.
            Assert.Equal("Theme", Assert.Single(sets.GetNameValueSetDetailByNameValueTypeAndName(28, "Profile defaults", 12)).NameValueSetDetailName);

            // The user's own options come from UserProfile, here Light, and the defaults from the
            // details of the type 28 set, here Dark.
            UserProfileSO profile = new UserProfileService().GetDefaultProfileAndUserProfile(28, "profiled");
            Assert.Equal("Light", Assert.Single(profile.UserProfileList).OptionValue);
            Assert.Equal("Dark", Assert.Single(profile.DefaultProfileList).Value1);
        }

        [Fact]
        public void LookupsByFieldNameAndByKeyPairsFindTheirRows()
        {
            var clients = new ClientService();
            ClientSO client = clients.InsertClient(new ClientSO { ClientName = "Mapped" });
            // The id string is split on commas, and the entries that are not ids, here " junk" and
            // the empty tail, are skipped.
            Assert.Equal(new[] { "Mapped" }, clients.GetManyClientsByClientIDsString(client.ClientID + ", junk,").Select(c => c.ClientName));
            clients.InsertClientMapping(new ClientMappingSO { BelongsTo = "Job", ClientID = client.ClientID, RecordID = 1 });
            clients.InsertClientMapping(new ClientMappingSO { BelongsTo = "Job", ClientID = client.ClientID, RecordID = 2 });
            // The delete names BelongsTo, ClientID and RecordID, so only the mapping for record 1
            // goes and record 2 remains.
            clients.DeleteClientMapping(new ClientMappingSO { BelongsTo = "Job", ClientID = client.ClientID, RecordID = 1 });
            Assert.Equal(new[] { 2 }, clients.GetClientMappingByBelongsToAndByClientID("Job", client.ClientID).Select(m => m.RecordID));

            var notes = new NoteService();
            NoteSO first = notes.InsertNote(new NoteSO { NoteText = "first", LocationID = 91, BelongsTo = "Lookup", NoteTypeID = 34 });
            notes.InsertNote(new NoteSO { NoteText = "second", LocationID = 91, BelongsTo = "Lookup" });
            // With two notes at location 91, the lookup returns the first one inserted.
            Assert.Equal(first.NoteID, notes.GetOneByLocationID(91).NoteID);
            Assert.Equal(2, notes.GetManyNotesByField(new List<string> { "Lookup" }, "BelongsTo").Count);
            // The third argument is a column=value filter added to the field match: only the first
            // note has NoteTypeID 34, and the unmatched value "Other" changes nothing.
            Assert.Equal("first", Assert.Single(notes.GetManyNotesByField(new List<string> { "Lookup", "Other" }, "BelongsTo", "NoteTypeID=34")).NoteText);
            // An unknown column in the filter throws an ArgumentException or a subclass, which
            // ThrowsAny accepts.
            Assert.ThrowsAny<ArgumentException>(() => notes.GetManyNotesByField(new List<string> { "Lookup" }, "BelongsTo", "NoSuchColumn=1"));

            var lists = new ListTypeService();
            ListTypeSO type = lists.InsertListType(new ListTypeSO { ListTypeName = "Extended" });
            // The entry is inserted through the XML batch, marked by its ActionRequired value.
            new ListEntryService().ProcessManyListEntryXML(new List<ListEntrySO> { new ListEntrySO { ListTypeID = type.ListTypeID, StoreValue = "X1", ActionRequired = "Insert" } });
            // The search int is the list type's id, and naming ListEntry in the include list loads
            // the type's entries.
            ListTypeSO withEntries = Assert.Single(lists.ListTypeSearch(new WCFSearchParameter { SearchInts = new int?[] { type.ListTypeID } }, new List<string> { "ListEntry" }));
            Assert.Equal("X1", Assert.Single(withEntries.ListEntrySOs).StoreValue);
            Assert.Single(new ListEntryService().GetManyListEntriesByField(new List<string> { "X1" }, "StoreValue"));
        }

        [Fact]
        public void AuditDetailsCarryTheirAuditAndARemovedAuditIsRecovered()
        {
            var audits = new AuditService();
            AuditSO audit = audits.InsertAudit(new AuditSO { AuditDescription = "Recoverable", JobID = 97, JobXML = "<Job/>", BelongsTo = "ObjectMapping" });
            AuditSO other = audits.InsertAudit(new AuditSO { AuditDescription = "Other", JobID = 97, BelongsTo = "Job" });
            new AuditDetailService().InsertAuditDetail(new AuditDetailSO { AuditID = audit.AuditID, AuditTypeID = 2, Description = "step" });
            new AuditDetailService().InsertAuditDetail(new AuditDetailSO { AuditID = other.AuditID, AuditTypeID = 2, Description = "other step" });
            // Detail rows are found by their audit's JobID and carry the audit's own fields. The
            // BelongsTo=ObjectMapping filter keeps only the detail of the first audit.
            AuditDetailSO detail = Assert.Single(new AuditDetailService().GetManyAuditDetailsByField(new List<string> { "97" }, "JobID", "BelongsTo=ObjectMapping"));
            Assert.Equal(("Recoverable", 97, "step"), (detail.AuditDescription, detail.JobID, detail.Description));
            // Without the filter, both audits with JobID 97 give a detail.
            Assert.Equal(2, new AuditDetailService().GetManyAuditDetailsByField(new List<string> { "97" }, "JobID").Count);
            // A detail can also be found by the pair of audit id and audit type id.
            Assert.Equal("step", new AuditDetailService().GetOneByAuditIDAndByAuditTypeID(audit.AuditID, 2).Description);

            // Recovering right after the delete must bring back the stored JobXML, which the
            // lookup by id then returns.
            audits.DeleteAudit(audit);
            audits.RecoverAudit(audit);
            Assert.Equal("<Job/>", audits.GetAuditByID(audit.AuditID).JobXML);

            AuditTypeSO type = audits.InsertAuditType(new AuditTypeSO { AuditTypeName = "Batch" });
            type.LastUpdatedBy = "ann";
            // UpdateManyAuditType is given the record returned by the insert, with only
            // LastUpdatedBy changed. The read through the data controller shows that the batch
            // update stored it.
            audits.UpdateManyAuditType(new List<AuditTypeSO> { type });
            Assert.Equal("ann", new AuditTypeDataController().GetOne(type.AuditTypeID).LastUpdatedBy);
        }
    }
}
