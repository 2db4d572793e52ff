/*
 * Exercises the jobs core end to end against a real database: job service and data-controller
 * calls, stored procedures run through ILSqlDataController, and JSON calls run through
 * SliceServiceTests.Host, each checked by reading the rows back. Every test joins the "db"
 * collection, so DatabaseFixture recreates the test database and its schema once before them, and
 * all the tests then share that database. Rows stay there between tests, so assertions that count
 * or search rows depend on the distinct names, sites, locations, statuses and job ids that each
 * test uses. No test relies on another test's rows or on the order the tests run in.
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

namespace BraveNor.LIMS.Tests
{
    /// <summary>Jobs-core: jobs and their kinds, clients, locations, templates, types and charges.</summary>
    [Collection("db")]
    public class JobsCoreTests
    {
        /// <summary>
        /// Inserts a plain job with status 2, creator "ann" and location 1 unless one is given, and
        /// returns the inserted object so callers can use its JobID.
        /// </summary>
        private static JobSO NewJob(string name, int location = 1)
        {
            return new JobService().InsertJob(new JobSO { JobName = name, LocationID = location, StatusID = 2, CreatedBy = "ann" });
        }

        [Fact]
        public void HostInsertsAJobWithItsOwnerLocationClientsAndNotes()
        {
            var (code, output) = SliceServiceTests.Host("JobService", "InsertJob",
                "{\"JobName\":\"HJ-1\",\"LocationID\":4,\"ClientID\":0,\"JobClients\":[{\"ClientID\":7,\"ReportedClientName\":\"Acme\"}],"
                + "\"InstructionNotes\":[{\"NoteText\":\"Keep cool\",\"NoteTypeID\":1},{\"NoteText\":\" \"}]}");
            // Exit code 0 means the host call succeeded; the output is the inserted job as JSON,
            // with its new JobID.
            Assert.Equal(0, code);
            JObject job = JObject.Parse(output);
            long jobID = job.Value<long>("JobID");
            Assert.True(jobID > 0);
            Assert.Equal("Keep cool", Assert.Single(job["InstructionNotes"]).Value<string>("NoteText"));

            // The insert is expected to add exactly one job location, of type "Owner", taken from
            // the job's LocationID 4.
            JobLocationSO owner = Assert.Single(new JobLocationService().GetJobLocationsByJobID(jobID));
            Assert.Equal(("Owner", 4), (owner.Type, owner.LocationID));
            JobClientSO client = Assert.Single(new JobClientService().GetManyJobClientByJobID(jobID));
            // The job client's RecordID is expected to hold the new job id as text, and its
            // ClientID is 7 from the JobClients list, not the top-level ClientID 0.
            Assert.Equal((7, jobID.ToString()), (client.ClientID, client.RecordID));
            Assert.Equal("HJ-1", new JobService().GetJobByID(jobID).JobName);
        }

        [Fact]
        public void TheDashboardsTopJobsAreThoseOfTheSitesLinkedToTheWidgetUsersRoles()
        {
            // Inserts a job for the given site with that many empty samples and returns its id.
            long Job(int site, int samples)
            {
                long jobID = new JobService().InsertJob(new JobSO { JobName = "TOP-" + site, SiteID = site }).JobID;
                for (int i = 0; i < samples; i++) new SampleService().InsertSample(new SampleSO { JobID = jobID });
                return jobID;
            }
            long mine = Job(9001, 2);
            // A second job at site 9002 with more samples (3 against 2), so a plain "most samples"
            // ranking would put it first.
            Job(9002, 3);
            // Gives top.user a role; the role's new id is what the link row refers to.
            int role = new UserAuthenticationService().InsertUserToRole(new UserToRoleSO { UserName = "top.user", RoleID = 1, Active = true }).UserToRoleID;
            // Links the user's role, with its id as text, to location 9001 only, so site 9002 is
            // outside the user's reach.
            new LinkTableService().InsertLinkTable(new LinkTableSO { Source = "Users", SourceID = role.ToString(), Target = "Locations", TargetID = "9001", Active = true });
            // The widget user row ties top.user to dashboard 1; its id is the only argument the
            // host call gets.
            long widgetUser = new DashboardWidgetUserService().InsertDashboardWidgetUser(new DashboardWidgetUserSO { UserName = "top.user", DashboardID = 1, Active = true }).DashboardWidgetUserID;

            var (code, output) = SliceServiceTests.Host("JobService", "GetTopJobsWithMostSamples", widgetUser.ToString());
            Assert.Equal(0, code);
            // Exactly one job comes back, the site 9001 job with its 2 samples, even though the
            // 9002 job has 3.
            JToken job = Assert.Single(JArray.Parse(output));
            Assert.Equal((mine, 2), (job.Value<long>("JobID"), job.Value<int>("SamplesCount")));
        }

        [Fact]
        public void JobFieldsOrdersAndPrioritiesAreUpdated()
        {
            var service = new JobService();
            JobSO a = NewJob("ORD-A"), b = NewJob("ORD-B");
            // Of these positional arguments the test checks only location 9, client 3, target days
            // 10, estimated days 12 and priority 2; the null, the 5 and the date are not read
            // back.
            service.UpdateJobTFDEFD(a.JobID, 9, 3, null, 5, 10, 12, 2, new DateTime(2026, 1, 2));
            JobSO read = service.GetJobByID(a.JobID);
            Assert.Equal((9, 3, 10, 12, (int?)2), (read.LocationID, read.ClientID, read.TargetDaysToFinish.Value, read.EstimatedDaysToFinish.Value, read.ProductionListPriority));

            // The list order sets PrebookSummaryOrder from position plus one: b at index 0 gets 1
            // and a at index 1 gets 2, which is the {2, 1} checked next in a, b order.
            service.UpdateJobPreBookOrder(new List<JobSO> { b, a });
            Assert.Equal(new int?[] { 2, 1 }, service.GetManyJob(new List<long> { a.JobID, b.JobID }).Select(j => j.PrebookSummaryOrder));
            service.UpdatePrepOrder(new List<KeyValuePair<long, int?>> { new KeyValuePair<long, int?>(b.JobID, 7) }, 3);
            JobSO prepped = service.GetJobByID(b.JobID);
            Assert.Equal(((int?)7, 3), (prepped.ProductionListPriority, prepped.PriorityStatusID));

            service.DeleteJob(a);
            // A deleted job reads back as an empty object with JobID 0, not as null.
            Assert.Equal(0, service.GetJobByID(a.JobID).JobID);
        }

        [Fact]
        public void JobSummaryFiltersByStatusAndTheGivenClientAndLocation()
        {
            var controller = new JobDataController();
            // Both jobs share status 61 but differ in location (61 and 62) and client (5 and 6).
            JobSO one = new JobService().InsertJob(new JobSO { JobName = "SUM-1", LocationID = 61, StatusID = 61, ClientID = 5 });
            new JobService().InsertJob(new JobSO { JobName = "SUM-2", LocationID = 62, StatusID = 61, ClientID = 6 });
            // With every filter null, both status-61 jobs are returned.
            Assert.Equal(2, controller.GetJobSummaryByStatus(61, null, null, null).Count);
            // Client 5 with an empty string in the third filter still finds SUM-1, so the empty
            // string filters nothing there.
            Assert.Equal(one.JobID, Assert.Single(controller.GetJobSummaryByStatus(61, 5, "", null)).JobID);
            // Client 5 combined with location 62 matches neither job: SUM-1 is at location 61, so
            // the filters are applied together.
            Assert.Empty(controller.GetJobSummaryByStatus(61, 5, null, 62));
        }

        [Fact]
        public void LockingAJobMarksItAndWritesAnAudit()
        {
            JobSO job = NewJob("LOCK-1");
            // Locks the job for "bob". The "Opened for edit" text and the trailing 3 are what the
            // audit query below finds as the detail's description and audit type.
            Job locked = new JobDataController().GetAndLockJobWithDetail(job.JobID, true, "bob", null, "Locked", "Opened for edit", 1, 3);
            Assert.Equal((true, "bob"), (locked.IsLocked, locked.LockedBy));
            // Reads back the audit details written for this job only, by joining audit to
            // auditdetail on its job id.
            var audits = new ILSqlDataController().ExecuteQuery("select d.audittypeid, d.description from audit a join auditdetail d on d.auditid = a.auditid where a.jobid = " + job.JobID, null);
            // One audit detail is expected, whose row is audit type 3 followed by the description.
            Assert.Equal(new object[] { 3, "Opened for edit" }, Assert.Single(audits).Results);

            // Passing false for the lock flag only reads the job; a fresh job is used so LOCK-1's
            // lock and audit stay as they were.
            Job read = new JobDataController().GetAndLockJobWithDetail(NewJob("LOCK-2").JobID, false, "bob", null, "", "", 1, 3);
            Assert.False(read.IsLocked);
        }

        [Fact]
        public void AVerifuelJobIsAJobRowAndItsOwnRowWithItsChildren()
        {
            var service = new JobVerifuelService();
            JobVerifuelSO inserted = service.InsertJobVerifuel(new JobVerifuelSO
            {
                JobName = "VF-1", LocationID = 3, ClientOrderNO = "PO-9", CreatedBy = "ann",
                JobVerifuelSeals = new List<JobVerifuelSealSO> { new JobVerifuelSealSO { SealNumber = "S1" }, new JobVerifuelSealSO { SealNumber = "S2" } },
                JobTanks = new List<JobTankSO> { new JobTankSO { Grade = "RMG380", Quantity = 12.5m } },
                JobVerifuelPickup = new JobVerifuelPickupSO { CompanyName = "Harbour Co" },
                JobClients = new List<JobClientSO> { new JobClientSO { ClientID = 11 } },
            });
            // A new verifuel job gets a positive JobID, shared by the job row and its own row.
            Assert.True(inserted.JobID > 0);

            // Reads the job with its seals, tanks, pickup and name fields joined in.
            JobVerifuelSO read = service.GetJobVerifuelByJobIDWithDetail(inserted.JobID);
            Assert.Equal(("VF-1", "PO-9"), (read.JobName, read.ClientOrderNO));
            // The seals come back in the order they were sent.
            Assert.Equal(new[] { "S1", "S2" }, read.JobVerifuelSeals.Select(s => s.SealNumber));
            Assert.Equal(12.5m, Assert.Single(read.JobTanks).Quantity);
            Assert.Equal("Harbour Co", read.JobVerifuelPickup.CompanyName);
            // Inserting a verifuel job also writes the single "Owner" job location, as the plain
            // insert does.
            Assert.Equal("Owner", Assert.Single(new JobLocationService().GetJobLocationsByJobID(inserted.JobID)).Type);
            Assert.Equal(11, Assert.Single(new JobClientService().GetManyJobClientByJobID(inserted.JobID)).ClientID);

            // An update with its related data replaces the seals and tanks with the ones it sends.
            read.JobVerifuelSeals = new List<JobVerifuelSealSO> { new JobVerifuelSealSO { JobID = read.JobID, SealNumber = "S3" } };
            // An empty tank list sent on update is expected to remove the stored tank.
            read.JobTanks = new List<JobTankSO>();
            // A pickup and a client sent without the job's id are still the job's.
            read.JobVerifuelPickup = new JobVerifuelPickupSO { CompanyName = "Dock Co" };
            read.JobClients = new List<JobClientSO> { new JobClientSO { ClientID = 12 } };
            // The update sends the new seal, no tanks, the new pickup and client 12 in place of
            // client 11.
            service.UpdateJobVerifuelIncludedRelatedData(read);
            JobVerifuelSO updated = service.GetJobVerifuelByJobIDWithDetail(inserted.JobID);
            Assert.Equal("S3", Assert.Single(updated.JobVerifuelSeals).SealNumber);
            Assert.Empty(updated.JobTanks);
            Assert.Equal("Dock Co", updated.JobVerifuelPickup.CompanyName);
            // Client 11 is gone and only client 12 is left, so the update replaces the job clients
            // too.
            Assert.Equal(12, Assert.Single(new JobClientService().GetManyJobClientByJobID(inserted.JobID)).ClientID);

            // The included-job insert, given no child lists, still makes a job that reads back by
            // its new id.
            JobVerifuelSO included = service.InsertJobVerifuelIncludedJob(new JobVerifuelSO { JobName = "VF-2", LocationID = 3 });
            Assert.Equal("VF-2", service.GetJobVerifuelByJobIDWithDetail(included.JobID).JobName);
        }

        [Fact]
        public void TheOwnRowOfAJobKindIsReadJoinedAndWrittenAlone()
        {
            // The base job row carries the name, location and source-system fields that the OP
            // search below looks for.
            JobSO job = new JobService().InsertJob(new JobSO { JobName = "OP-1", LocationID = 8, SourceSystemID = 2, SourceSystemJobName = "EXT-1" });
            var controller = new JobOPDataController();
            controller.InsertOne(new JobOP { JobID = job.JobID, OperationType = "Survey", JobName = "ignored" });
            JobOP read = controller.GetOne(job.JobID);
            // GetOne joins the job row (name and location) to the OP row (operation type).
            Assert.Equal(("OP-1", 8, "Survey"), (read.JobName, read.LocationID, read.OperationType));

            read.OperationType = "Sampling";
            read.JobName = "not written";
            controller.UpdateOne(read);
            Assert.Equal(("OP-1", "Sampling"), (new JobService().GetJobByID(job.JobID).JobName, controller.GetOne(job.JobID).OperationType));
            Assert.Equal(job.JobID, Assert.Single(controller.SearchJobByLocationAndSourceSystemJobname(8, "EXT-1", 2, 1)).JobID);
            Assert.Empty(controller.SearchJobByLocationAndSourceSystemJobname(8, "EXT-1", 3, 1));

            Assert.Contains(new JobOPService().GetManyJobOP(new List<long> { job.JobID }), j => j.OperationType == "Sampling" && j.JobName == "OP-1");
            // Deleting the OP row leaves the base job: GetOne then gives null while the job row
            // keeps its name.
            controller.DeleteOne(read);
            Assert.Null(controller.GetOne(job.JobID));
            Assert.Equal("OP-1", new JobService().GetJobByID(job.JobID).JobName);
        }

        [Fact]
        public void JobClientsAreFoundUpdatedAndDeletedByJobClientAndRecord()
        {
            var service = new JobClientService();
            JobSO job = NewJob("JC-1");
            service.InsertManyJobClient(new List<JobClientSO>
            {
                new JobClientSO { JobID = job.JobID, ClientID = 21, ReportedClientName = "Job level" },
                new JobClientSO { JobID = job.JobID, ClientID = 21, BelongsTo = "Sample", RecordID = "501", ReportedClientName = "Sample level" },
                new JobClientSO { JobID = job.JobID, ClientID = 22, BelongsTo = "Sample", RecordID = "502" },
            });
            // Client 21 has a job-level row and a sample-level row; lookup by job and client gives
            // the job-level one, "Job level".
            Assert.Equal("Job level", service.GetJobClientByJobID(job.JobID, 21).ReportedClientName);
            // The record ids are passed as one comma-separated string, and both sample-level
            // clients (21 and 22) come back.
            Assert.Equal(new[] { 21, 22 }, service.GetJobClientByBelongsToAndRecordID("Sample", "501,502").Select(c => c.ClientID).OrderBy(c => c));

            JobClientSO sampleLevel = service.GetJobClientByBelongsToAndRecordID("Sample", "501").Single();
            sampleLevel.ReportedClientName = "Renamed";
            // Renames the sample-level client 21 row and then deletes the client 22 row, so two
            // rows are left.
            service.UpdateJobClient(sampleLevel);
            service.DeleteJobClient(service.GetJobClientByBelongsToAndRecordID("Sample", "502").Single());
            List<JobClientSO> left = service.GetManyJobClientByJobID(job.JobID);
            // The job-level row and the renamed sample-level row are left, sorted by name for the
            // check.
            Assert.Equal(new[] { "Job level", "Renamed" }, left.Select(c => c.ReportedClientName).OrderBy(n => n));
        }

        [Fact]
        public void TheLatestStatusChangeIsTheJobsStatusHistory()
        {
            var service = new JobStatusHistoryService();
            // History rows for jobs 901 and 902 with no job rows behind them; job 901 has two
            // changes, on 1 and 4 March.
            service.InsertManyJobStatusHistorys(new List<JobStatusHistorySO>
            {
                new JobStatusHistorySO { JobID = 901, OldID = 1, NewID = 2, RecordDateTime = new DateTime(2026, 3, 1) },
                new JobStatusHistorySO { JobID = 901, OldID = 2, NewID = 5, RecordDateTime = new DateTime(2026, 3, 4) },
                new JobStatusHistorySO { JobID = 902, OldID = 5, NewID = 6, RecordDateTime = new DateTime(2026, 3, 9) },
            });
            // The latest change for job 901 is the one on 4 March, 2 to 5, so NewID is 5.
            JobStatusHistorySO latest = service.GetJobStatusHistoryByJobID(901);
            Assert.Equal(5, latest.NewID);
            // Reading that same row by its own id gives its OldID 2.
            Assert.Equal(2, service.GetJobStatusHistoryByJobStatusHistoryID(latest.JobStatusHistoryID).OldID);
            // A job with no history gives an empty object with id 0, not null.
            Assert.Equal(0, service.GetJobStatusHistoryByJobID(903).JobStatusHistoryID);
        }

        [Fact]
        public void JobMasterSearchGivesCoalJobsWhenAskedForJobCoal()
        {
            var service = new JobMasterService();
            // A job master row with worktype 4, plus an ordinary job of the same name on the next
            // line.
            service.InsertJobMaster(new JobMasterSO { JobName = "JM-COAL", WorktypeID = 4 });
            NewJob("JM-COAL");
            // With an empty third search string the plain master record comes back, with its
            // worktype 4.
            var plain = service.JobMasterSearch(new WCFSearchParameter { SearchStrings = new[] { "JM-COAL", null, "" } });
            Assert.Equal(4, Assert.Single(plain).WorktypeID);
            // With "JobCoal" as the third search string the single result is typed as JobCoalSO.
            Assert.IsType<JobCoalSO>(Assert.Single(service.JobMasterSearch(new WCFSearchParameter { SearchStrings = new[] { "JM-COAL", null, "JobCoal" } })));
        }

        [Fact]
        public void JobChargesAreProcessedByTheirActions()
        {
            var service = new JobChargeService();
            // Both charges go on job 77; "Sieve" starts at 12.5.
            JobChargeSO kept = service.InsertJobCharge(new JobChargeSO { JobID = 77, Description = "Sieve", Price = 12.5m });
            JobChargeSO gone = service.InsertJobCharge(new JobChargeSO { JobID = 77, Description = "Drying" });
            kept.Price = 15m; kept.ActionRequired = "Update";
            gone.ActionRequired = "Delete";
            // One batch updates Sieve to 15, deletes Drying and inserts Split, each as its
            // ActionRequired says.
            service.ProcessManyJobChargeXML(new List<JobChargeSO> { kept, gone, new JobChargeSO { JobID = 77, Description = "Split", ActionRequired = "Insert" } });
            // Job 77 is left with Sieve and Split, in that order, and Drying is gone.
            Assert.Equal(new[] { "Sieve", "Split" }, service.GetAllJobCharge().Where(c => c.JobID == 77).Select(c => c.Description));
            Assert.Equal(15m, service.GetJobChargeByJobChargeID(kept.JobChargeID).Price);
        }

        [Fact]
        public void TemplatePartsAreKeptAndDeleted()
        {
            var elements = new JobTemplateElementService();
            // Each template part below is stored under template 31 and then read back by its new
            // id or found in the full list.
            JobTemplateElementSO element = elements.InsertJobTemplateElement(new JobTemplateElementSO { JobTemplateID = 31, ElementSymbol = "Fe" });
            Assert.Equal("Fe", elements.GetJobTemplateElementByID(element.JobTemplateElementID).ElementSymbol);

            var finalize = new JobTemplateFinalizeService();
            JobTemplateFinalizeSO entry = finalize.InsertJobTemplateFinalize(new JobTemplateFinalizeSO { JobTemplateID = 31, Entry = "Sign" });
            Assert.Contains(finalize.GetAllJobTemplateFinalize(), f => f.JobTemplateFinalizeID == entry.JobTemplateFinalizeID);

            var configurations = new JobTemplateSampleConfigurationService();
            JobTemplateSampleConfigurationSO configuration = configurations.InsertJobTemplateSampleConfiguration(new JobTemplateSampleConfigurationSO { JobTemplateID = 31, FirstSampleNumber = "A001" });
            Assert.Equal("A001", configurations.GetJobTemplateSampleConfigurationByID(configuration.JobTemplateSampleConfigurationID).FirstSampleNumber);

            var standards = new JobTemplateStandardService();
            JobTemplateStandardSO standard = standards.InsertJobTemplateStandard(new JobTemplateStandardSO { JobTemplateID = 31, StandardID = 4 });
            Assert.Equal(4, standards.GetJobTemplateStandardByID(standard.JobTemplateStandardID).StandardID);

            var messages = new JobTemplateWorksheetMessageService();
            JobTemplateWorksheetMessageSO message = messages.InsertJobTemplateWorksheetMessage(new JobTemplateWorksheetMessageSO { JobTemplateID = 31, NoteID = 8 });
            // Deleting the worksheet message removes it from the full list.
            messages.DeleteJobTemplateWorksheetMessage(message);
            Assert.DoesNotContain(messages.GetAllJobTemplateWorksheetMessage(), m => m.JobTemplateWorksheetMessageID == message.JobTemplateWorksheetMessageID);
        }

        [Fact]
        public void FieldTemplatesTypeDetailsTanksSealsAndPickupsAreKept()
        {
            // Each kind below is inserted and read back by its new id, except the pickup, which is
            // read by its job id 55.
            JobFieldTemplateSO field = new JobFieldTemplateService().InsertJobFieldTemplate(new JobFieldTemplateSO { JobFieldTemplateName = "Vessel" });
            Assert.Equal("Vessel", new JobFieldTemplateService().GetJobFieldTemplateByID(field.JobFieldTemplateID).JobFieldTemplateName);

            JobTypeDetailSO detail = new JobTypeDetailService().InsertJobTypeDetail(new JobTypeDetailSO { JobTypeID = 2, Prefix = "MIN" });
            Assert.Equal("MIN", new JobTypeDetailService().GetJobTypeDetailByJobTypeDetailID(detail.JobTypeDetailID).Prefix);

            JobTankSO tank = new JobTankService().InsertJobTank(new JobTankSO { JobID = 55, Grade = "DMA" });
            Assert.Equal("DMA", new JobTankService().GetJobTankByJobTankID(tank.JobTankID).Grade);

            JobVerifuelSealSO seal = new JobVerifuelSealService().InsertJobVerifuelSeal(new JobVerifuelSealSO { JobID = 55, SealNumber = "Z9" });
            Assert.Equal("Z9", new JobVerifuelSealService().GetJobVerifuelSealByJobVerifuelSealID(seal.JobVerifuelSealID).SealNumber);

            // The pickup is inserted without keeping the result, since it is read by JobID and not
            // by its own id.
            new JobVerifuelPickupService().InsertJobVerifuelPickup(new JobVerifuelPickupSO { JobID = 55, CompanyName = "Tug Ltd" });
            Assert.Equal("Tug Ltd", new JobVerifuelPickupService().GetJobVerifuelPickupByJobID(55).CompanyName);
        }

        [Fact]
        public void OPJobSearchNamesTheJobsOwnClientsAndTheSampleLinksGoByProcedure()
        {
            JobSO job = NewJob("OPS-1");
            // The OP row is needed for JobOPSearch to find the job.
            new JobOPDataController().InsertOne(new JobOP { JobID = job.JobID, OperationType = "Survey" });
            // Two job-level clients (31 "B Co" and 32 "A Co") and two sample-level clients with
            // large record ids of their own.
            new JobClientService().InsertManyJobClient(new List<JobClientSO>
            {
                new JobClientSO { JobID = job.JobID, ClientID = 31, ReportedClientName = "B Co" },
                new JobClientSO { JobID = job.JobID, ClientID = 32, ReportedClientName = "A Co" },
                new JobClientSO { JobID = job.JobID, ClientID = 33, ReportedClientName = "S Co", BelongsTo = "Sample", RecordID = "9000000071" },
                new JobClientSO { JobID = job.JobID, ClientID = 34, ReportedClientName = "T Co", BelongsTo = "Sample", RecordID = "9000000072" },
            });
            // The search by job id gives this one job.
            JobOPSO found = Assert.Single(new JobOPService().JobOPSearch(new WCFSearchParameter { SearchBigInts = new long?[] { job.JobID } }));
            // ClientName lists only the job-level clients, sorted by name and joined with ", ";
            // the sample-level S Co and T Co are left out.
            Assert.Equal(("Survey", "A Co, B Co"), (found.OperationType, found.ClientName));

            // The id list has a space after a comma and a third id with no client row; the
            // procedure returns the count it deleted.
            var deleted = new ILSqlDataController().ExecuteQuery("exec dbo.DeleteJobClientsBySampleIDs @sampleIDs='9000000071, 9000000072,9000000073'", null);
            // Two rows deleted: the two sample-level clients, since 9000000073 matches nothing.
            Assert.Equal(2, Assert.Single(deleted).Results[0]);
            // Only the job-level clients 31 and 32 remain.
            Assert.Equal(new[] { 31, 32 }, new JobClientService().GetManyJobClientByJobID(job.JobID).Select(c => c.ClientID).OrderBy(c => c));
        }

        [Fact]
        public void AJobFromATemplateIsStoredUnderNewIdsWithEverythingItNames()
        {
            // Every id in the XML is -1, and the job, client, note, sample, test and result refer
            // to each other through it.
            string xml = "<Jobs><Job><JobID>-1</JobID><JobName>TPL-NEW</JobName><DivisionID>3</DivisionID><LocationID>5</LocationID>"
                + "<OperationType>Survey</OperationType><IsLocked>False</IsLocked><ContractID></ContractID></Job>"
                + "<JobClients><JobClient><JobID>-1</JobID><ClientID>41</ClientID><BelongsTo>Sample</BelongsTo><RecordID>-1</RecordID></JobClient></JobClients>"
                + "<Notes><Note><NoteText>From template</NoteText><BelongsTo>Job.-1</BelongsTo></Note></Notes>"
                + "<Samples><Sample><SampleID>-1</SampleID><JobID>-1</JobID><ClientSampleNo>TPL-001</ClientSampleNo></Sample></Samples>"
                + "<Tests><Test><TestID>-1</TestID><SampleID>-1</SampleID><JobID>-1</JobID></Test></Tests>"
                + "<Results><Result><ResultID>-1</ResultID><TestID>-1</TestID><SampleID>-1</SampleID><ElementSymbol>Fe</ElementSymbol></Result></Results></Jobs>";
            var sql = new ILSqlDataController();
            // The named columns give the new job id, division and location of the single created
            // row.
            object[] created = Assert.Single(sql.ExecuteQuery("exec dbo.CreateJobFromTemplate_LIMS @jobXML='" + xml + "'", new[] { "NewJobID", "DivisionID", "LocationID" })).Results;
            long jobID = Convert.ToInt64(created[0]);
            // The division comes back as a short and the location as an int, 3 and 5 from the XML.
            Assert.Equal(((short)3, 5), ((short)created[1], (int)created[2]));

            // OperationType in the XML lands on the new job's OP row.
            Assert.Equal("Survey", new JobOPDataController().GetOne(jobID).OperationType);
            // Sample, test and result are joined on their new ids and all filtered by the new job
            // id, so one row means the -1 links were carried to the new ids.
            object[] row = Assert.Single(sql.ExecuteQuery("select s.sampleid, s.clientsampleno, t.testid, r.elementsymbol from sample s join test t on t.sampleid = s.sampleid"
                + " join result r on r.testid = t.testid and r.sampleid = s.sampleid where s.jobid = " + jobID + " and t.jobid = " + jobID + " and r.jobid = " + jobID, null)).Results;
            Assert.Equal(("TPL-001", "Fe"), ((string)row[1], (string)row[3]));
            JobClientSO client = Assert.Single(new JobClientService().GetManyJobClientByJobID(jobID));
            // The client's RecordID -1 now holds the new sample's id.
            Assert.Equal(row[0].ToString(), client.RecordID);
            // The note's BelongsTo "Job.-1" is rewritten to "Job." plus the new job id.
            Assert.Equal("Job." + jobID, Assert.Single(sql.ExecuteQuery("select belongsto from note where notetext = 'From template'", null)).Results[0]);
        }

        [Fact]
        public void MMTUpdatesCancelOtherSchemesReceiveSamplesAndDropTheSamplesNoLongerSent()
        {
            JobSO job = NewJob("MMT-P");
            // One sample with two tests, under suites 5 and 6.
            Sample sample = new SampleDataController().InsertOne(new Sample { JobID = job.JobID, ClientSampleNo = "M-1" });
            var tests = new TestDataController();
            Test kept = tests.InsertOne(new Test { JobID = job.JobID, SampleID = sample.SampleID, SuiteID = 5 });
            Test other = tests.InsertOne(new Test { JobID = job.JobID, SampleID = sample.SampleID, SuiteID = 6 });
            var sql = new ILSqlDataController();

            // The {2:h:mm:ss tt dd-MMM-yyyy} format uses the current culture; in English it gives
            // "10:05:03 PM 13-Dec-2026". "5" is the scheme list the cancelling must skip.
            var cancelled = sql.ExecuteQuery(string.Format("exec dbo.CancelOMSSamples @sampleID={0}, @notForSchemeIDs='{1}', @lastUpdatedOn='{2:h:mm:ss tt dd-MMM-yyyy}', @lastUpdatedBy='{3}'",
                sample.SampleID, "5", new DateTime(2026, 12, 13, 22, 5, 3), "ann"), null);
            // Only the suite-6 test is cancelled, and its id is the single row returned.
            Assert.Equal(other.TestID, Convert.ToInt64(Assert.Single(cancelled).Results[0]));
            // The cancelled test's CancelledOn is the lastUpdatedOn time sent, while the suite-5
            // test stays uncancelled.
            Assert.Equal((DateTime?)new DateTime(2026, 12, 13, 22, 5, 3), tests.GetOne(other.TestID).CancelledOn);
            Assert.Null(tests.GetOne(kept.TestID).CancelledOn);

            // Marks the job's samples received with status 44 by "bob" at 1:05:03 AM on 3 Jan
            // 2026.
            sql.ExecuteQuery(string.Format("exec dbo.UpdateSampleReceivedByActivatedJob @jobID={0}, @sampleReceivedStatusID={1}, @receivedOn='{2:h:mm:ss tt dd-MMM-yyyy}', @receivedBy='{3}'",
                job.JobID, 44, new DateTime(2026, 1, 3, 1, 5, 3), "bob"), null);
            Sample received = new SampleDataController().GetOne(sample.SampleID);
            Assert.Equal((44, "bob", (DateTime?)new DateTime(2026, 1, 3, 1, 5, 3)), (received.StatusID, received.ReceivedBy, received.ReceivedOn));

            // An empty except list deletes every sample of the job, here one, and the procedure
            // returns that count.
            Assert.Equal(1, Assert.Single(sql.ExecuteQuery("exec dbo.DeleteMissingSamplesForMMT @jobID=" + job.JobID + ", @exceptSampleIds=''", null)).Results[0]);
            Assert.Null(new SampleDataController().GetOne(sample.SampleID));
            // The deleted sample's test is gone too.
            Assert.Null(tests.GetOne(kept.TestID));
        }

        [Fact]
        public void SubJobsAreStoredWithOwnerLocationsAndTheirHistoriesFollowTheNewIds()
        {
            JobSO main = NewJob("MAIN-1");
            main.JobDescription = "split";
            // The sub-jobs carry the placeholder ids -1 and -2 and point back to the main job.
            var subJobs = new List<JobSO>
            {
                new JobSO { JobID = -1, JobName = "MAIN-1-A", LocationID = 6, ParentJobID = main.JobID },
                new JobSO { JobID = -2, JobName = "MAIN-1-B", LocationID = 7, ParentJobID = main.JobID },
            };
            // One history row refers to sub-job -2 with action "Insert"; the other refers to -1
            // with action "None".
            var histories = new List<ObjectDataHistorySO>
            {
                new ObjectDataHistorySO { BelongsTo = "Job", RecordID = "-2", FieldName = "JobName", ActionRequired = "Insert" },
                new ObjectDataHistorySO { BelongsTo = "Job", RecordID = "-1", FieldName = "Kept", ActionRequired = "None" },
            };
            // Returns the updated main job, the inserted sub-jobs with their new ids, and the
            // stored histories.
            var (updatedMain, inserted, stored) = new JobService().CreateSubJobs(main, subJobs, histories);

            Assert.Equal("split", updatedMain.JobDescription);
            JobSO b = inserted.Single(j => j.JobName == "MAIN-1-B");
            // Sub-job B gets one job location, its own LocationID 7.
            Assert.Equal(7, Assert.Single(new JobLocationService().GetJobLocationsByJobID(b.JobID)).LocationID);
            // The -2 history now holds B's new id, while the "None" history keeps "-1".
            Assert.Equal(new[] { b.JobID.ToString(), "-1" }, stored.Select(h => h.RecordID));
        }

        [Fact]
        public void SamplingRequirementsAreRenumberedCancelledAndDroppedAndAnOPJobIsDeletedWhole()
        {
            // The category must be named "SampleRequirement"; its new id marks the requirement
            // samples.
            int requirement = new SampleCategoryService().InsertSampleCategory(new SampleCategorySO { SampleCategoryName = "SampleRequirement" }).SampleCategoryID;
            new StatusService().InsertStatus(new StatusSO { StatusName = "Cancelled" });
            var sql = new ILSqlDataController();
            // min() picks one id in case the status name "Cancelled" appears more than once in the
            // shared database.
            int cancelled = Convert.ToInt32(sql.ExecuteQuery("select min(statusid) from status where statusname = 'Cancelled'", null)[0].Results[0]);
            JobSO job = NewJob("REQ-1");
            new JobOPDataController().InsertOne(new JobOP { JobID = job.JobID, OperationType = "Survey" });
            var samples = new SampleDataController();
            // Makes two requirement samples and one with no category, all with status 1; ids keeps
            // them in that order.
            long[] ids = new[] { requirement, requirement, 0 }.Select(c => samples.InsertOne(new Sample { JobID = job.JobID, SampleCategoryID = c == 0 ? (int?)null : c, StatusID = 1 }).SampleID).ToArray();

            // Two rows come back, sequences 1 and 2, so only the two requirement samples are
            // numbered.
            Assert.Equal(new object[] { 1, 2 }, sql.ExecuteQuery("exec dbo.UpdateSampleRequirementSamples @jobID=" + job.JobID, new[] { "SampleSequence" }).Select(r => r.Results[0]));
            // The doubled quote escapes the apostrophe in SQL, so the stored name is O'Neil.
            sql.ExecuteQuery("exec dbo.CancelInitialSamples @jobID=" + job.JobID + ", @lastUpdatedBy='O''Neil'", null);
            Sample first = samples.GetOne(ids[0]);
            Assert.Equal((cancelled, "O'Neil"), (first.StatusID, first.LastUpdatedBy));
            // The sample with no category keeps status 1, so only requirement samples are
            // cancelled.
            Assert.Equal(1, samples.GetOne(ids[2]).StatusID);

            // Keeping ids[0] deletes one sample, ids[1]; ids[2] stays because it is not a
            // requirement sample.
            Assert.Equal(1, Assert.Single(sql.ExecuteQuery("exec dbo.DeleteMissingSamplingRequirements @jobID=" + job.JobID + ", @exceptSampleIds='" + ids[0] + "'", null)).Results[0]);
            Assert.Null(samples.GetOne(ids[1]));
            Assert.NotNull(samples.GetOne(ids[2]));

            // Deleting the OP data removes the job row, all its samples and its OP row, as the
            // next lines check.
            sql.ExecuteQuery("exec dbo.DeleteJobOPData @jobID=" + job.JobID, null);
            Assert.Equal((0L, 0), (new JobService().GetJobByID(job.JobID).JobID, sql.ExecuteQuery("select 1 from sample where jobid = " + job.JobID, null).Count));
            Assert.Null(new JobOPDataController().GetOne(job.JobID));
        }

        [Fact]
        public void OMSRequirementsUnderTheNegatedJobIdAreRenumberedAndDroppedByAnUpdateThatNoLongerNamesThem()
        {
            new SampleCategoryService().InsertSampleCategory(new SampleCategorySO { SampleCategoryName = "SampleRequirement" });
            // Reads the id back by name, which is the lookup the OMS code works with.
            int requirement = new SampleCategoryDataController().GetSampleCategoryByName("SampleRequirement").SampleCategoryID;
            var service = new JobOPService();
            // The requirement sample is sent with sequence 5 and an empty container list.
            JobOPSO job = service.InsertNewJobFromOMS(new JobOPSO { JobName = "OMS-R", LocationID = 1, SampleOPs = new List<SampleOPSO> { new SampleOPSO { SampleCategoryID = requirement, SampleSequence = 5, SampleContainers = new List<SampleContainerSO>() } } });
            // The stored sample sits under the negated job id, not under the job id.
            Sample stored = Assert.Single(new SampleDataController().GetSamplesByJobID(-job.JobID));
            // Its sequence is renumbered from 5 to 1.
            Assert.Equal(1, stored.SampleSequence);
            // The update names no samples, so the stored requirement sample is deleted.
            service.UpdateJobFromOMS(new JobOPSO { JobID = job.JobID, JobName = "OMS-R", LocationID = 1 });
            Assert.Null(new SampleDataController().GetOne(stored.SampleID));

            // A sample with no containers list, and a test whose limits come from two specs, one limit without an equation.
            TestSO test = new TestSO { SuiteID = 99999, Results = new List<ResultSO> { new ResultSO { ElementID = 12, ElementSymbol = "Fe", ReportedName = "Fe" } },
                ResultSpecLimits = new List<ResultSpecLimitSO> { new ResultSpecLimitSO { SpecID = 7, ActionRequired = "12-Fe" }, new ResultSpecLimitSO { SpecID = 8, Equation = "#ElementSymbol", ActionRequired = "12-Fe" } },
                ResultSpecs = new List<ResultSpecSO> { new ResultSpecSO { SpecID = 7, ReportFormat = "A" }, new ResultSpecSO { SpecID = 8, ReportFormat = "B" } } };
            // This sample has tests but no containers list, and the single result's element id 12
            // and symbol Fe match the limits' ActionRequired "12-Fe".
            service.InsertNewJobFromOMS(new JobOPSO { JobName = "OMS-S", LocationID = 1, SampleOPs = new List<SampleOPSO> { new SampleOPSO { SampleSequence = 1, SampleTests = new List<TestSO> { test } } } });
            // test.TestID is read after the insert, so the insert must set it on the object passed
            // in.
            string resultIDs = "select resultid from result where testid = " + test.TestID;
            // One result spec per spec id is stored, each with its own report format.
            Assert.Equal(new[] { "7:A", "8:B" }, new ILSqlDataController().ExecuteQuery("select specid || ':' || reportformat from resultspec where resultid in (" + resultIDs + ") order by specid", null).Select(r => (string)r.Results[0]));
            // In spec order, spec 7's limit has no equation, while spec 8's "#ElementSymbol" is
            // stored as "Fe".
            Assert.Equal(new[] { null, "Fe" }, new ILSqlDataController().ExecuteQuery("select equation from resultspeclimit where resultid in (" + resultIDs + ") order by specid", null).Select(r => r.Results[0] as string));
        }

        [Fact]
        public void ExternalJobsTakeNewSamplesThatCarryNoContainersListAndAFailedReimportKeepsTheOldJob()
        {
            var service = new JobOPService();
            // An external job with one sample, sequence 1, and no containers list.
            service.InsertNewJobFromExternal(new JobOPSO { JobName = "EXT-1", LocationID = 1, SourceSystemJobName = "EXT-1", SampleOPs = new List<SampleOPSO> { new SampleOPSO { SampleSequence = 1 } } });
            // max(jobid) picks the newest job with this name.
            long jobID = Convert.ToInt64(new ILSqlDataController().ExecuteQuery("select max(jobid) from job where jobname = 'EXT-1'", null)[0].Results[0]);
            // The update sends only sequence 2, yet sample 1 is kept beside it.
            service.UpdateExternalJob(new JobOPSO { JobID = jobID, JobName = "EXT-1", LocationID = 1, SampleOPs = new List<SampleOPSO> { new SampleOPSO { SampleSequence = 2 } } });
            // Client sample numbers are the source job name plus a three-digit sequence: EXT-1-001
            // and EXT-1-002.
            Assert.Equal(new[] { "EXT-1-001", "EXT-1-002" }, new SampleDataController().GetSamplesByJobID(jobID).Select(s => s.ClientSampleNo).OrderBy(n => n));

            // A re-import that fails at a later step (its test carries the key of a stored test) leaves the old job whole.
            long storedTestID = new TestDataController().InsertOne(new Test { SuiteID = 5 }).TestID;
            // Reusing the stored test's id makes the re-import throw.
            Assert.ThrowsAny<Exception>(() => service.InsertNewJobFromExternal(new JobOPSO { JobName = "EXT-1", LocationID = 1, SourceSystemJobName = "EXT-1",
                SampleOPs = new List<SampleOPSO> { new SampleOPSO { SampleSequence = 1, SampleTests = new List<TestSO> { new TestSO { TestID = storedTestID } } } } }));
            // The newest EXT-1 job is still the old one, so no new job row was left behind.
            Assert.Equal(jobID, Convert.ToInt64(new ILSqlDataController().ExecuteQuery("select max(jobid) from job where jobname = 'EXT-1'", null)[0].Results[0]));
            Assert.Equal(new[] { "EXT-1-001", "EXT-1-002" }, new SampleDataController().GetSamplesByJobID(jobID).Select(s => s.ClientSampleNo).OrderBy(n => n));
        }

        [Fact]
        public void AVerifuelJobFromATemplateKeepsTheJobsClientOrderNOAndAnMMTJobItsGradeOrdered()
        {
            // A verifuel source job with a client order number to copy.
            JobVerifuelSO source = new JobVerifuelService().InsertJobVerifuel(new JobVerifuelSO { JobName = "SRC-VF", LocationID = 4, DivisionID = 4, ClientOrderNO = "PO-9c" });
            JobTemplateSO template = new JobTemplateService().InsertJobTemplate(new JobTemplateSO { JobTemplateName = "T-VF", JobID = source.JobID });
            // The copy keeps the source's ClientOrderNO "PO-9c"; the other arguments give location
            // 9 and the new name.
            Assert.Equal("PO-9c", new JobService().CreateJobFromTemplate(template.JobTemplateID, 4, 9, "VF", "FROM-VF", "Z1", "ann", "2026-12-13").ClientOrderNO);

            // The MMT GradeOrdered element follows the (empty) verifuel one of the same name.
            JobMMTSO mmt = new JobMMTService().InsertJobMMT(new JobMMTSO { JobName = "SRC-MMT", LocationID = 4, DivisionID = 5, GradeOrdered = "G-62" });
            JobTemplateSO mmtTemplate = new JobTemplateService().InsertJobTemplate(new JobTemplateSO { JobTemplateName = "T-MMT", JobID = mmt.JobID });
            // The copy of an MMT job comes back as JobMMTSO with the source's GradeOrdered "G-62".
            Assert.Equal("G-62", Assert.IsType<JobMMTSO>(new JobService().CreateJobFromTemplate(mmtTemplate.JobTemplateID, 5, 9, "MT", "FROM-MMT", "Z1", "ann", "2026-12-13")).GradeOrdered);
        }

        [Fact]
        public void AFoodJobIsStoredWithItsOwnRowClientsAndNotes()
        {
            var service = new JobFoodService();
            JobFoodSO inserted = service.InsertJobFood(new JobFoodSO
            {
                JobName = "FOOD-1", LocationID = 4, Processor = "Mill A",
                JobClients = new List<JobClientSO> { new JobClientSO { ClientID = 5 } },
                InstructionNotes = new List<NoteSO> { new NoteSO { NoteText = "chilled" } },
            });
            // Passing true reads the food job with its clients and notes.
            JobFoodSO read = service.GetJobFoodByJobID(inserted.JobID, true);
            Assert.Equal(("FOOD-1", "Mill A", 5, "chilled"), (read.JobName, read.Processor, Assert.Single(read.JobClients).ClientID, Assert.Single(read.InstructionNotes).NoteText));
            // A job id given twice still gives one food job.
            Assert.Equal("Mill A", Assert.Single(service.GetManyJobFood(new List<long> { inserted.JobID, inserted.JobID })).Processor);

            // A client and a note added on an update, neither carrying the job, are stored with it.
            read.JobClients = new List<JobClientSO> { new JobClientSO { ClientID = 7 } };
            read.InstructionNotes = new List<NoteSO> { new NoteSO { NoteText = "frozen" } };
            // Sends client 7 in place of 5 and one new note.
            service.UpdateJobFoodlIncludedRelatedData(read);
            JobFoodSO updated = service.GetJobFoodByJobID(inserted.JobID, true);
            // Clients are replaced (only 7 is left), while notes are added to: "chilled" and then
            // "frozen".
            Assert.Equal(7, Assert.Single(updated.JobClients).ClientID);
            Assert.Equal(new[] { "chilled", "frozen" }, updated.InstructionNotes.Select(n => n.NoteText));
        }

        [Fact]
        public void OPMMTCoalAndMineralsJobsAreStoredAndReadWithTheirClients()
        {
            JobOPSO op = new JobOPService().InsertJobOP(new JobOPSO { JobName = "OP-K1", LocationID = 4, OperationType = "Survey", JobClients = new List<JobClientSO> { new JobClientSO { ClientID = 5 } } });
            // Passing true includes the job clients, so client 5 comes back.
            JobOPSO opRead = new JobOPService().GetJobOPByJobID(op.JobID, true);
            Assert.Equal(("OP-K1", "Survey", 5), (opRead.JobName, opRead.OperationType, Assert.Single(opRead.JobClients).ClientID));

            JobMMTSO mmt = new JobMMTService().InsertJobMMT(new JobMMTSO { JobName = "MMT-K1", LocationID = 2, BoxNo = "B7" });
            // The MMT job is read twice, once for its name and once for BoxNo "B7".
            Assert.Equal(("MMT-K1", "B7"), (new JobMMTService().GetJobMMTByJobID(mmt.JobID, false).JobName, new JobMMTService().GetJobMMTByJobID(mmt.JobID, false).BoxNo));
            // An update from OMS that sends no samples list and a client without the job still stores both.
            new JobMMTService().UpdateJobFromOMS(new JobMMTSO { JobID = mmt.JobID, JobName = "MMT-K1", LocationID = 2, BoxNo = "B8", JobClients = new List<JobClientSO> { new JobClientSO { ClientID = 7 } } }, new UpdateMMTJobParamSO());
            // The OMS update changed BoxNo to B8 and stored client 7 as the job's only client.
            Assert.Equal(("B8", 7), (new JobMMTService().GetJobMMTByJobID(mmt.JobID, false).BoxNo, Assert.Single(new JobClientService().GetManyJobClientByJobID(mmt.JobID)).ClientID));

            JobCoalSO coal = new JobCoalService().InsertJobCoal(new JobCoalSO { JobName = "COAL-K1", LocationID = 2, JobClients = new List<JobClientSO> { new JobClientSO { ClientID = 6 } } });
            Assert.Equal(6, Assert.Single(new JobCoalService().GetJobCoalByJobID(coal.JobID, true).JobClients).ClientID);
            coal.JobClients = new List<JobClientSO> { new JobClientSO { ClientID = 16 } };
            new JobCoalService().UpdateJobCoalIncludedRelatedData(coal);
            Assert.Equal(16, Assert.Single(new JobCoalService().GetJobCoalByJobID(coal.JobID, true).JobClients).ClientID);

            JobMineralsSO minerals = new JobMineralsService().InsertJobMinerals(new JobMineralsSO { JobName = "MIN-K1", LocationID = 2, JobClients = new List<JobClientSO> { new JobClientSO { ClientID = 8 } } });
            JobMineralsSO mineralsRead = new JobMineralsService().GetJobMineralsByJobID(minerals.JobID, true);
            Assert.Equal(("MIN-K1", 8), (mineralsRead.JobName, Assert.Single(mineralsRead.JobClients).ClientID));
            // A client and a note added on an update, neither carrying the job, are stored with it.
            mineralsRead.JobClients = new List<JobClientSO> { new JobClientSO { ClientID = 9 } };
            // The minerals job had no notes before, so "dry" is its only note afterwards.
            mineralsRead.InstructionNotes = new List<NoteSO> { new NoteSO { NoteTypeID = 1, NoteText = "dry" } };
            new JobMineralsService().UpdateJobMineralsIncludedRelatedData(mineralsRead);
            mineralsRead = new JobMineralsService().GetJobMineralsByJobID(minerals.JobID, true);
            Assert.Equal((9, "dry"), (Assert.Single(mineralsRead.JobClients).ClientID, Assert.Single(mineralsRead.InstructionNotes).NoteText));
        }

        [Fact]
        public void AJobIsCreatedFromATemplateAndAJobIsLockedWithItsKindsDetail()
        {
            DateTime march2 = new DateTime(2026, 3, 2, 14, 5, 9);
            // The source job's two dates carry a full time of day, 14:05:09 on 2 March.
            JobOPSO source = new JobOPService().InsertJobOP(new JobOPSO { JobName = "SRC-T", LocationID = 4, DivisionID = 3, OperationType = "Survey", SamplePrepSizeDate = march2, LoadingStartDate = march2, JobClients = new List<JobClientSO> { new JobClientSO { ClientID = 5 } } });
            JobTemplateSO template = new JobTemplateService().InsertJobTemplate(new JobTemplateSO { JobTemplateName = "T-OP", JobID = source.JobID });

            System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CurrentCulture;
            // Runs the copy under a day-first culture; the finally block restores the caller's
            // culture even if the copy throws.
            System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("en-GB"); // day first
            JobOPSO created;
            try { created = Assert.IsType<JobOPSO>(new JobService().CreateJobFromTemplate(template.JobTemplateID, 3, 9, "OP", "FROM-T", "Z1", "ann", "2026-12-13")); }
            finally { System.Globalization.CultureInfo.CurrentCulture = culture; }
            Assert.NotEqual(source.JobID, created.JobID);
            Assert.Equal(("FROM-T", 9, "Survey", 5), (created.JobName, created.LocationID, created.OperationType, Assert.Single(created.JobClients).ClientID));
            // Both dates come through to the new job unchanged, time of day included.
            Assert.Equal((march2, march2), (created.SamplePrepSizeDate, created.LoadingStartDate));

            // Locking returns a wrapper; its JobSO shows the lock held by "bob".
            JobWrapperSO locked = new JobService().LockAndGetJobWithDetail(created.JobID, true, "bob", null, "Locked", "open", 9, 2, new List<string>());
            Assert.Equal((true, "bob"), (locked.JobSO.IsLocked, locked.JobSO.LockedBy));
        }
    }
}
