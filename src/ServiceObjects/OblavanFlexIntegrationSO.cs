/*
 * One integration message record. It holds the object's type, action and key, the destination
 * system and message type, and the object as an XML string. It also records whether it has been
 * integrated, the response message, and when and by whom it was processed.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class OblavanFlexIntegrationSO
    {
        public int RCount { get; set; }
        public int OblavanFlexIntegrationID { get; set; }
        public int LocationID { get; set; }
        public int SourceSystemID { get; set; }
        public string Object_Type { get; set; }
        public string Object_Action { get; set; }
        public string Object_Key { get; set; }
        public string DestinationSystem { get; set; }
        public string MessageType { get; set; }
        public bool IsIntegrated { get; set; }
        public int RecordID { get; set; }
        public int Flags { get; set; }
        public string ObjectXML { get; set; }
        public string ResponseMessage { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public string ProcessedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        /// <summary>
        /// RetryCounter is a string, so counting retries means parsing it first.
        /// </summary>
        public string RetryCounter { get; set; }
        public string ActionRequired { get; set; }
    }
}
