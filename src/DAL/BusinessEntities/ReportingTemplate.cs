using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    /// <summary>
    /// Holds one reporting template scoped by division, location, client, product and grade, with
    /// language, layout, terms, accreditation and email template IDs, a default title, a signature
    /// label and extra JSON text.
    /// </summary>
    public class ReportingTemplate
    {
        public int RCount { get; set; }
        public int ReportingTemplateID { get; set; }
        public string ReportTemplateName { get; set; }
        public string ReportTemplateDescription { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public int ClientID { get; set; }
        public int ProductID { get; set; }
        public int GradeID { get; set; }
        /// <summary>
        /// LayoutID alone among the ID fields here is nullable, so a template with no layout reads
        /// null, while every other ID defaults to 0 when unset.
        /// </summary>
        public int? LayoutID { get; set; }
        public int LanguageID { get; set; }
        public bool Active { get; set; }
        public string DefaultTitle { get; set; }
        public int TermConditionID { get; set; }
        public int AccreditationID { get; set; }
        public int EmailTemplateID { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string SignatureLabel { get; set; }
        /// <summary>
        /// JSONData is kept as raw text; this class does not parse or check it.
        /// </summary>
        public string JSONData { get; set; }
        public string ActionRequired { get; set; }
    }
}
