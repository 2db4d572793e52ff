/*
 * Exercises the reporting and messaging services against a live database. Each test inserts rows
 * through the service objects, calls one service operation, and checks what it stored, returned or
 * wrote to disk. No test deletes the rows it inserts, so tests keep their data apart with random
 * ids, divisions and locations or GUID-based names, and they filter or use Single on those values
 * rather than counting whole tables. Several tests first create PostgreSQL functions through
 * Database.Run so that service calls naming a stored procedure have something to run. Tests that
 * write files use a fresh temp folder and delete it in a finally block, so a failing assertion
 * still cleans up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessLogic;
using BraveNor.LIMS.ServiceObjects;
using BraveNor.LIMS.ServicesLibrary;
using ClosedXML.Excel;
using Newtonsoft.Json.Linq;
using Xunit;
using static BraveNor.LIMS.Tests.SliceServiceTests;

namespace BraveNor.LIMS.Tests
{
    /// <summary>The reports-messaging part's jobs.</summary>
    [Collection("db")]
    public class ReportsMessagingTests
    {
        /// <summary>Each job stores a record from the Host and reads it back by its key.</summary>
        [Theory]
        [InlineData("DistributionListService", "DistributionList", "GetDistributionListByDistributionListID")]
        [InlineData("DocumentService", "Document", "GetDocumentByID")]
        [InlineData("EmailSignatureTemplateService", "EmailSignatureTemplate", "GetEmailSignatureTemplateByEmailSignatureTemplateID")]
        [InlineData("EmailSpoolerDetailService", "EmailSpoolerDetail", "GetEmailSpoolerDetailByEmailSpoolerDetailID")]
        [InlineData("EmailSpoolerService", "EmailSpooler", "GetEmailSpoolerByID")]
        [InlineData("EmailTemplateAndDistributionListDetailService", "EmailTemplateAndDistributionListDetail", "GetEmailTemplateAndDistributionListDetailByEmailTemplateAndDistributionListDetailID")]
        [InlineData("EmailTemplateService", "EmailTemplate", "GetEmailTemplateByEmailTemplateID")]
        [InlineData("FileParserService", "FileParser", "GetFileParserByID")]
        [InlineData("FileTransferSpoolerService", "FileTransferSpooler", "GetFileTransferSpoolerByID")]
        [InlineData("InboundMessageService", "InboundMessage", "GetInboundMessageByInboundMessageID")]
        [InlineData("LabelSettingService", "LabelSetting", "GetLabelSettingByID")]
        [InlineData("LabelTypeService", "LabelType", "GetLabelTypeByID")]
        [InlineData("NotificationQueueService", "NotificationQueue", "GetNotificationQueueByNotificationQueueID")]
        [InlineData("NotificationTempQueueService", "NotificationTempQueue", "GetNotificationTempQueueByNotificationTempQueueID")]
        [InlineData("OblavanFlexIntegrationService", "OblavanFlexIntegration", "GetOblavanFlexIntegrationByOblavanFlexIntegrationID")]
        [InlineData("OblavanIntegrationTableService", "OblavanIntegration", "GetOblavanIntegrationByOblavanIntegrationID")]
        [InlineData("OutboundMessageService", "OutboundMessage", "GetOutboundMessageByOutboundMessageID")]
        [InlineData("PrinterService", "Printer", "GetPrinterByID")]
        [InlineData("PrinterTypeService", "PrinterType", "GetPrinterTypeByID")]
        [InlineData("ReportBatchEventService", "ReportBatchEvent", "GetReportBatchEventByReportBatchEventID")]
        [InlineData("ReportEventItemService", "ReportEventItem", "GetReportEventItemByReportEventItemID")]
        [InlineData("ReportEventOrderService", "ReportEventOrder", "GetReportEventOrderByReportEventOrderID")]
        [InlineData("ReportEventService", "ReportEvent", "GetReportEventByReportEventID")]
        [InlineData("ReportExportTemplateService", "ReportExportTemplateType", "GetReportExportTemplateTypeByID")]
        [InlineData("ReportService", "ClientReportDefinition", "GetClientReportDefinitionByID")]
        [InlineData("ReportingTemplateDetailService", "ReportingTemplateDetail", "GetReportingTemplateDetailByReportingTemplateDetailID")]
        [InlineData("ReportingTemplateService", "ReportingTemplate", "GetReportingTemplateByReportingTemplateID")]
        [InlineData("SubmissionEmailAttachmentService", "SubmissionEmailAttachment", "GetSubmissionEmailAttachmentBySubmissionEmailAttachmentID")]
        [InlineData("SubmissionEmailEventService", "SubmissionEmailEvent", "GetSubmissionEmailEventBySubmissionEmailEventID")]
        [InlineData("SubmissionEmailService", "SubmissionEmail", "GetSubmissionEmailBySubmissionEmailID")]
        public void RecordsAreStoredAndReadBack(string service, string record, string get)
        {
            // Insert<record> is reached through HostJson with a JSON body, and the answer is read
            // as JSON under the key <record>ID; for the row ("PrinterService", "Printer", ...)
            // that key is "PrinterID". Every case sends the same body, LocationID 7 and Flags 3.
            long id = HostJson(service, "Insert" + record, "{\"LocationID\":7,\"Flags\":3}").Value<long>(record + "ID");
            // A positive id shows the insert produced a real key and not a default zero.
            Assert.True(id > 0);
            // The getter receives the id as plain text, such as "42", and must answer with the
            // same <record>ID. The service and record names do not always match, as in
            // ReportService with ClientReportDefinition, so both are passed in.
            Assert.Equal(id, HostJson(service, get, id.ToString()).Value<long>(record + "ID"));
        }

        /// <summary>Generate fills a stored template: sheet 1 row by row from a procedure's rows (from
        /// StartRowIndex, typed), sheet 2 at named cells from the given inputs; the header row stays.</summary>
        [Fact]
        public void ExcelTemplateExport_Generate_FillsTemplateFromProcedureAndInputs()
        {
            // "create or replace" lets the function be redefined on every run. For prefix "S" it
            // returns the two rows ("S-1", 10) and ("S-2", 20), since generate_series(1, 2) yields
            // g = 1 and 2 and qty is g * 10.
            Database.Run(null, c => Dapper.SqlMapper.Execute(c,
                "create or replace function etes_sample_rows(prefix text) returns table (samplename text, qty integer) " +
                "language sql as $$ select prefix || '-' || g, g * 10 from generate_series(1, 2) g $$"));

            // The template workbook is built in memory and stored as bytes, so no template file is
            // needed on disk.
            byte[] template;
            using (var wb = new XLWorkbook())
            {
                // Row 1 of the Data sheet is a header; the assertions later check that A1 still
                // reads "Sample", so filling must start below it.
                var data = wb.AddWorksheet("Data");
                data.Cell("A1").Value = "Sample";
                data.Cell("B1").Value = "Qty";
                // Sheets are later addressed by position, so Data is index 1 and Cover is index 2.
                wb.AddWorksheet("Cover").Cell("A1").Value = "Client";
                // SaveAs writes into the MemoryStream and ToArray copies its bytes out for
                // TemplateFile.
                using (var ms = new MemoryStream()) { wb.SaveAs(ms); template = ms.ToArray(); }
            }
            // Generate and GenerateWithReturn find the template by this id.
            int templateID = new ReportExportTemplateService().InsertReportExportTemplate(new ReportExportTemplateSO
            {
                ReportExportTemplateName = "Samples", FileType = "xlsx", TemplateFile = template, LocationID = 1
            }).ReportExportTemplateID;

            var book = new XMLWorkBookSO();
            // The Rows source names the SQL function; its input takes the value of key "Prefix"
            // and passes it as @prefix, and the output field names match the function's column
            // names.
            book.DataSources.Add(new XMLDataSourceSO
            {
                DataSourceName = "Rows", StoreProcedure = "etes_sample_rows",
                Inputs = { new XMLInputSO { FieldName = "Prefix", ParameterName = "@prefix" } },
                Outputs = { new XMLOutputSO { FieldName = "samplename" }, new XMLOutputSO { FieldName = "qty" } }
            });
            // Head has no procedure, so its values must come from the second dictionary given to
            // Generate. "Missing" has no entry there, and Generate is still expected to return
            // true.
            book.DataSources.Add(new XMLDataSourceSO
            {
                DataSourceName = "Head", Outputs = { new XMLOutputSO { FieldName = "Client" }, new XMLOutputSO { FieldName = "Missing" } }
            });
            // RowByRow from StartRowIndex 2 puts the procedure's first row on sheet row 2 and the
            // second on row 3. FieldDataType "Int" is why B2 is read back as the number 10 and not
            // as text.
            book.WorkSheets.Add(new XMLWorkSheetSO
            {
                WorkSheetIndex = 1, DataSourceName = "Rows", DataExportStrategy = "RowByRow", StartRowIndex = 2,
                Outputs = { new XMLOutputSO { FieldName = "samplename", ColumnNumber = "A" },
                            new XMLOutputSO { FieldName = "qty", ColumnNumber = "B", FieldDataType = "Int" } }
            });
            // SpecificCell writes one value to a fixed address, here column B of row 1 on the
            // Cover sheet.
            book.WorkSheets.Add(new XMLWorkSheetSO
            {
                WorkSheetIndex = 2, DataSourceName = "Head", DataExportStrategy = "SpecificCell",
                Outputs = { new XMLOutputSO { FieldName = "Client", ColumnNumber = "B", RowIndex = 1 } }
            });

            // A GUID-named folder keeps parallel or repeated runs from sharing the output file.
            string folder = Path.Combine(Path.GetTempPath(), "etes-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            string output = Path.Combine(folder, "out.xlsx");
            try
            {
                // The first dictionary feeds procedure inputs (Prefix = "S") and the second feeds
                // the Head outputs (Client). The call must return true.
                Assert.True(new ExcelTemplateExportService().Generate(templateID, output,
                    new Dictionary<string, string> { { "Prefix", "S" } },
                    new Dictionary<string, string> { { "Client", "Acme" } }, book));

                using (var result = new XLWorkbook(output))
                {
                    // Tracing with prefix "S": A2 = "S-1", B2 = 10, A3 = "S-2", B3 = 20, and A4
                    // stays empty because the function returns only two rows.
                    var data = result.Worksheet(1);
                    Assert.Equal("Sample", data.Cell("A1").GetString());
                    Assert.Equal("S-1", data.Cell("A2").GetString());
                    Assert.Equal(10.0, data.Cell("B2").Value.GetNumber());
                    Assert.Equal("S-2", data.Cell("A3").GetString());
                    Assert.Equal(20.0, data.Cell("B3").Value.GetNumber());
                    Assert.True(data.Cell("A4").IsEmpty());
                    // The Head value lands at B1 of the second sheet, next to the template's own
                    // A1 text.
                    Assert.Equal("Acme", result.Worksheet(2).Cell("B1").GetString());
                }

                // GenerateWithReturn fills the same way in memory and hands the workbook back.
                var returned = new ExcelTemplateExportService().GenerateWithReturn(templateID, output,
                    new Dictionary<string, string> { { "Prefix", "R" } }, new Dictionary<string, string> { { "Client", "Beta" } }, book);
                // GenerateWithReturn reports success through IsSuccess and hands back the filled
                // workbook as bytes in ReportData.
                Assert.True(returned.IsSuccess);
                // The returned bytes are opened straight from memory, so these checks do not
                // depend on the file at the output path.
                using (var result = new XLWorkbook(new MemoryStream(returned.ReportData)))
                {
                    // With prefix "R" the second procedure row is "R-2" on sheet row 3, which
                    // shows the new inputs were used rather than the first run's file.
                    Assert.Equal("R-2", result.Worksheet(1).Cell("A3").GetString());
                    Assert.Equal("Beta", result.Worksheet(2).Cell("B1").GetString());
                }
            }
            finally
            {
                // Recursive delete removes out.xlsx together with the folder.
                Directory.Delete(folder, true);
            }
        }
            /// <summary>SaveAndGenerateReport applies the batch XML first (ShowDetail on) and goes on to the
        /// batch's own events; the events and items are found by their batch (Search positions).</summary>
        [Fact]
        public void ReportBatchEvent_SaveAndGenerateReport_UpdatesBatchAndReadsItsEvents()
        {
            // The job gets a GUID-based name so each run inserts a new job; its id is passed to
            // SaveAndGenerateReport.
            long jobID = new JobService().InsertJob(new JobSO { JobName = "RB-" + Guid.NewGuid(), DivisionID = 3, LocationID = 1 }).JobID;
            // The layout detail holds a JSON text in Value1 and a plain text in Value4; the
            // reporting template below points at it through LayoutID.
            int layoutID = new NameValueSetService().InsertNameValueSetDetail(new NameValueSetDetailSO
            { Value1 = "{\"ReportFileName\":\"COA\",\"ReportParameters\":\"JobID,SampleID\"}", Value4 = "W8.5;H11" }).NameValueSetDetailID;
            int templateID = new ReportingTemplateService().InsertReportingTemplate(new ReportingTemplateSO { ReportTemplateName = "RB", LayoutID = layoutID }).ReportingTemplateID;
            var batches = new ReportBatchEventService();
            // The batch starts with ShowDetail false so that the XML's true is visible afterwards.
            int batchID = batches.InsertReportBatchEvent(new ReportBatchEventSO { Title = "B", ShowDetail = false }).ReportBatchEventID;
            var events = new ReportEventService();
            // Only this event belongs to the batch; the event inserted next uses batchID + 1000 so
            // that lookups by batch have a row to leave out.
            int eventID = events.InsertReportEvent(new ReportEventSO { ReportBatchEventID = batchID, ReportingTemplateID = templateID, Title = "E" }).ReportEventID;
            events.InsertReportEvent(new ReportEventSO { ReportBatchEventID = batchID + 1000, Title = "Other batch" });
            var items = new ReportEventItemService();
            // This item belongs to the event and the batch; the next item sits under batchID +
            // 1000 with RecordID 6, which must never turn up.
            items.InsertReportEventItem(new ReportEventItemSO { ReportEventID = eventID, ReportBatchEventID = batchID, BelongsTo = "MultiClient", RecordID = 5 });
            items.InsertReportEventItem(new ReportEventItemSO { ReportBatchEventID = batchID + 1000, BelongsTo = "MultiClient", RecordID = 6 });

            // The XML carries the batch key and the one column to change. The empty lists and the
            // remaining arguments are passed as given; the assertions check only the batch row and
            // its events and items.
            batches.SaveAndGenerateReport("<Root><ReportBatchEvent><ReportBatchEventID>" + batchID + "</ReportBatchEventID><ShowDetail>true</ShowDetail></ReportBatchEvent></Root>",
                jobID, new List<long>(), new List<int>(), ReportFileType.PDF, 3, 1, new Dictionary<string, string> { { "ReportFileType", "PDF" } }, true, "me", DateTime.UtcNow);

            // Reading the batch back shows the XML update was saved.
            Assert.True(batches.GetReportBatchEventByReportBatchEventID(batchID).ShowDetail);
            // Exactly one event comes back for the batch, so the event under batchID + 1000 is
            // excluded.
            var found = Assert.Single(events.GetManyReportEventsByReportBatchEventID(batchID));
            Assert.Equal(eventID, found.ReportEventID);
            // The event arrives with its items attached; the single item is the one with RecordID
            // 5.
            Assert.Equal(5L, Assert.Single(found.ReportEventItemSOs).RecordID);
            // Items can also be read by batch id alone, again without the RecordID 6 item.
            Assert.Equal(5L, Assert.Single(items.GetManyReportEventItemByReportBatchEventID(batchID)).RecordID);

            // Specs linked to the batch and to the event come with them.
            new LinkTableService().InsertLinkTable(new LinkTableSO { Source = "ReportBatchEvent", SourceID = batchID.ToString(), Target = "Spec", TargetID = "77", Active = true });
            new LinkTableService().InsertLinkTable(new LinkTableSO { Source = "ReportEvent", SourceID = eventID.ToString(), Target = "Spec", TargetID = "78", Active = true });
            // The third entry of SearchObjects is the query that picks the rows; the first two are
            // left empty. The query selects just this batch.
            var search = new WCFSearchParameter { SearchObjects = new object[] { "", "", "select * from reportbatchevent where reportbatcheventid = " + batchID } };
            // Passing "Spec" in the include list makes the search fill AssignedSpecList from the
            // batch's link row, so exactly spec "77" is attached.
            Assert.Equal("77", Assert.Single(Assert.Single(batches.ReportBatchEventSearch(search, new List<string> { "Spec" })).AssignedSpecList).TargetID);
            // Events read by batch also carry their own link rows, here spec "78" only, not the
            // batch's "77".
            Assert.Equal("78", Assert.Single(Assert.Single(events.GetManyReportEventsByReportBatchEventID(batchID)).AssignedSpecList).TargetID);
        }

        /// <summary>The report server stand-in answers unsuccessful: GenerateReport hands that answer back,
        /// and GenerateAndSaveReport stores no job report and returns nothing.</summary>
        [Fact]
        public void ReportService_UnsuccessfulReportServer_StoresNoJobReport()
        {
            var reports = new ReportService();
            // GenerateReport takes a report name, a folder path and report parameters, and answers
            // with an object carrying IsSuccess and Message.
            var answer = reports.GenerateReport("COA", "/Reports", new List<Microsoft.Reporting.WinForms.ReportParameter> { new Microsoft.Reporting.WinForms.ReportParameter("JobID", "1") });
            Assert.False(answer.IsSuccess);
            // The failure message must mention the report name that was asked for.
            Assert.Contains("COA", answer.Message);

            // A random job id between 9,100,000 and 9,199,999 makes it unlikely that any earlier
            // job report already uses it.
            long jobID = 9_100_000 + new Random().Next(100_000);
            // Among these positional arguments only jobID and the trailing report name and path
            // are tied to the assertions.
            var saved = reports.GenerateAndSaveReport(jobID, 5, 1, 3, 0, "coa.pdf", 0, 1, "me", DateTime.UtcNow, "me", DateTime.UtcNow, "ReportEvent", 1, null,
                new List<long> { 1 }, null, 0, 0, 0, 0, null, null, null, new List<int> { 1 }, "COA", "/Reports");
            // When the report call fails, the returned collection is empty rather than null, since
            // Assert.Empty would throw on null.
            Assert.Empty(saved);
            // No job report row was stored for the job, so the failure stops the save as well as
            // the return.
            Assert.DoesNotContain(reports.GetAllJobReports(), r => r.JobID == jobID);
        }

        /// <summary>UpdateEmailSpoolersXML changes only the columns the XML names; the lookup by detail
        /// record finds the spoolers with such a detail and attaches all their details.</summary>
        [Fact]
        public void EmailSpooler_UpdateXMLAndLookupByDetailRecord()
        {
            var spoolers = new EmailSpoolerService();
            // The first spooler has ToAddress and Subject; the second is a separate spooler that
            // the lookup by detail must not return.
            int id = spoolers.InsertEmailSpooler(new EmailSpoolerSO { LocationID = 1, ToAddress = "a@x", Subject = "S" }).EmailSpoolerID;
            int other = spoolers.InsertEmailSpooler(new EmailSpoolerSO { LocationID = 1, ToAddress = "b@x" }).EmailSpoolerID;
            // A random record id from 700,000 to 799,999 keeps earlier runs' details out of the
            // lookup.
            int record = 700_000 + new Random().Next(100_000);
            // The first spooler gets a "JobReports" detail for the record and a "Job" detail for
            // record + 1; the other spooler gets a "Job" detail for the same record, which differs
            // only in BelongsTo.
            new EmailSpoolerDetailService().InsertManyEmailSpoolerDetail(new List<EmailSpoolerDetailSO> {
                new EmailSpoolerDetailSO { EmailSpoolerID = id, BelongsTo = "JobReports", RecordID = record },
                new EmailSpoolerDetailSO { EmailSpoolerID = id, BelongsTo = "Job", RecordID = record + 1 },
                new EmailSpoolerDetailSO { EmailSpoolerID = other, BelongsTo = "Job", RecordID = record } });

            // The XML names only IsSent and ResponseMessage; the method returns the updated
            // spoolers and exactly one is expected.
            var updated = Assert.Single(spoolers.UpdateEmailSpoolersXML("<Root><EmailSpooler><EmailSpoolerID>" + id + "</EmailSpoolerID><IsSent>true</IsSent><ResponseMessage>OK</ResponseMessage></EmailSpooler></Root>"));
            Assert.True(updated.IsSent);
            // ToAddress was not in the XML and keeps its stored value, so columns the XML does not
            // name are left alone.
            Assert.Equal("a@x", updated.ToAddress);

            // BelongsTo "JobReports" plus the record id match only the first spooler's detail; the
            // other spooler shares the record id under "Job" and must be left out.
            var found = Assert.Single(spoolers.GetManyEmailSpoolerByBelongsToAndRecordIDs("JobReports", new List<string> { record.ToString() }));
            Assert.Equal(id, found.EmailSpoolerID);
            // The found spooler carries the ResponseMessage written by the XML update, so the
            // lookup reads the saved row.
            Assert.Equal("OK", found.ResponseMessage);
            // Both of the spooler's details are attached, including the "Job" detail for record +
            // 1 that did not take part in the match.
            Assert.Equal(2, found.EmailSpoolerDetailSOs.Count);
        }

        /// <summary>A new template's distribution details take its id as RecordID; an update with details
        /// replaces those of the first detail's BelongsTo; the template search keeps to division and locations.</summary>
        [Fact]
        public void EmailTemplate_DistributionDetailsAreSavedAndReplaced()
        {
            var templates = new EmailTemplateService();
            // A random division from 200 to 30,199 fits in a short and keeps other runs' templates
            // out of the division search.
            short division = (short)(200 + new Random().Next(30000));
            // Neither detail has a RecordID; the insert is expected to fill it with the new
            // template's id.
            int id = templates.InsertEmailTemplate(new EmailTemplateSO { TemplateName = "T", DivisionID = division, LocationID = 1,
                EmailTemplateAndDistributionListDetails = new List<EmailTemplateAndDistributionListDetailSO> {
                    new EmailTemplateAndDistributionListDetailSO { BelongsTo = "EmailTemplate", DetailType = "To", Value = "a@x" },
                    new EmailTemplateAndDistributionListDetailSO { BelongsTo = "EmailTemplate", DetailType = "Cc", Value = "b@x" } } }).EmailTemplateID;
            var details = new EmailTemplateAndDistributionListDetailService();
            // The lambda re-reads all details whose RecordID text equals the template id and
            // returns their values sorted, so each check sees the current stored state.
            Func<List<string>> values = () => details.GetAllEmailTemplateAndDistributionListDetail().Where(d => d.RecordID == id.ToString()).Select(d => d.Value).OrderBy(v => v).ToList();
            // Finding both values under the new id shows the insert set RecordID on the details.
            Assert.Equal(new[] { "a@x", "b@x" }, values());

            // This update's detail already carries the RecordID; afterwards only its value is
            // left, so the earlier two were replaced and not added to.
            templates.UpdateEmailTemplate(new EmailTemplateSO { EmailTemplateID = id, TemplateName = "T2", DivisionID = division, LocationID = 1,
                EmailTemplateAndDistributionListDetails = new List<EmailTemplateAndDistributionListDetailSO> {
                    new EmailTemplateAndDistributionListDetailSO { BelongsTo = "EmailTemplate", RecordID = id.ToString(), DetailType = "To", Value = "c@x" } } });
            Assert.Equal(new[] { "c@x" }, values());
            // This update's detail has no RecordID and still replaces the previous one, so the
            // update fills RecordID in the same way the insert does.
            templates.UpdateEmailTemplate(new EmailTemplateSO { EmailTemplateID = id, TemplateName = "T2", DivisionID = division, LocationID = 1,
                EmailTemplateAndDistributionListDetails = new List<EmailTemplateAndDistributionListDetailSO> {
                    new EmailTemplateAndDistributionListDetailSO { BelongsTo = "EmailTemplate", DetailType = "To", Value = "d@x" } } });
            Assert.Equal(new[] { "d@x" }, values());

            // A second template in the same division at location 2 has no details; it exists only
            // for the location filter.
            templates.InsertEmailTemplate(new EmailTemplateSO { TemplateName = "Elsewhere", DivisionID = division, LocationID = 2 });
            // Locations 1 and 9 match only "T2"; location 9 has no template, and the location-2
            // template is left out.
            Assert.Equal(new[] { "T2" }, templates.SearchReportingTemplateByDivisionIdAndLocationIds(division, new List<int> { 1, 9 }).Select(t => t.TemplateName));
            // With null locations the filter is dropped and both templates of the division come
            // back.
            Assert.Equal(2, templates.SearchReportingTemplateByDivisionIdAndLocationIds(division, null).Count);
        }

        /// <summary>Each attachment of the submission e-mail comes with its own events (an empty list when none).</summary>
        [Fact]
        public void SubmissionEmailAttachments_ComeWithTheirEvents()
        {
            // The e-mail is inserted with default values; only its id matters here.
            int emailID = new SubmissionEmailService().InsertSubmissionEmail(new SubmissionEmailSO()).SubmissionEmailID;
            var attachments = new SubmissionEmailAttachmentService();
            int first = attachments.InsertSubmissionEmailAttachment(new SubmissionEmailAttachmentSO { SubmissionEmailID = emailID, FileName = "a.xml" }).SubmissionEmailAttachmentID;
            attachments.InsertSubmissionEmailAttachment(new SubmissionEmailAttachmentSO { SubmissionEmailID = emailID, FileName = "b.xml" });
            // This attachment belongs to emailID + 1000, so it must not come back for emailID, and
            // its "Other" event must not be attached anywhere.
            int elsewhere = attachments.InsertSubmissionEmailAttachment(new SubmissionEmailAttachmentSO { SubmissionEmailID = emailID + 1000, FileName = "c.xml" }).SubmissionEmailAttachmentID;
            var events = new SubmissionEmailEventService();
            // Events point at their attachment through SubmissionEmailEventAttachmentID; the first
            // attachment gets two events, the second none.
            events.InsertManySubmissionEmailEvent(new List<SubmissionEmailEventSO> {
                new SubmissionEmailEventSO { EventName = "Parsed", SubmissionEmailEventAttachmentID = first },
                new SubmissionEmailEventSO { EventName = "JobCreated", SubmissionEmailEventAttachmentID = first },
                new SubmissionEmailEventSO { EventName = "Other", SubmissionEmailEventAttachmentID = elsewhere } });

            var found = attachments.GetSubmissionEmailAttachmentsBySubmissionEmailID(emailID);
            // The two attachments come back in insertion order and the other e-mail's attachment
            // is absent.
            Assert.Equal(new[] { "a.xml", "b.xml" }, found.Select(a => a.FileName));
            // The events follow their insertion order too.
            Assert.Equal(new[] { "Parsed", "JobCreated" }, found[0].SubmissionEmailEvents.Select(e => e.EventName));
            // An attachment without events gets an empty list; Assert.Empty would throw on null.
            Assert.Empty(found[1].SubmissionEmailEvents);
        }

        /// <summary>Label settings of a location are its active ones; with none there, fallBackToGlobal
        /// reads location 0, without it nothing; the custom-id lookup filters by the given values.</summary>
        [Fact]
        public void LabelSettings_ByLocation_ActiveOnlyWithGlobalFallback()
        {
            var settings = new LabelSettingService();
            // Random ranges 20,000–29,999 and 30,000–39,999 keep the location and work type apart
            // from each other and from earlier runs.
            int location = 20_000 + new Random().Next(10_000), workType = 30_000 + new Random().Next(10_000);
            // The active setting has Flags 6, which has the 2 bit set and the 8 bit clear; the
            // custom-id lookups below pass 2 and then 8 and expect a match only for 2.
            int active = settings.InsertLabelSetting(new LabelSettingSO { LocationID = location, WorkTypeID = workType, LabelTypeID = workType, Active = true, Flags = 6 }).LabelSettingID;
            settings.InsertLabelSetting(new LabelSettingSO { LocationID = location, WorkTypeID = workType, LabelTypeID = workType, Active = false });
            // The global setting uses location 0 and is what the fallback should return.
            int global = settings.InsertLabelSetting(new LabelSettingSO { LocationID = 0, WorkTypeID = workType, Active = true }).LabelSettingID;

            // The inactive setting at the same location is left out, leaving only the active one.
            Assert.Equal(new[] { active }, settings.GetLabelSettingsByLocationID(location).Select(s => s.LabelSettingID));
            // location + 1 has no settings of its own here, so with fallBackToGlobal true the
            // location-0 setting is returned.
            Assert.Contains(settings.GetLabelSettingsByLocationID(location + 1, true), s => s.LabelSettingID == global);
            // Without the fallback flag the same location returns nothing.
            Assert.Empty(settings.GetLabelSettingsByLocationID(location + 1));
            // The column name is given in lower case and still matches LabelTypeID. The work type
            // doubles as the label type id, and with last argument 2 the active setting at this
            // location is found.
            Assert.Equal(new[] { active }, settings.GetManyLabelSettingByCustomIDs(new List<int> { workType }, "labeltypeid", location, null, true, 2).Select(s => s.LabelSettingID));
            // The only change from the previous call is the last argument, 8 instead of 2, and the
            // result is empty.
            Assert.Empty(settings.GetManyLabelSettingByCustomIDs(new List<int> { workType }, "LabelTypeID", location, null, true, 8));
            // A setting's own id used as a WorkTypeID value matches nothing, so the lookup filters
            // by the named column and not by the setting key.
            Assert.Empty(settings.GetManyLabelSettingByCustomIDs(new List<int> { active }, "WorkTypeID"));
        }

        /// <summary>Printers are the active ones of the given locations and types; a user is mapped to a printer once.</summary>
        [Fact]
        public void Printers_ByLocationAndType_AndUserMapping()
        {
            var printers = new PrinterService();
            // A random location from 40,000 to 49,999 keeps earlier runs' printers out of the
            // result.
            int location = 40_000 + new Random().Next(10_000);
            var made = printers.InsertManyPrinters(new List<PrinterSO> {
                new PrinterSO { PrinterName = "P1", LocationID = location, PrinterTypeID = 2, Active = true },
                new PrinterSO { PrinterName = "P2", LocationID = location, PrinterTypeID = 3, Active = true },
                new PrinterSO { PrinterName = "P3", LocationID = location, PrinterTypeID = 2, Active = false } });
            // Type 2 at this location matches P1 and P3, and P3 is inactive, so only P1 remains.
            Assert.Equal(new[] { "P1" }, printers.GetPrinterByManyLocationIDsAndManyTypeIDs(new List<int> { location }, new List<int> { 2 }).Select(p => p.PrinterName));
            // With null types the type filter is dropped, giving the two active printers P1 and
            // P2.
            Assert.Equal(2, printers.GetPrinterByManyLocationIDsAndManyTypeIDs(new List<int> { location }, null).Count);

            // The user name is built from the random location so mapping counts start at zero.
            string user = "u" + location;
            printers.MapUserToPrinter(user, made[0].PrinterID);
            // Mapping the same user and printer a second time must not add another row.
            printers.MapUserToPrinter(user, made[0].PrinterID);
            // The count is read straight from usertoprinter with Dapper, not through the service.
            Func<long> count = () => Database.Run(null, c => Dapper.SqlMapper.ExecuteScalar<long>(c, "select count(*) from usertoprinter where username = @user", new { user }));
            Assert.Equal(1, count());
            printers.RemoveUserToPrinter(user, made[0].PrinterID);
            // Removal deletes the single mapping, taking the count back to zero.
            Assert.Equal(0, count());
        }

        /// <summary>InsertManyDocument writes a job report's file to the location's folder (under the job of its
        /// report) and stores the path without the content; a type with no folder keeps its content.
        /// GetManyDocumentsByBelongsTo reads them through its procedure, by type and with content on request.</summary>
        [Fact]
        public void Documents_AreWrittenToTheirFolderAndFoundByBelongsTo()
        {
            // A random location from 50,000 to 59,999 gets its own JobReportNetworkDirectory
            // setting pointing at a fresh temp folder.
            int location = 50_000 + new Random().Next(10_000);
            string folder = Path.Combine(Path.GetTempPath(), "docs-" + Guid.NewGuid());
            new CommonService().InsertPrepAdmin(new PrepAdminSO { LocationID = location, PrepKey = "JobReportNetworkDirectory", PrepValue = folder });
            // With location 51234 the first BelongsTo is "JobReports.51234", whose number is that
            // of the second JobReports entry (job 44). The second BelongsTo has an "x" before the
            // number.
            string report = "JobReports." + location, other = "JobReports.x" + location;
            try
            {
                // The first JobReports entry has id location / 10 and job 45, so picking it
                // instead of the matching id would put the file under 45; the expected path under
                // 44 shows the report is found by id and not by list position.
                var stored = new DocumentService().InsertManyDocument(new List<DAL.BusinessEntities.Document> {
                    new DAL.BusinessEntities.Document { LocationID = location, BelongsTo = report, DocumentTypeID = 5, FileName = "coa.pdf", TemplateFile = new byte[] { 1, 2, 3 } },
                    new DAL.BusinessEntities.Document { LocationID = location, BelongsTo = other, DocumentTypeID = 3, FileName = "n.txt", TemplateFile = new byte[] { 9 } } },
                    new List<DAL.BusinessEntities.JobReports> { new DAL.BusinessEntities.JobReports { JobReportsID = location / 10, JobID = 45 }, new DAL.BusinessEntities.JobReports { JobReportsID = location, JobID = 44 } });
                // The expected path is <folder>/44/coa.pdf, built from the configured folder, the
                // job id and the file name.
                string path = Path.Combine(folder, "44", "coa.pdf");
                Assert.Equal(path, stored[0].FilePath);
                // Once written to disk, the type-5 document keeps only its path; its content is
                // cleared.
                Assert.Null(stored[0].TemplateFile);
                Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(path));
                // The type-3 document gets no path and keeps its content.
                Assert.Null(stored[1].FilePath);
                Assert.Equal(new byte[] { 9 }, stored[1].TemplateFile);

                var documents = new DocumentService();
                var both = documents.GetManyDocumentsByBelongsTo(new List<string> { report, other });
                // Both documents come back in the order of the BelongsTo list.
                Assert.Equal(new[] { report, other }, both.Select(d => d.BelongsTo));
                // Without the content flag no document carries TemplateFile, including the one
                // stored with content.
                Assert.All(both, d => Assert.Null(d.TemplateFile));
                // Type 3 with the content flag set returns only the second document, now with its
                // bytes.
                var typed = Assert.Single(documents.GetManyDocumentsByBelongsTo(new List<string> { report, other }, 3, true));
                Assert.Equal(new byte[] { 9 }, typed.TemplateFile);
            }
            finally
            {
                // The folder is created by the document write, not by the test, so its existence
                // is checked before deleting it.
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        /// <summary>The Oblavan receiver lists active instruments (with their configuration's model),
        /// locations and divisions, and writes an instrument's error report as a zip file for a source system's user name and password only.</summary>
        [Fact]
        public void OblavanDataReceiver_ListsMasterDataAndWritesErrorReports()
        {
            // An 8-character tag from a GUID marks every row this test creates.
            string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            int configID = new InstrumentConfigurationService().InsertInstrumentConfiguration(new InstrumentConfigurationSO { Model = "M-" + tag }).InstrumentConfigurationID;
            var instruments = new InstrumentService();
            instruments.InsertInstrument(new InstrumentSO { InstrumentName = "A-" + tag, Active = true, InstrumentConfigurationID = configID, FilePath = "/in" });
            // The inactive instrument shares the tag so the filter below must drop it.
            instruments.InsertInstrument(new InstrumentSO { InstrumentName = "B-" + tag, Active = false });
            var receiver = new OblavanDataReceiverService();
            // Exactly one tagged instrument is listed, the active one.
            var listed = Assert.Single(receiver.GetAllInstrument(), i => i.InstrumentName.EndsWith(tag));
            Assert.Equal("A-" + tag, listed.InstrumentName);
            // Model is taken from the instrument's configuration row, joined through
            // InstrumentConfigurationID.
            Assert.Equal("M-" + tag, listed.Model);
            Assert.Equal("/in", listed.FilePath);

            int locationID = new LocationService().InsertLocation(new LocationSO { LocationName = "L-" + tag, LocationAbbreviation = "LX", DivisionID = 3 }).LocationID;
            // A new location appears in GetAllLocations with its abbreviation.
            Assert.Equal("LX", receiver.GetAllLocations().Single(l => l.LocationID == locationID).LocationAbbreviation);
            short divisionID = new DivisionService().InsertDivision(new DivisionSO { DivisionName = "D-" + tag }).DivisionID;
            Assert.Equal("D-" + tag, receiver.GetAllDivision().Single(d => d.DivisionID == divisionID).DivisionName);

            // The source system row holds the user name and password that InstrumentErrorReport
            // checks.
            new SourceSystemService().InsertSourceSystem(new SourceSystemSO { SourceSystemName = "OBL", UserName = "u-" + tag, UserPassward = "p", Active = true });
            // A wrong password returns false.
            Assert.False(receiver.InstrumentErrorReport(Convert.ToBase64String(new byte[] { 80, 75 }), "zip", "t", "OBL", 1, 3, 1, 0, "Instrument", tag, "u-" + tag, "wrong"));
            // Null credentials also return false.
            Assert.False(receiver.InstrumentErrorReport(Convert.ToBase64String(new byte[] { 80, 75 }), "zip", "t", "OBL", 1, 3, 1, 0, "Instrument", tag, null, null));
            // Neither rejected call left a file in the working directory matching the error-zip
            // pattern for this tag.
            Assert.Empty(Directory.GetFiles(Directory.GetCurrentDirectory(), "1_" + tag + "_*_error.zip"));
            // With the right user name and password the call returns true.
            Assert.True(receiver.InstrumentErrorReport(Convert.ToBase64String(new byte[] { 80, 75 }), "zip", "t", "OBL", 1, 3, 1, 0, "Instrument", tag, "u-" + tag, "p"));
            // The file lands in the current directory, and its name starts with "1_" and the tag
            // and ends with "_error.zip".
            string written = Assert.Single(Directory.GetFiles(Directory.GetCurrentDirectory(), "1_" + tag + "_*_error.zip"));
            // The file holds exactly the decoded Base64 bytes.
            Assert.Equal(new byte[] { 80, 75 }, File.ReadAllBytes(written));
            File.Delete(written);
            // A tag containing a parent-directory segment must throw ArgumentException.
            Assert.Throws<ArgumentException>(() => receiver.InstrumentErrorReport("AA==", "zip", "t", "OBL", 1, 3, 1, 0, "Instrument", "../" + tag, "u-" + tag, "p"));
        }

        /// <summary>FileParserSearch with "Instrument" takes each parser's instrument from the workflows of
        /// its own location.</summary>
        [Fact]
        public void FileParserSearch_TakesInstrumentFromWorkflowOfTheLocation()
        {
            var parsers = new FileParserService();
            // A random location from 60,000 to 69,999 keeps other parsers out of the search.
            int location = 60_000 + new Random().Next(10_000);
            int linked = parsers.InsertFileParser(new FileParserSO { LocationID = location, SourcePath = "/a" }).FileParserID;
            int unlinked = parsers.InsertFileParser(new FileParserSO { LocationID = location, SourcePath = "/b" }).FileParserID;
            var workflows = new InstrumentWorkflowService();
            // The linked parser has a workflow at location + 1 with instrument 5 and one at its
            // own location with instrument 3; only the latter should count.
            workflows.InsertInstrumentWorkflow(new InstrumentWorkflowSO { LocationID = location + 1, InstrumentID = 5, FileParserID = linked });
            workflows.InsertInstrumentWorkflow(new InstrumentWorkflowSO { LocationID = location, InstrumentID = 3, FileParserID = linked });

            // The query orders by fileparserid, so the results can be compared position by
            // position.
            var search = new WCFSearchParameter { SearchObjects = new object[] { "", "", "select * from fileparser where locationid = " + location + " order by fileparserid" } };
            var found = parsers.FileParserSearch(search, new List<string> { "Instrument" });
            Assert.Equal(new[] { linked, unlinked }, found.Select(p => p.FileParserID));
            // The linked parser takes 3 from its own location's workflow, and the unlinked parser
            // keeps the default 0.
            Assert.Equal(new[] { 3, 0 }, found.Select(p => p.InstrumentID));
            int elsewhere = parsers.InsertFileParser(new FileParserSO { LocationID = location + 1, SourcePath = "/c" }).FileParserID;
            // The third parser's workflow is at its own location, location + 1, with instrument 7.
            workflows.InsertInstrumentWorkflow(new InstrumentWorkflowSO { LocationID = location + 1, InstrumentID = 7, FileParserID = elsewhere });
            search = new WCFSearchParameter { SearchObjects = new object[] { "", "", "select * from fileparser where locationid in (" + location + ", " + (location + 1) + ") order by fileparserid" } };
            // Searching both locations gives 3, 0 and 7, so each parser is matched against its own
            // location and not the first location in the query.
            Assert.Equal(new[] { 3, 0, 7 }, parsers.FileParserSearch(search, new List<string> { "Instrument" }).Select(p => p.InstrumentID));
        }
            /// <summary>InsertManyJobReports stores each report's file as its COA document and its details under
        /// the new report ids; JobReportsSearch with "JobReportsDetail" attaches each report's own details.</summary>
        [Fact]
        public void JobReports_InsertManyWithFilesAndDetails_SearchAttachesDetails()
        {
            // A random job id from 9,200,000 to 9,299,999 keeps other job reports out of the
            // search.
            long jobID = 9_200_000 + new Random().Next(100_000);
            var reports = new ReportService();
            // Each report carries a file and details; the first has records 11 and 12, the second
            // record 13.
            var made = reports.InsertManyJobReports(new List<JobReportsSO> {
                new JobReportsSO { JobID = jobID, LocationID = 1, COAFileName = "a.pdf", ReportFile = new byte[] { 1 },
                    JobReportsDetailSOs = new List<JobReportsDetailSO> { new JobReportsDetailSO { BelongsTo = "Sample", RecordID = 11 }, new JobReportsDetailSO { BelongsTo = "Sample", RecordID = 12 } } },
                new JobReportsSO { JobID = jobID, LocationID = 1, COAFileName = "b.pdf", ReportFile = new byte[] { 2 },
                    JobReportsDetailSOs = new List<JobReportsDetailSO> { new JobReportsDetailSO { BelongsTo = "Sample", RecordID = 13 } } } });
            // The returned reports carry their details.
            Assert.Equal(new long?[] { 11, 12 }, made[0].JobReportsDetailSOs.Select(d => d.RecordID));

            // The files are stored as documents under "JobReports.<new id>" with type 5; the
            // content flag makes their bytes come back.
            var documents = new DocumentService().GetManyDocumentsByBelongsTo(made.Select(r => "JobReports." + r.JobReportsID).ToList(), 5, true);
            Assert.Equal(new[] { "a.pdf", "b.pdf" }, documents.Select(d => d.FileName));
            // The second document holds the second report's file, byte 2.
            Assert.Equal(new byte[] { 2 }, documents[1].TemplateFile);

            // The query orders by jobreportsid, so the found reports line up with insertion order.
            var search = new WCFSearchParameter { SearchObjects = new object[] { "", "", "select * from jobreports where jobid = " + jobID + " order by jobreportsid" } };
            var found = reports.JobReportsSearch(search, new List<string> { "JobReportsDetail" });
            // "JobReportsDetail" in the include list attaches to each report only its own details:
            // 11 and 12 to the first, 13 to the second.
            Assert.Equal(new long?[] { 11, 12 }, found[0].JobReportsDetailSOs.Select(d => d.RecordID));
            Assert.Equal(new long?[] { 13 }, found[1].JobReportsDetailSOs.Select(d => d.RecordID));
        }

        /// <summary>LoadTOCMJob stores the message for a source system that authenticates, and nothing otherwise.</summary>
        [Fact]
        public void OblavanIntegration_LoadTOCMJob_StoresMessageOnlyWhenAuthenticated()
        {
            // The user name is unique per run and also goes into the message XML, so the stored
            // message can be found by it.
            string user = "obl" + Guid.NewGuid().ToString("N").Substring(0, 8);
            long sourceID = new SourceSystemService().InsertSourceSystem(new SourceSystemSO { SourceSystemName = user, UserName = user, UserPassward = "pw", Active = true }).SourceSystemID;
            var integration = new OblavanIntegrationServiceService();
            Assert.Equal("Success", integration.LoadTOCMJob(user, "pw", "<Job>" + user + "</Job>"));
            // The wrong password gives "Failed". This message also contains the user name, so the
            // Single below proves it was not stored.
            Assert.Equal("Failed", integration.LoadTOCMJob(user, "wrong", "<Job>x" + user + "</Job>"));
            var stored = Assert.Single(integration.GetAllOblavanIntegrationService(), m => m.MessageXML != null && m.MessageXML.Contains(user));
            // The stored message takes the id of the source system that authenticated.
            Assert.Equal(sourceID, stored.SourceSystemID);
            Assert.Equal("TOCM", stored.DestinationSystem);
            Assert.Equal("Received", stored.Action);
        }

        /// <summary>Reporting comments are found by the values of a field, kept to "Column=Value" filters.</summary>
        [Fact]
        public void ReportingComments_ByField_WithExtraFilter()
        {
            var comments = new ReportingCommentService();
            // A random record id from 800,000 to 899,999 keeps earlier comments out of the lookup.
            int record = 800_000 + new Random().Next(100_000);
            comments.InsertReportingComment(new ReportingCommentSO { BelongsTo = "Job", RecordID = record, Comment = "job" });
            comments.InsertReportingComment(new ReportingCommentSO { BelongsTo = "Sample", RecordID = record, Comment = "sample" });
            comments.InsertReportingComment(new ReportingCommentSO { BelongsTo = "Job", RecordID = record + 1, Comment = "next" });
            // "BelongsTo=Job" leaves out the "Sample" comment with the same record id; record + 1
            // is not in the list.
            Assert.Equal(new[] { "job" }, comments.GetManyReportingCommentsByField(new List<string> { record.ToString() }, "RecordID", "BelongsTo=Job").Select(c => c.Comment));
            // Without a filter, both record ids match all three comments.
            Assert.Equal(3, comments.GetManyReportingCommentsByField(new List<string> { record.ToString(), (record + 1).ToString() }, "RecordID").Count);
        }
            /// <summary>CopySheet copies a sheet's cell values into the named sheet of another file (false when
        /// a sheet is missing); the Word report data holds a procedure's rows as tag/value pairs.</summary>
        [Fact]
        public void ExcelTemplateExport_CopySheetAndWordReportData()
        {
            string folder = Path.Combine(Path.GetTempPath(), "etes-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            // The source and target workbooks are written to the same temp folder.
            string source = Path.Combine(folder, "s.xlsx"), target = Path.Combine(folder, "t.xlsx");
            try
            {
                using (var wb = new XLWorkbook()) { var ws = wb.AddWorksheet("Src"); ws.Cell("A1").Value = "x"; ws.Cell("C2").Value = 5; wb.SaveAs(source); }
                // Dst is the target's second sheet and already holds B1, so the copy must address
                // it by name and leave cells the source does not have.
                using (var wb = new XLWorkbook()) { wb.AddWorksheet("Other"); wb.AddWorksheet("Dst").Cell("B1").Value = "kept"; wb.SaveAs(target); }
                var export = new ExcelTemplateExportService();
                Assert.True(export.CopySheet(source, "Src", target, "Dst"));
                using (var wb = new XLWorkbook(target))
                {
                    var dst = wb.Worksheet("Dst");
                    // A1 and C2 come over from Src with text and number kept.
                    Assert.Equal("x", dst.Cell("A1").GetString());
                    Assert.Equal(5.0, dst.Cell("C2").Value.GetNumber());
                    Assert.Equal("kept", dst.Cell("B1").GetString());
                }
                // A source sheet that does not exist makes CopySheet return false.
                Assert.False(export.CopySheet(source, "Missing", target, "Dst"));
            }
            finally
            {
                Directory.Delete(folder, true);
            }

            // For prefix "W" the function returns ("W1", 1) and ("W2", 2).
            Database.Run(null, c => Dapper.SqlMapper.Execute(c,
                "create or replace function etes_word_rows(prefix text) returns table (tag text, qty integer) " +
                "language sql as $$ select prefix || g, g from generate_series(1, 2) g $$"));
            var doc = new XMLDocBookSO();
            doc.DataSources.Add(new XMLDataSourceSO
            {
                DataSourceName = "Rows", StoreProcedure = "etes_word_rows",
                Inputs = { new XMLInputSO { FieldName = "Prefix", ParameterName = "@prefix" } },
                Outputs = { new XMLOutputSO { FieldName = "tag" }, new XMLOutputSO { FieldName = "qty" } }
            });
            // This data source has no procedure; the Single on the result shows it yields no
            // entry.
            doc.DataSources.Add(new XMLDataSourceSO { DataSourceName = "NoProcedure", Outputs = { new XMLOutputSO { FieldName = "Client" } } });
            // Here the procedure inputs are the third argument, with "Prefix" mapping to @prefix.
            var data = Assert.Single(new ExcelTemplateExportService().RetrieveExportDataForWordReport(doc, new Dictionary<string, string>(), new Dictionary<string, string> { { "Prefix", "W" } }));
            Assert.Equal("Rows", data.DataSourceName);
            // Each row becomes tag/value pairs in output order, joined here as "tag=W1;qty=1" and
            // "tag=W2;qty=2".
            Assert.Equal(new[] { "tag=W1;qty=1", "tag=W2;qty=2" }, data.DataList.Select(r => string.Join(";", r.DataRow.Select(d => d.TagName + "=" + d.TagData))));

            // A procedure that takes no inputs is run all the same.
            Database.Run(null, c => Dapper.SqlMapper.Execute(c,
                "create or replace function etes_all_rows() returns table (tag text) language sql as $$ select 'A' || g from generate_series(1, 2) g $$"));
            var all = new XMLDocBookSO();
            all.DataSources.Add(new XMLDataSourceSO { DataSourceName = "All", StoreProcedure = "etes_all_rows", Outputs = { new XMLOutputSO { FieldName = "tag" } } });
            // Both dictionaries are empty and the procedure still runs and returns its rows.
            var allData = Assert.Single(new ExcelTemplateExportService().RetrieveExportDataForWordReport(all, new Dictionary<string, string>(), new Dictionary<string, string>()));
            // Each row has a single pair, holding "A1" and then "A2".
            Assert.Equal(new[] { "A1", "A2" }, allData.DataList.Select(r => r.DataRow.Single().TagData));
        }
            /// <summary>The division's active reporting templates at the listed locations.</summary>
        [Fact]
        public void ReportingTemplates_ByDivisionAndLocations_ActiveOnly()
        {
            var templates = new ReportingTemplateService();
            // A random division from 300 to 30,299, cast to short for the search, keeps other
            // runs' templates out.
            int division = 300 + new Random().Next(30000);
            // Only L1 is active, in the division and at a listed location; L2 is at location 2,
            // L1off is inactive, and Other is in the next division.
            templates.InsertManyReportingTemplate(new List<ReportingTemplateSO> {
                new ReportingTemplateSO { ReportTemplateName = "L1", DivisionID = division, LocationID = 1, Active = true },
                new ReportingTemplateSO { ReportTemplateName = "L2", DivisionID = division, LocationID = 2, Active = true },
                new ReportingTemplateSO { ReportTemplateName = "L1off", DivisionID = division, LocationID = 1, Active = false },
                new ReportingTemplateSO { ReportTemplateName = "Other", DivisionID = division + 1, LocationID = 1, Active = true } });
            Assert.Equal(new[] { "L1" }, templates.SearchReportingTemplateByDivisionIdAndLocationIds((short)division, new List<int> { 1, 5 }).Select(t => t.ReportTemplateName));
        }
            /// <summary>UpdateJobReportsPartialFieldsByXML runs the procedure the caller names with the XML
        /// (T-SQL's "declare @sp ... = N'Name'; exec @sp @XML = ..."); a name that is no plain identifier is not called.</summary>
        [Fact]
        public void JobReports_PartialFieldsByXML_RunsTheNamedProcedure()
        {
            // The function reads every JobReportsID from the XML with xpath and sets issent on
            // those rows.
            Database.Run(null, c => Dapper.SqlMapper.Execute(c,
                "create or replace function rm_set_jobreports_sent(xml text) returns table (jobreportsid integer) language sql as $$ " +
                "update jobreports j set issent = true from unnest(xpath('//JobReportsID/text()', xml::xml)) x " +
                "where j.jobreportsid = x::text::integer returning j.jobreportsid $$"));
            var reports = new ReportService();
            // Both reports start unsent; only the first is named in the XML.
            int sent = reports.InsertJobReports(new JobReportsSO { JobID = 1, LocationID = 1 }).JobReportsID;
            int kept = reports.InsertJobReports(new JobReportsSO { JobID = 1, LocationID = 1 }).JobReportsID;

            // The second argument is the name of the procedure to run with the XML.
            reports.UpdateJobReportsPartialFieldsByXML("<Root><JobReports><JobReportsID>" + sent + "</JobReportsID></JobReports></Root>", "rm_set_jobreports_sent");
            Assert.True(reports.GetJobReportsByID(sent).IsSent);
            // The report not in the XML stays unsent.
            Assert.False(reports.GetJobReportsByID(kept).IsSent);
            // A procedure name with a semicolon and a second statement must make the call throw.
            Assert.ThrowsAny<Exception>(() => reports.UpdateJobReportsPartialFieldsByXML("<Root/>", "rm_set_jobreports_sent; delete from jobreports"));
            // The second report can still be read and is still unsent, so the delete after the
            // semicolon did not run.
            Assert.False(reports.GetJobReportsByID(kept).IsSent);
        }
    }
}
