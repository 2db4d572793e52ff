/*
 * Carries one inbound message as its XML text, with source and destination systems, job and key
 * ids, type, sequence, priority, processed state, error text and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class InboundMessageSO
    {
        public int RCount { get; set; }
        public int InboundMessageID { get; set; }
        /// <summary>
        /// MessageXML is kept as a string; nothing here parses it or checks that it is well formed.
        /// </summary>
        public string MessageXML { get; set; }
        public string SourceSystem { get; set; }
        public string DestinationSystem { get; set; }
        public int JobID { get; set; }
        public int KeyID { get; set; }
        public string MessageType { get; set; }
        public int Flags { get; set; }
        public int Sequence { get; set; }
        public int Priority { get; set; }
        public bool IsProcessed { get; set; }
        public string ErrorDescription { get; set; }
        public int LocationID { get; set; }
        public bool Active { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
