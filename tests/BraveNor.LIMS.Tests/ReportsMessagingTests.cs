using System;
using System.Collections.Generic;
using System.IO;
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
            long id = HostJson(service, "Insert" + record, "{\"LocationID\":7,\"Flags\":3}").Value<long>(record + "ID");
            Assert.True(id > 0);
            Assert.Equal(id, HostJson(service, get, id.ToString()).Value<long>(record + "ID"));
        }

        /// <summary>Generate fills a stored template: sheet 1 row by row from a procedure's rows (from
        /// StartRowIndex, typed), sheet 2 at named cells from the given inputs; the header row stays.</summary>
        [Fact]
        public void ExcelTemplateExport_Generate_FillsTemplateFromProcedureAndInputs()
        {
            Database.Run(null, c => Dapper.SqlMapper.Execute(c,
                "create or replace function etes_sample_rows(prefix text) returns table (samplename text, qty integer) " +
                "language sql as $$ select prefix || '-' || g, g * 10 from generate_series(1, 2) g $$"));

            byte[] template;
            using (var wb = new XLWorkbook())
            {
                var data = wb.AddWorksheet("Data");
                data.Cell("A1").Value = "Sample";
                data.Cell("B1").Value = "Qty";
                wb.AddWorksheet("Cover").Cell("A1").Value = "Client";
                using (var ms = new MemoryStream()) { wb.SaveAs(ms); template = ms.ToArray(); }
            }
            int templateID = new ReportExportTemplateService().InsertReportExportTemplate(new ReportExportTemplateSO
            {
                ReportExportTemplateName = "Samples", FileType = "xlsx", TemplateFile = template, LocationID = 1
            }).ReportExportTemplateID;

            var book = new XMLWorkBookSO();
            book.DataSources.Add(new XMLDataSourceSO
            {
                DataSourceName = "Rows", StoreProcedure = "etes_sample_rows",
                Inputs = { new XMLInputSO { FieldName = "Prefix", ParameterName = "@prefix" } },
                Outputs = { new XMLOutputSO { FieldName = "samplename" }, new XMLOutputSO { FieldName = "qty" } }
            });
            book.DataSources.Add(new XMLDataSourceSO
            {
                DataSourceName = "Head", Outputs = { new XMLOutputSO { FieldName = "Client" }, new XMLOutputSO { FieldName = "Missing" } }
            });
            book.WorkSheets.Add(new XMLWorkSheetSO
            {
                WorkSheetIndex = 1, DataSourceName = "Rows", DataExportStrategy = "RowByRow", StartRowIndex = 2,
                Outputs = { new XMLOutputSO { FieldName = "samplename", ColumnNumber = "A" },
                            new XMLOutputSO { FieldName = "qty", ColumnNumber = "B", FieldDataType = "Int" } }
            });
            book.WorkSheets.Add(new XMLWorkSheetSO
            {
                WorkSheetIndex = 2, DataSourceName = "Head", DataExportStrategy = "SpecificCell",
                Outputs = { new XMLOutputSO { FieldName = "Client", ColumnNumber = "B", RowIndex = 1 } }
            });

            string folder = Path.Combine(Path.GetTempPath(), "etes-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            string output = Path.Combine(folder, "out.xlsx");
            try
            {
                Assert.True(new ExcelTemplateExportService().Generate(templateID, output,
                    new Dictionary<string, string> { { "Prefix", "S" } },
                    new Dictionary<string, string> { { "Client", "Acme" } }, book));

                using (var result = new XLWorkbook(output))
                {
                    var data = result.Worksheet(1);
                    Assert.Equal("Sample", data.Cell("A1").GetString());
                    Assert.Equal("S-1", data.Cell("A2").GetString());
                    Assert.Equal(10.0, data.Cell("B2").Value.GetNumber());
                    Assert.Equal("S-2", data.Cell("A3").GetString());
                    Assert.Equal(20.0, data.Cell("B3").Value.GetNumber());
                    Assert.True(data.Cell("A4").IsEmpty());
                    Assert.Equal("Acme", result.Worksheet(2).Cell("B1").GetString());
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
