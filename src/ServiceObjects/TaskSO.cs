/*
 * Holds one task for a DivisionID, with category, type and description text, an Active flag, an
 * int Flags and the created and last-updated fields, whose dates stay null until set.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class TaskSO
    {
        public int RCount { get; set; }
        public int TaskID { get; set; }
        public int DivisionID { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string Type { get; set; }
        public string ActionRequired { get; set; }
    }
}
