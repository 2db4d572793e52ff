/*
 * Mutable carrier with no logic; until set, the int IDs and Flags read 0 and Active reads false,
 * while the nullable audit dates stay null, so 0 and false cannot be told apart from unset values.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SampleTypeSO
    {
        public int RCount { get; set; }
        public int SampleTypeID { get; set; }
        public int LocationID { get; set; }
        public string SampleTypeName { get; set; }
        public string SampleTypeDescription { get; set; }
        public bool Active { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public int DivisionID { get; set; }
        public int Flags { get; set; }
        public string ActionRequired { get; set; }
    }
}
