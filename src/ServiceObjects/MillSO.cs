/*
 * One mill, with its own MillID and the MillsID and MillsName of the MillsSO record it refers to.
 * It also has an active flag, flags, location and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class MillSO
    {
        public int MillID { get; set; }
        public string MillsName { get; set; }
        public int MillsID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
