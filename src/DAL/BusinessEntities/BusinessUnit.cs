/*
 * Holds one business unit as settable properties; it has no RCount or Flags, so JSON naming either
 * counts as unknown when the host scores overloads.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class BusinessUnit
    {
        public int BusinessUnitID { get; set; }
        public string BusinessUnitName { get; set; }
        public string BusinessUnitDescription { get; set; }
        public bool Active { get; set; }
        public int LocationID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
