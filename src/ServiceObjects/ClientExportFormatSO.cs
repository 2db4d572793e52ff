/*
 * Describes one client export format, with a file type, template name and path, output path and a
 * transmission flag all held as strings, scoped by ClientID and LocationID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ClientExportFormatSO
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int ClientExportFormatID { get; set; }
        public int ClientID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Description { get; set; }
        public string ExportFileType { get; set; }
        public int Flags { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// OutputPath, TemplatePath and TemplateName are separate strings; nothing in this class
        /// joins them or checks them as paths.
        /// </summary>
        public string OutputPath { get; set; }
        public string TemplatePath { get; set; }
        public string TemplateName { get; set; }
        public string TransmissionTypeFlag { get; set; }
    }
}
