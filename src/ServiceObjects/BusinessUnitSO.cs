/*
 * Names one business unit at a location. It has no integer key of its own, so BusinessUnitName is
 * its only identifying field.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class BusinessUnitSO
    {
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
