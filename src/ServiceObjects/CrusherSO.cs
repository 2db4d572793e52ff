/*
 * Holds a crusher record with a name, a description, an Active switch and the owning LocationID,
 * plus audit fields; every member is an auto-property with no logic.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class CrusherSO
    {
        public int RCount { get; set; }
        public int CrusherID { get; set; }
        public bool Active { get; set; }
        public string CrusherName { get; set; }
        public string CrusherDescription { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
    }
}
