/*
 * Stores one entry for an element and sample number within a job template at a location, with
 * flags and audit fields; it holds data only.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplateFinalize
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ElementSymbol { get; set; }
        public string Entry { get; set; }
        public int Flags { get; set; }
        public int JobTemplateFinalizeID { get; set; }
        public int JobTemplateID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string SampleNumber { get; set; }
    }
}
