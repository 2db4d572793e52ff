/*
 * Names one master configuration type, which MasterConfigItemSO entries point at through
 * MasterConfigTypeID. It holds a description, an active flag, flags and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class MasterConfigTypeSO
    {
        public int RCount { get; set; }
        public int MasterConfigTypeID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
