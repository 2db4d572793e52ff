/*
 * Holds one key and value setting for a client, grouped by ClientConfigTypeID; Key and Value are
 * both strings, so typed settings are stored as text, and unlike its neighbours it has no Active
 * or Flags field.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class ClientConfigurationSO
    {
        public int ClientConfigurationID { get; set; }
        public int ClientID { get; set; }
        public int ClientConfigTypeID { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
