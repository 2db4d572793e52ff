/*
 * Holds one logged transaction message as plain data with no logic: its format and text, type,
 * status and error text. It also keeps the send and confirm dates, a send count, the source system
 * and an external ID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class TransactionLog
    {
        public int RCount { get; set; }
        public int TransactionLogID { get; set; }
        /// <summary>
        /// The property is spelled BelongTo, not BelongsTo as on other entities, and RecordID is a
        /// string here, so name-based mapping must match both.
        /// </summary>
        public string BelongTo { get; set; }
        public string RecordID { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public int StatusID { get; set; }
        public string ErrorMessage { get; set; }
        public DateTime? SentDate { get; set; }
        /// <summary>
        /// SentCount is a plain int that starts at 0; nothing in this class increments it.
        /// </summary>
        public int SentCount { get; set; }
        public DateTime? ConfirmedDate { get; set; }
        public int DivisionID { get; set; }
        public string MessageFormat { get; set; }
        public string Message { get; set; }
        public DateTime? ProcessedOn { get; set; }
        public string ProcessedBy { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public int SourceSystemID { get; set; }
        public string ActionRequired { get; set; }
        public string SourceSystemName { get; set; }
        public string ExternalTransactionID { get; set; }
    }
}
