/*
 * Holds a prefix and suffix for a job type at a location, identified by JobTypeID, with flags, a
 * BelongsTo value, audit fields and an ActionRequired string.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTypeDetail
    {
        public int RCount { get; set; }
        public int JobTypeDetailID { get; set; }
        public int JobTypeID { get; set; }
        public int LocationID { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }
        public int Flags { get; set; }
        public string BelongsTo { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
