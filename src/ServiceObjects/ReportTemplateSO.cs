/*
 * Holds one report template: its report format, description, flags, Active switch, location and
 * audit stamps, plus the SQL query text and HTML template it carries as strings.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ReportTemplateSO
    {
        public int RCount { get; set; }
        public int ReportTemplateID { get; set; }
        public string ReportFormat { get; set; }
        public string Description { get; set; }
        public int Flags { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// MaxTubeNumber is a string, not a number, so any numeric use of it needs parsing first.
        /// </summary>
        public string MaxTubeNumber { get; set; }
        public string SqlQuery { get; set; }
        public string HtmlTemplate { get; set; }
    }
}
