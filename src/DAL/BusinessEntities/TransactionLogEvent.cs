/*
 * Records one event message for a logged record, with a log level, an outcome, flags and nullable
 * audit stamps.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class TransactionLogEvent
    {
        public int RCount { get; set; }
        public int TransactionLogEventID { get; set; }
        public string BelongTo { get; set; }
        /// <summary>
        /// RecordID is an int here but a string on TransactionLog.
        /// </summary>
        public int RecordID { get; set; }
        public string EventMessage { get; set; }
        public int LogLevel { get; set; }
        public string OutCome { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
