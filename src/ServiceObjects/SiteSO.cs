/*
 * Carries site fields with no logic; ParentID is a plain int, so a site without a parent reads 0
 * rather than null.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SiteSO
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int SiteID { get; set; }
        public string SiteName { get; set; }
        public int Flags { get; set; }
        public int ParentID { get; set; }
    }
}
