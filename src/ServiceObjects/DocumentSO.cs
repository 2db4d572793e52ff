/*
 * Holds a document tied to a location and a BelongsTo target and typed by DocumentTypeID, with a
 * file path, a file name and the raw bytes of TemplateFile; it has no RCount.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class DocumentSO
    {
        public int DocumentID { get; set; }
        public int LocationID { get; set; }
        public string BelongsTo { get; set; }
        public int DocumentTypeID { get; set; }
        public int Flags { get; set; }
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// TemplateFile is null unless set; this class does not read FilePath to fill it.
        /// </summary>
        public byte[] TemplateFile { get; set; }
        public string ActionRequired { get; set; }
    }
}
