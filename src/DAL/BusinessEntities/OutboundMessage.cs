/*
 * Holds an outbound message record: its XML payload as text, source and destination system names,
 * and sequencing, priority and delivery-state fields, as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class OutboundMessage
    {
        public int RCount { get; set; }
        public int OutboundMessageID { get; set; }
        public string MessageXML { get; set; }
        public string SourceSystem { get; set; }
        public string DestinationSystem { get; set; }
        public int JobID { get; set; }
        public int KeyID { get; set; }
        public string MessageType { get; set; }
        public int Flags { get; set; }
        public int Sequence { get; set; }
        public int Priority { get; set; }
        /// <summary>
        /// IsSent starts false and RetryCount starts at 0 on a new instance, and nothing in this
        /// class changes them, so the sending code has to update both.
        /// </summary>
        public bool IsSent { get; set; }
        public string ResponseMessage { get; set; }
        public int RetryCount { get; set; }
        public int LocationID { get; set; }
        public bool Active { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
