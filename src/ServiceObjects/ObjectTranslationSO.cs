/*
 * One translated text for a field of the record named by BelongsTo and RecordID. It is in the
 * language given by LanguageID and scoped to a location, with flags and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ObjectTranslationSO
    {
        public int RCount { get; set; }
        public int ObjectTranslationID { get; set; }
        public int LanguageID { get; set; }
        public string BelongsTo { get; set; }
        public string RecordID { get; set; }
        public string Translation { get; set; }
        public int LocationID { get; set; }
        public string FieldName { get; set; }
        public int Flags { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
    }
}
