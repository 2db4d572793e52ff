/*
 * Holds FTP export settings for a client at a location: a destination, a user name, a password, a
 * digital certificate, an active switch and audit fields. Every connection setting is a plain
 * string, and nothing here checks its form.
 */
using System;

namespace BraveNor.LIMS.DAL.BusinessEntities
{
    public class ClientFTPExportConfiguration
    {
        public int RCount { get; set; }
        public bool Active { get; set; }
        public int ClientFTPExportConfigurationID { get; set; }
        public int ClientID { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string Destination { get; set; }
        public string DigitalCertificate { get; set; }
        public int Flags { get; set; }
        public string FTP_UserName { get; set; }
        public string LastUpdatedBy { get; set; }
        public DateTime? LastUpdatedOn { get; set; }
        public int LocationID { get; set; }
        public string Password { get; set; }
    }
}
