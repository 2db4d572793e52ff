/*
 * Plain data holder for one lab section. It has the section's ID, name and code, the location,
 * department and default printer IDs it refers to, an active flag and created/updated stamps.
 * Unset IDs read as 0.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class LabSectionSO
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int DefaultPrinterID { get; set; }
        public int DepartmentID { get; set; }
        public int LabSectionID { get; set; }
        public string LabSectionName { get; set; }
        public string LabSectionCode { get; set; }
    }
}
