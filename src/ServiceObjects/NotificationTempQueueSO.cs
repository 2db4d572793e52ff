/*
 * An entry naming a notification category and trigger for the record given by BelongsTo and
 * RecordID. It has an IsProcessing flag, flags, a division and an action field.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class NotificationTempQueueSO
    {
        public int RCount { get; set; }
        public int NotificationTempQueueID { get; set; }
        public string NotificationCategoryName { get; set; }
        public string NotificationTriggerName { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        public bool IsProcessing { get; set; }
        public int Flags { get; set; }
        public int DivisionID { get; set; }
        public string ActionRequired { get; set; }
    }
}
