/*
 * Carries one file transfer record between layers as plain get/set properties: source file,
 * destination, credentials, send status and audit stamps. No property checks or derives anything,
 * so a new instance holds null strings, zero ids and null dates until a caller fills them.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class FileTransferSpoolerSO
    {
        public int RCount { get; set; }
        public string BelongsTo { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Destination { get; set; }
        public string DigitalCertificate { get; set; }
        public int FileTransferSpoolerID { get; set; }
        public int Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// NoOfTry is held as a string rather than a number, so nothing here counts or parses it.
        /// </summary>
        public string NoOfTry { get; set; }
        public string Password { get; set; }
        public string ResponseMessage { get; set; }
        public string SentBy { get; set; }
        public DateTime? SentOn { get; set; }
        public string SentStatus { get; set; }
        public string SourceFileName { get; set; }
        public string SourceFilePath { get; set; }
        public string TransmissionTypeFlag { get; set; }
        public string UserName { get; set; }
    }
}
