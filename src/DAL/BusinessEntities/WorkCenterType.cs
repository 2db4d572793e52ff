/*
 * Names one work center type at a location, with int flags, audit fields and an ActionRequired
 * string, all as plain settable properties with no behaviour.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkCenterType
    {
        public int RCount { get; set; }
        public int WorkCenterTypeID { get; set; }
        public string WorkCenterTypeName { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
