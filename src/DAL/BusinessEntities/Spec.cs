/*
 * Holds the header of one spec: its name, version, description, status, source and parent, its
 * approval details, and the location, division and grade it belongs to. The class has no
 * behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Spec
    {
        public int RCount { get; set; }
        public int SpecID { get; set; }
        public string VersionNo { get; set; }
        public string SpecName { get; set; }
        public string SpecDescription { get; set; }
        public int StatusID { get; set; }
        /// <summary>
        /// ParentSpecID is a plain int, so a spec with no parent reads 0.
        /// </summary>
        public int ParentSpecID { get; set; }
        public string Source { get; set; }
        public string ApprovedBy { get; set; }
        public DateTime? ApprovedOn { get; set; }
        /// <summary>
        /// Flags is long? here, wider than the int flags on the other spec records, and null when
        /// unset.
        /// </summary>
        public long? Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int DivisionID { get; set; }
        public int GradeID { get; set; }
    }
}
