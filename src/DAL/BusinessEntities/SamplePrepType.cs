/*
 * Holds one sample preparation type for a location: its name, an Active switch, flags, and who
 * created and last changed it and when.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SamplePrepType
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int SamplePrepTypeID { get; set; }
        public string SamplePrepName { get; set; }
        public int Flags { get; set; }
    }
}
