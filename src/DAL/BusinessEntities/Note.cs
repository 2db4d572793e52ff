/*
 * Holds a note's text, type and location, with BelongsTo naming what it is attached to; there is
 * no RecordID, and NoteID is a long.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Note
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public long NoteID { get; set; }
        public int NoteTypeID { get; set; }
        public int Flags { get; set; }
        public string NoteText { get; set; }
        public int LocationID { get; set; }
        public string BelongsTo { get; set; }
        public string ActionRequired { get; set; }
    }
}
