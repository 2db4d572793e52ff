/*
 * Holds the lock state of a record named by BelongsTo and a long RecordID: which program, whether
 * it is locked, by whom and when.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ObjectLocking
    {
        public int RCount { get; set; }
        public string BelongsTo { get; set; }
        public long RecordID { get; set; }
        public string ProgramName { get; set; }
        public bool IsLocked { get; set; }
        public string LockedBy { get; set; }
        public DateTime? LockedOn { get; set; }
        public string ActionRequired { get; set; }
    }
}
