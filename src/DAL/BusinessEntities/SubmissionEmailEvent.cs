/*
 * Records one event for a submission email attachment: an event name, detail text and an outcome
 * string, with flags and nullable audit stamps, and no logic.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SubmissionEmailEvent
    {
        public int RCount { get; set; }
        public int SubmissionEmailEventID { get; set; }
        public string EventName { get; set; }
        public string EventNameDetail { get; set; }
        public string Outcome { get; set; }
        public int SubmissionEmailEventAttachmentID { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
