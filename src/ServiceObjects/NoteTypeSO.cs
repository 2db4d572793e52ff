/*
 * Names one note type for a location, with who created and last updated it and when. NoteSO rows
 * refer to it through NoteTypeID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class NoteTypeSO
    {
        public int RCount { get; set; }
        public int NoteTypeID { get; set; }
        public string NoteTypeName { get; set; }
        public int LocationID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
