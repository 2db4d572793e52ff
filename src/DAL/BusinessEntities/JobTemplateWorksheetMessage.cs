/*
 * Links one note, by NoteID, to a job template's worksheet for a digest code at a location, with
 * flags and audit fields and no behaviour of its own.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobTemplateWorksheetMessage
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DigestCode { get; set; }
        public int Flags { get; set; }
        public int JobTemplateID { get; set; }
        public int JobTemplateWorksheetMessageID { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public int NoteID { get; set; }
    }
}
