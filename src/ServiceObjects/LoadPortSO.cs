/*
 * Plain record of one load port: its ID, name, description, the location it belongs to, an active
 * flag, and who created and last updated it and when.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class LoadPortSO
    {
        public int RCount { get; set; }
        public int LoadPortID { get; set; }
        public string LoadPortName { get; set; }
        public string LoadPortDescription { get; set; }
        public bool Active { get; set; }
        public int LocationID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
