/*
 * Holds one key/value pair with audit fields and LocationID. Nothing here enforces a unique
 * PrepKey.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class PrepAdminSO
    {
        public int PrepAdminID { get; set; }
        public string PrepKey { get; set; }
        public string PrepValue { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
    }
}
