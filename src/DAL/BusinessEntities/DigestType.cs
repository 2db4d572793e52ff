/*
 * Holds one digest type record with its name, description, location, active state and audit
 * fields, as plain auto-properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class DigestType
    {
        public int DigestTypeID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public int RCount { get; set; }
        public bool Active { get; set; }
        public string DigestTypeName { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string Description { get; set; }
    }
}
