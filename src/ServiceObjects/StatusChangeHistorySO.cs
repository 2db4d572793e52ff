/*
 * Records one status change of a field. TableName, RecordID and FieldName locate the field,
 * OldStatusID and NewStatusID hold the before and after values, and ActionedBy and ActionedOn
 * record who made the change and when.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class StatusChangeHistorySO
    {
        public int RCount { get; set; }
        public int StatusChangeHistoryID { get; set; }
        public string TableName { get; set; }
        public int RecordID { get; set; }
        public string FieldName { get; set; }
        public int OldStatusID { get; set; }
        public int NewStatusID { get; set; }
        public string ActionedBy { get; set; }
        public DateTime? ActionedOn { get; set; }
    }
}
