/*
 * Pairs a SiteID with a ClientID under its own int key, with no audit fields.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class SiteToClientSO
    {
        public int SiteToClientID { get; set; }
        public int SiteID { get; set; }
        public int ClientID { get; set; }
    }
}
