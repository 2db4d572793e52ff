/*
 * Holds one queued notification for a subscription and a record named by BelongsTo and RecordID,
 * with the Equation, its EvaluatedResult, IsPassed and a Status string.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class NotificationQueue
    {
        public int RCount { get; set; }
        public int NotificationQueueID { get; set; }
        public int SubscriptionID { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public string Equation { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// IsPassed defaults to false, so an entry whose IsPassed was never set reads the same as
        /// one set to false.
        /// </summary>
        public bool IsPassed { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string EvaluatedResult { get; set; }
        public string ActionRequired { get; set; }
    }
}
