/*
 * Represents one queued email: from, to, CC and BCC addresses, a subject, a body, an attachment
 * string and a BelongsTo target, plus send state in IsSent, SentBy, SentOn and ResponseMessage.
 */
using System.Collections.Generic;
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class EmailSpoolerSO
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string SentBy { get; set; }
        public DateTime? SentOn { get; set; }
        public int EmailSpoolerID { get; set; }
        public int LocationID { get; set; }
        public int Flags { get; set; }
        public string FromAddress { get; set; }
        public string ToAddress { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string ResponseMessage { get; set; }
        /// <summary>
        /// IsSent reads as false and SentOn as null until set, and nothing here keeps the two in
        /// step.
        /// </summary>
        public bool IsSent { get; set; }
        public string EmailAttachment { get; set; }
        public string BelongsTo { get; set; }
        public string CCAddress { get; set; }
        public string BCCAddress { get; set; }
        /// <summary>
        /// The detail list is null until assigned, and each EmailSpoolerDetailSO holds its own
        /// EmailSpoolerID.
        /// </summary>
        public List<EmailSpoolerDetailSO> EmailSpoolerDetailSOs { get; set; }
    }
}
