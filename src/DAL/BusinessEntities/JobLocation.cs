/*
 * Carries one job's record at a location: type, production-list values, dispatch and receipt
 * stamps, consignment note and courier, flags and audit stamps. Job exposes one instance through
 * Job.JobLocation; its LocationID, ConsignmentNote and CourierID are separate from the same-named
 * properties on Job, so changing one set leaves the other alone.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobLocation
    {
        public int JobLocationID { get; set; }
        public long JobID { get; set; }
        public int LocationID { get; set; }
        public string Type { get; set; }
        public int ProductionListPriority { get; set; }
        public string ProductionListCTAT { get; set; }
        public string ProductionListEFD { get; set; }
        /// <summary>
        /// DispatchedOn and ReceivedOn are nullable and each stays null until stamped; nothing here
        /// requires ReceivedOn to follow DispatchedOn.
        /// </summary>
        public DateTime? DispatchedOn { get; set; }
        public string DispatchedBy { get; set; }
        public DateTime? ReceivedOn { get; set; }
        public string ReceivedBy { get; set; }
        public string ConsignmentNote { get; set; }
        public int CourierID { get; set; }
        public int Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string JobName { get; set; }
    }
}
