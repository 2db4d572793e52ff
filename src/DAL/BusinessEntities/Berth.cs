/*
 * Holds one berth as settable properties under a load port by LoadPortID, with OrderNumber kept as
 * a string, so any sorting by it compares text.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Berth
    {
        public int BerthID { get; set; }
        public string BerthName { get; set; }
        public string BerthDescription { get; set; }
        public bool Active { get; set; }
        public int LoadPortID { get; set; }
        public string OrderNumber { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
    }
}
