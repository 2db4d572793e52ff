/*
 * Holds one integration message between systems: MessageXML, source and destination, the job IDs
 * on both sides, message type and action, with processing state, error text, a retry cap and
 * receive, process and audit stamps.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class OblavanIntegrationService
    {
        public int RCount { get; set; }
        public int OblavanIntegrationServiceID { get; set; }
        public string MessageXML { get; set; }
        /// <summary>
        /// SourceSystemID is a long here but an int in OblavanFlexIntegration and
        /// ObjectToSourceSystem, so copying it there needs an explicit cast that can overflow.
        /// </summary>
        public long SourceSystemID { get; set; }
        public string DestinationSystem { get; set; }
        public int JobID { get; set; }
        public int SourceJobID { get; set; }
        public string MessageType { get; set; }
        public string Action { get; set; }
        public int Flags { get; set; }
        public bool IsProcessed { get; set; }
        public string ErrorDescription { get; set; }
        public int LocationID { get; set; }
        public bool Active { get; set; }
        public int MaxRetry { get; set; }
        public DateTime? ReceivedOn { get; set; }
        public string ReceivedBy { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public string ProcessedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
