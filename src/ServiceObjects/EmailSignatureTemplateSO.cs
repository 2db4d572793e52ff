/*
 * Holds a named email signature with its body text, scoped by DivisionID and attached to a record
 * through BelongTo and RecordID.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class EmailSignatureTemplateSO
    {
        public int RCount { get; set; }
        public int EmailSignatureTemplateID { get; set; }
        public string SignatureName { get; set; }
        public string SignatureBody { get; set; }
        public int DivisionID { get; set; }
        /// <summary>
        /// The property is spelled BelongTo here, not BelongsTo as in other objects, so code that
        /// sets it must use this exact spelling.
        /// </summary>
        public string BelongTo { get; set; }
        public int RecordID { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public string ActionRequired { get; set; }
    }
}
