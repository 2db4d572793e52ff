/*
 * Holds one address as settable properties; BelongsTo is a string and RecordID an int, paired with
 * LocationID and ClientID, and this class checks none of them.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class Address
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public string AddressFlags { get; set; }
        public int AddressID { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Country { get; set; }
        public string LastUpdatedBy { get; set; }
        /// <summary>
        /// The change time is named LastUpdated here, not LastUpdatedOn as elsewhere, so JSON must
        /// use this name or the member counts as unknown when the host scores overloads.
        /// </summary>
        public DateTime? LastUpdated { get; set; }
        public int LocationID { get; set; }
        public string PostalCode { get; set; }
        public string BelongsTo { get; set; }
        public int RecordID { get; set; }
        /// <summary>
        /// Latitude and Longitude are strings, and this class does no numeric parsing of them.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public int ClientID { get; set; }
    }
}
