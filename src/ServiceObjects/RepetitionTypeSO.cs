/*
 * Holds one repetition type: its ID and name, flags, and who created and last changed it and when.
 * The two times are nullable, so either can be left unset.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class RepetitionTypeSO
    {
        public int RCount { get; set; }
        public int RepetitionTypeID { get; set; }
        public string RepetitionTypeName { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
