/*
 * Carries one named invoice group for a location and work type, with an Active switch, flags and
 * audit stamps; Active defaults to false, so a new instance is inactive until set.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class InvoiceGroup
    {
        public int RCount { get; set; }
        public int InvoiceGroupID { get; set; }
        public int LocationID { get; set; }
        public int WorkTypeID { get; set; }
        public string InvoiceGroupName { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
