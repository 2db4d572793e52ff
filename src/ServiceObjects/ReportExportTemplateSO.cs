/*
 * Holds one report export template for a location: name, description, its type by
 * ReportExportTemplateTypeID, a file type string, a schema as XML text, the template file itself
 * as raw bytes, flags and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ReportExportTemplateSO
    {
        public int RCount { get; set; }
        public int ReportExportTemplateID { get; set; }
        public string ReportExportTemplateName { get; set; }
        public string ReportExportTemplateDescription { get; set; }
        public int ReportExportTemplateTypeID { get; set; }
        public int LocationID { get; set; }
        public string FileType { get; set; }
        public string SchemaXML { get; set; }
        /// <summary>
        /// TemplateFile is a byte array with no initializer, so a record without a file has null
        /// here.
        /// </summary>
        public byte[] TemplateFile { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public int Flags { get; set; }
    }
}
