/*
 * Describes one job type at a location with its name, prefix and suffix, as a plain settable
 * record; the two timestamps may be null.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class JobTypeSO
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int JobTypeID { get; set; }
        public int Flags { get; set; }
        public string JobTypeName { get; set; }
        public int LocationID { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
    }
}
