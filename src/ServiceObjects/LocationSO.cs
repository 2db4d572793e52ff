/*
 * Describes one lab location: its name, abbreviation, description, time zone, and address and
 * currency references. It also holds a connection string, a WCF string, an IsDirectCall switch, an
 * IsDefault flag and audit stamps.
 */
using System;

namespace BraveNor.LIMS.ServiceObjects
{
    public class LocationSO
    {
        public bool Active { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string Description { get; set; }
        public int Flags { get; set; }
        public string LocationAbbreviation { get; set; }
        public string LocationName { get; set; }
        public string TimeZone { get; set; }
        public int AddressID { get; set; }
        public int CurrencyID { get; set; }
        public int GlobalCurrencyID { get; set; }
        public string ConnectionString { get; set; }
        public string WCFString { get; set; }
        public bool IsDirectCall { get; set; }
        public int RCount { get; set; }
        /// <summary>
        /// DivisionID is a nullable short here, unlike the int DivisionID on most other records, so
        /// assigning between them needs a conversion.
        /// </summary>
        public short? DivisionID { get; set; }
        public string ResponsibleUnit { get; set; }
        public bool IsDefault { get; set; }
    }
}
