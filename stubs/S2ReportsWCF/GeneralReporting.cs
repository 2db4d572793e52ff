// Stands in for BraveNor.S2ReportsWCF.GeneralReporting, the report server's client, which these
// machines lack (no report server can be reached here). It renders nothing: a report comes back
// unsuccessful with a message that says so, and a file passes through signing, QR stamping and
// tracking unchanged.
using System;
using System.Collections.Generic;
using BraveNor.LIMS.ServiceObjects;
using Microsoft.Reporting.WinForms;

namespace BraveNor.S2ReportsWCF
{
    public class GeneralReporting : IDisposable
    {
        private const string NoServer = "No report server is available to render ";

        public ReportObjectSO GenerateReport(string reportName, string reportServerPath, List<ReportParameter> parameters, bool isPortrait, string fileName,
            string accountName, string accountPassword, string accountDomain, string reportUrl, ReportFileType reportFileType, string pageWidth, string pageHeight)
        {
            return new ReportObjectSO { IsSuccess = false, Message = NoServer + reportName, ReportFileName = fileName };
        }

        public string LoadReport(string reportName, string reportServerPath, List<ReportParameter> parameters, string fileName, bool generatePdf, bool generateExcel,
            bool generateWord, bool drilldown, string directoryToSave, string accountName, string accountPassword, string accountDomain, string reportUrl,
            string generalExportDirectory, bool isWcfLogging)
        {
            throw new InvalidOperationException(NoServer + reportName);
        }

        public bool TryAttachQRTrackingNumber(byte[] report, byte[] qrImage, out byte[] stamped, float width, float height, float x, float y, bool everyPage)
        {
            stamped = report;
            return false;
        }

        public byte[] DigitalSign(byte[] report, string setting)
        {
            return report;
        }

        public byte[] StoreTrackingAnswer(string trackingNumber, byte[] report, string contentType, string setting)
        {
            return report;
        }

        public void Dispose()
        {
        }
    }
}
