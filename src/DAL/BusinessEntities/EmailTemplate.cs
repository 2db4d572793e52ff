/*
 * Holds one email template, with subject and body, scoped by division, location, client, product,
 * grade and layout. These are plain properties with no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class EmailTemplate
    {
        public int RCount { get; set; }
        public int EmailTemplateID { get; set; }
        public string TemplateName { get; set; }
        public string TemplateDescription { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// ClientID, ProductID, GradeID and LayoutID are plain ints, so an unset one reads 0 rather
        /// than null, and 0 cannot be told apart from a real ID by type.
        /// </summary>
        public int ClientID { get; set; }
        public int ProductID { get; set; }
        public int GradeID { get; set; }
        public int LayoutID { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
