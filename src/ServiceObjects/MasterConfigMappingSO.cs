/*
 * Maps a source to a target by name and string ID, in the same shape as LinkTableSO but with a
 * non-nullable int Flags.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class MasterConfigMappingSO
    {
        public int RCount { get; set; }
        public string Source { get; set; }
        public string SourceID { get; set; }
        public string Target { get; set; }
        public string TargetID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
