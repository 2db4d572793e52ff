/*
 * Attaches a hazard, by HazardID, to a record given by BelongsTo and RecordID. It also holds a
 * severity, a long NoteID, an Active switch and audit stamps.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class HazardObject
    {
        public int RCount { get; set; }
        public int HazardObjectID { get; set; }
        public int HazardID { get; set; }
        public long NoteID { get; set; }
        public string Severity { get; set; }
        public string BelongsTo { get; set; }
        /// <summary>
        /// RecordID is a string here, while GradeToObject and InventoryCheckInCheckOut hold it as
        /// an int, so moving keys between them needs a conversion.
        /// </summary>
        public string RecordID { get; set; }
        public bool Active { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
