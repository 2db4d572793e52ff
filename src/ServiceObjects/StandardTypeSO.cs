/*
 * Holds one standard type: its ID, name, Flags and LocationID, plus the created and last-updated
 * fields, whose dates stay null until set.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class StandardTypeSO
    {
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int StandardTypeID { get; set; }
        public string StandardTypeName { get; set; }
        public int Flags { get; set; }
        public int LocationID { get; set; }
    }
}
