/*
 * Holds a Mills record with its name, active state, flags, location, a PrepCode and a PrepUnit as
 * strings, and audit fields; Mill rows refer to it by MillsID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Mills
    {
        public int MillsID { get; set; }
        public string MillsName { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string PrepCode { get; set; }
        public string PrepUnit { get; set; }
        public int LocationID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
