/*
 * Holds an email distribution group by name and ID, scoped by division and location, with an
 * Active switch, Flags, audit fields and an ActionRequired string.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class DistributionListSO
    {
        public int RCount { get; set; }
        public int DistributionListID { get; set; }
        public string EmailDistributionGroupName { get; set; }
        public int DivisionID { get; set; }
        public int LocationID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
