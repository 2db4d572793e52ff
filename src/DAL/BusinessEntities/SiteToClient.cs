/*
 * Pairs one SiteID with one ClientID under its own SiteToClientID.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class SiteToClient
    {
        public int SiteToClientID { get; set; }
        public int SiteID { get; set; }
        public int ClientID { get; set; }
    }
}
