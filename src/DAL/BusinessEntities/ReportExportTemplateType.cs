/*
 * Names one kind of export template for a location; ReportExportTemplate rows refer to it by
 * ReportExportTemplateTypeID. Its audit dates are nullable and read as null when never set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ReportExportTemplateType
    {
        public int RCount { get; set; }
        public int ReportExportTemplateTypeID { get; set; }
        public string ReportExportTemplateTypeName { get; set; }
        public string ReportExportTemplateTypeDescription { get; set; }
        public int LocationID { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public int Flags { get; set; }
    }
}
