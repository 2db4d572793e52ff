/*
 * Holds one work center at a location as settable properties, with Capacity and Routing kept as
 * strings.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkCenter
    {
        public int RCount { get; set; }
        public int WorkCenterID { get; set; }
        public string WorkCenterName { get; set; }
        public int WorkCenterTypeID { get; set; }
        public string Routing { get; set; }
        public int LocationID { get; set; }
        /// <summary>
        /// Both neighbour links are plain ints, so an unset neighbour reads 0, and nothing here
        /// stops a center from naming itself or forming a loop.
        /// </summary>
        public int PreviousWorkCenterID { get; set; }
        public int NextWorkCenterID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string Capacity { get; set; }
        public string ActionRequired { get; set; }
    }
}
