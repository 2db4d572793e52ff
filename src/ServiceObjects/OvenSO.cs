/*
 * Holds one oven record as plain properties: name, description, active flag, audit fields and
 * LocationID, which reads 0 when unset.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class OvenSO
    {
        public int RCount { get; set; }
        public int OvenID { get; set; }
        public bool Active { get; set; }
        public string OvenName { get; set; }
        public string OvenDescription { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
    }
}
