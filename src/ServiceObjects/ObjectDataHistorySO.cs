/*
 * One saved field value of the record named by BelongsTo and RecordID. It has the field name, data
 * type and value as text, a reason, a CreatedFrom source and creation stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ObjectDataHistorySO
    {
        public int RCount { get; set; }
        public long ObjectDataHistoryID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string FieldName { get; set; }
        public string FieldDataType { get; set; }
        public string FieldValue { get; set; }
        public string Reason { get; set; }
        public int Flags { get; set; }
        public string CreatedFrom { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
