/*
 * Holds one attachment of a submission email, linked by SubmissionEmailID, with its file name,
 * type and text content, plus links to a form and a job.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SubmissionEmailAttachment
    {
        public int RCount { get; set; }
        public int SubmissionEmailAttachmentID { get; set; }
        public string FileName { get; set; }
        public string FileType { get; set; }
        public string Content { get; set; }
        public int StatusID { get; set; }
        public int FormID { get; set; }
        public int SubmissionEmailID { get; set; }
        /// <summary>
        /// JobID is an int here, while other classes hold job IDs as long.
        /// </summary>
        public int JobID { get; set; }
        public string JobName { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string FormSubTypeName { get; set; }
        /// <summary>
        /// HasContent is set separately from Content, so the two can disagree unless the code that
        /// fills them keeps them in step.
        /// </summary>
        public bool HasContent { get; set; }
    }
}
