/*
 * Holds the header of a cross-standard calculation template, named and tied to a dependent scheme
 * and a job by integer IDs; detail rows point back to it through
 * CrossStandardCalculationTemplateID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class CrossStandardCalculationTemplateSO
    {
        public int RCount { get; set; }
        public int CrossStandardCalculationTemplateID { get; set; }
        public string TemplateName { get; set; }
        public int DependentSchemeID { get; set; }
        public int JobID { get; set; }
        /// <summary>
        /// SourceCrossStandardCalculationTemplateID is a non-nullable int, so an unset source reads
        /// as 0, not null.
        /// </summary>
        public int SourceCrossStandardCalculationTemplateID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
