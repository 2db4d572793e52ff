/*
 * Holds one SQC control limit type as plain settable properties with no behaviour; unset ints read
 * 0 and unset strings read null.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SQCControlLimitTypeSO
    {
        public int RCount { get; set; }
        public int SQCControlLimitTypeID { get; set; }
        public string Name { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
