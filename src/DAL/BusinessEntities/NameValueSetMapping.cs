/*
 * Attaches a NameValueSet to a record named by BelongsTo and RecordID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class NameValueSetMapping
    {
        public int RCount { get; set; }
        public string BelongsTo { get; set; }
        public int NameValueSetID { get; set; }
        public int NameValueSetMappingID { get; set; }
        public int RecordID { get; set; }
    }
}
