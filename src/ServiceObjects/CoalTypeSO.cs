/*
 * Holds a named and described coal type for one location, with an active flag and audit fields; it
 * has no RCount, unlike most service objects here.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class CoalTypeSO
    {
        public int CoalTypeID { get; set; }
        public int LocationID { get; set; }
        public string CoalTypeName { get; set; }
        public string CoalTypeDescription { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
