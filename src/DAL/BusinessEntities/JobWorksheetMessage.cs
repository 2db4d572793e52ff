/*
 * Links one note to a job's worksheet for a digest code and carries the message text with it in
 * DigestMessage.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class JobWorksheetMessage
    {
        public int RCount { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string DigestCode { get; set; }
        public int JobID { get; set; }
        public int JobWorksheetMessageID { get; set; }
        public int NoteID { get; set; }
        public string DigestMessage { get; set; }
    }
}
