/*
 * Holds one pulverizer record as plain properties: a name, a description, an active flag, audit
 * fields and LocationID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class PulverizerSO
    {
        public int RCount { get; set; }
        public int PulverizerID { get; set; }
        public bool Active { get; set; }
        public string PulverizerName { get; set; }
        public string PulverizerDescription { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
    }
}
