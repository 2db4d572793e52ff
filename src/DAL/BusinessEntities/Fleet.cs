/*
 * Holds one fleet record with its division, status and invoicing client, carrying both IDs and
 * display names, as plain properties.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Fleet
    {
        public int RCount { get; set; }
        public int FleetID { get; set; }
        public int DivisionID { get; set; }
        public string FleetName { get; set; }
        public string FleetDescription { get; set; }
        public int StatusID { get; set; }
        public int InvoicingClientID { get; set; }
        /// <summary>
        /// StatusName and ClientName sit next to StatusID and InvoicingClientID, and nothing here
        /// keeps the names in step with the IDs.
        /// </summary>
        public string StatusName { get; set; }
        public string ClientName { get; set; }
        public int Flags { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
    }
}
