/*
 * Names one yard location within a location by LocationID, with an Active switch and audit fields,
 * as plain settable properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class YardLocation
    {
        public int RCount { get; set; }
        public int YardLocationID { get; set; }
        public string YardLocationName { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
    }
}
