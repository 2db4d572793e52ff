/*
 * Ties a location and division to a digest code, with flags, an action field and creation stamps.
 * It carries no last-updated fields.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class LocationCapabilitySO
    {
        public int RCount { get; set; }
        public int LocationCapabilityID { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public string DigestCode { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
