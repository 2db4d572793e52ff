/*
 * Records one status change as plain data: the table name, record ID and field name locate the
 * changed value, and the old and new status IDs give the transition.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class StatusChangeHistory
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
