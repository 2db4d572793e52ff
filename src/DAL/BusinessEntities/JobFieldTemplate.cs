/*
 * Carries one named field template for a location, with a description, lab default, target text,
 * Active switch, flags and audit stamps; Active defaults to false, so a new instance is inactive
 * until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobFieldTemplate
    {
        public int JobFieldTemplateID { get; set; }
        public int LocationID { get; set; }
        public string JobFieldTemplateName { get; set; }
        public string JobFieldTemplateDescription { get; set; }
        public string LabDefault { get; set; }
        public bool Active { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public int Flags { get; set; }
        public int RCount { get; set; }
        public string Target { get; set; }
    }
}
