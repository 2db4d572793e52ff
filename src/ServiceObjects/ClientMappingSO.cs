/*
 * Carries a BelongsTo and RecordID pair against a ClientID, with only a last-updated date.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ClientMappingSO
    {
        public string BelongsTo { get; set; }
        public int ClientID { get; set; }
        public int RecordID { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
