/*
 * Links a source record to a target record by name and ID, with both IDs held as strings so that
 * non-numeric keys fit.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class LinkTable
    {
        public int RCount { get; set; }
        public string Source { get; set; }
        public string SourceID { get; set; }
        public string Target { get; set; }
        public string TargetID { get; set; }
        public bool Active { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        /// <summary>
        /// Flags is nullable here, so unset means null, not 0.
        /// </summary>
        public int? Flags { get; set; }
    }
}
