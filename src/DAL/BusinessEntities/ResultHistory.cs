/*
 * Carries one audit entry of a result's value: the audit ID, the result ID, its entry, formatted
 * entry, unit and text, and who changed it and when.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ResultHistory
    {
        public int RCount { get; set; }
        public string JobSampleElement { get; set; }
        public long AuditId { get; set; }
        public string FormatedEntry { get; set; }
        public int OriginalUnitId { get; set; }
        public long ResultID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string Entry { get; set; }
        public string Text { get; set; }
    }
}
