/*
 * Holds one submission email as plain data: sender, recipients, subject, body text and a status
 * ID, with flags and nullable audit stamps.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SubmissionEmail
    {
        public int RCount { get; set; }
        public int SubmissionEmailID { get; set; }
        public string SubmissionEmailName { get; set; }
        public string Subject { get; set; }
        public string Sender { get; set; }
        public string ToAddress { get; set; }
        public string CCAddresses { get; set; }
        public string EmailBody { get; set; }
        /// <summary>
        /// AttachmentCount and PDFAttachmentCount are stored numbers. They are not computed from
        /// attachment rows here, so they stay as they were set.
        /// </summary>
        public int AttachmentCount { get; set; }
        public int PDFAttachmentCount { get; set; }
        public int StatusID { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
