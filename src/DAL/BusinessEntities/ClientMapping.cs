/*
 * Maps a BelongsTo and RecordID pair to a client; it has no ID property of its own.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientMapping
    {
        public string BelongsTo { get; set; }
        public int ClientID { get; set; }
        public int RecordID { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
