/*
 * Holds one sampling station at a load port within a division: its name, description, Active
 * switch and flags, with audit fields.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SamplingStation
    {
        public int SamplingStationID { get; set; }
        public int LoadPortID { get; set; }
        public string SamplingStationName { get; set; }
        public string SamplingStationDescription { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public int DivisionID { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
