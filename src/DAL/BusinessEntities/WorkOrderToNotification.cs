/*
 * Stores one notification tied to a record by BelongsTo and RecordID, with a status, a Detail text
 * and Active, all as settable properties. Nothing here sends anything or checks that the record
 * exists.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class WorkOrderToNotification
    {
        public int RCount { get; set; }
        public int WorkOrderToNotificationID { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public int StatusID { get; set; }
        public string Detail { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public bool Active { get; set; }
        public string ActionRequired { get; set; }
    }
}
