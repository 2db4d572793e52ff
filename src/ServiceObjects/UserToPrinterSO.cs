/*
 * Links a UserName to a PrinterID at a LocationID, with an active switch and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class UserToPrinterSO
    {
        public int LocationID { get; set; }
        public int UserToPrinterID { get; set; }
        public string UserName { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int PrinterID { get; set; }
    }
}
