/*
 * Maps a parent record to a child record, each named by a BelongsTo string and an int record ID,
 * with active state and flags.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ObjectMapping
    {
        public int ObjectMappingID { get; set; }
        public string ParentBelongsTo { get; set; }
        public int ParentRecordID { get; set; }
        public string ChildBelongsTo { get; set; }
        public int ChildRecordID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
